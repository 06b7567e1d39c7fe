/*
 * Keeps one database path and builds a new DatabaseAccess on every call, so each caller opens and
 * disposes its own connection.
 */
namespace Quaviza.Infrastructure
{
    public class DatabaseAccessFactory : IDatabaseAccessFactory
    {
        private readonly string _databasePath;

        public DatabaseAccessFactory(string databasePath)
        {
            _databasePath = databasePath;
        }

        public DatabaseAccess CreateDatabaseAccess()
        {
            return new DatabaseAccess(_databasePath);
        }
    }
}
