/*
 * Exception type with no state beyond System.Exception, so each constructor just hands its message
 * or inner exception to the base class.
 */
namespace Quaviza.Infrastructure.Exceptions
{
    [System.Serializable]
    public class DbLoadException : System.Exception
    {
        public DbLoadException()
        {
        }

        public DbLoadException(string message)
            : base(message)
        {
        }

        public DbLoadException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, which the Serializable attribute above
        /// relies on.
        /// </summary>
        protected DbLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
