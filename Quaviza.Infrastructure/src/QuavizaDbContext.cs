/*
 * Entity Framework context with a single Categories table, bound to a SQLite file. The path given
 * to the constructor is placed verbatim after "Data Source=" in the connection string. It is
 * applied when the context is configured on first use.
 */
using Microsoft.EntityFrameworkCore;
using Quaviza.Infrastructure.DbModels;

namespace Quaviza.Infrastructure
{
    public class QuavizaDbContext : DbContext
    {
        private readonly string _databasePath;

        public QuavizaDbContext(string databasePath)
        {
            _databasePath = databasePath;
        }

        public DbSet<CategoryDbModel> Categories { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite("Data Source=" + _databasePath);
        }
    }
}
