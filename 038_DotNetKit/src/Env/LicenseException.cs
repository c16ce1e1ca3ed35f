/*
 * Exception type for license and sign-in failures, such as a missing token, no licenses, or a
 * requested license that is not found.
 */
using System;

namespace DotNetKit.Env
{
    public class LicenseException : Exception
    {
        public LicenseException()
        {
        }

        public LicenseException(string message) : base(message)
        {
        }

        public LicenseException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor that rebuilds the exception from serialized data.
        /// </summary>
        protected LicenseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
