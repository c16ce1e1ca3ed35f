/*
 * Defines an exception type whose four constructors add no state or behavior, each passing its
 * arguments straight to the base Exception constructor.
 */
using System;
using System.Runtime.Serialization;

namespace DotNetKit
{
    public class EnvException : Exception
    {
        public EnvException()
        {
        }

        public EnvException(string message) : base(message)
        {
        }

        public EnvException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data when it is deserialized.
        /// </summary>
        protected EnvException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
