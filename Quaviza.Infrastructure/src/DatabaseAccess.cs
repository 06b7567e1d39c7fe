/*
 * Opens one SQLite database through Entity Framework and makes sure its schema exists. Each
 * failure becomes its own exception that wraps the SqliteException: DbLoadException when the
 * connection can't open, DbMigrationException when the schema can't be made. The context is
 * disposed before either throw, so a caller never holds a half-built object. On success the caller
 * owns the open context and releases it through Dispose.
 */
using System;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Quaviza.Infrastructure.Exceptions;

namespace Quaviza.Infrastructure
{
    public sealed class DatabaseAccess : IDisposable
    {
        public DatabaseAccess(string databasePath)
        {
            DbContext = new QuavizaDbContext(databasePath);

            try
            {
                DbContext.Database.OpenConnection();
            }
            catch (SqliteException e)
            {
                DbContext.Dispose();
                throw new DbLoadException("The database " + databasePath + " can't be opened.", e);
            }

            try
            {
                // This runs only after the connection is open. The tests show that a file with
                // text content fails here rather than at open.
                DbContext.Database.EnsureCreated();
            }
            catch (SqliteException e)
            {
                DbContext.Dispose();
                throw new DbMigrationException("The schema of the database " + databasePath + " can't be made.", e);
            }
        }

        public QuavizaDbContext DbContext { get; }

        public void Dispose()
        {
            DbContext.Dispose();
        }
    }
}
