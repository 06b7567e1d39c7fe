/*
 * Lets repositories open database connections on demand without knowing the path.
 */
namespace Quaviza.Infrastructure
{
    public interface IDatabaseAccessFactory
    {
        DatabaseAccess CreateDatabaseAccess();
    }
}
