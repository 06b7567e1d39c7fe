/*
 * Exception type shaped like the load exception: it has no fields of its own, and each constructor
 * passes its message, inner exception or serialized data to System.Exception.
 */
namespace Quaviza.Infrastructure.Exceptions
{
    [System.Serializable]
    public class DbMigrationException : System.Exception
    {
        /// <summary>
        /// Used when a serialized instance is restored; the base class reads the message and inner
        /// exception back from info.
        /// </summary>
        protected DbMigrationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public DbMigrationException()
        {
        }

        public DbMigrationException(string message)
            : base(message)
        {
        }

        public DbMigrationException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
