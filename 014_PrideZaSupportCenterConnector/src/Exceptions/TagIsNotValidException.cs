/*
 * Exception for a tag whose type has no query-parameter form. GetValueFromTagEnum throws it for
 * search and specific tags and passes the name of the offending member.
 */
using System;
using System.Runtime.Serialization;

namespace PrideZa.SupportCenterConnector.Exceptions
{
    public class TagIsNotValidException : Exception
    {
        private readonly string _paramName;
        public TagIsNotValidException()
        {
        }

        public TagIsNotValidException(string message) : base(message)
        {
        }
        /// <summary>
        /// paramName records which tag member was invalid, such as "Type" when GetValueFromTagEnum
        /// rejects a tag.
        /// </summary>
        public TagIsNotValidException(string message, string paramName) : base(message)
        {
            _paramName = paramName;
        }

        public TagIsNotValidException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected TagIsNotValidException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
