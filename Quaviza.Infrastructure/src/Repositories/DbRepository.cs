/*
 * Base for database repositories: it holds the logger and the factory from which a derived
 * repository opens each DatabaseAccess.
 */
using Microsoft.Extensions.Logging;

namespace Quaviza.Infrastructure.Repositories
{
    public abstract class DbRepository
    {
        protected readonly ILogger _logger;
        protected readonly IDatabaseAccessFactory _databaseAccessFactory;

        protected DbRepository(ILogger logger, IDatabaseAccessFactory dbAccessFactory)
        {
            _logger = logger;
            _databaseAccessFactory = dbAccessFactory;
        }
    }
}
