namespace PrideZa.AppErrorHandler
{
    using System;

    /// <summary>Custom exception type used to present information for users.</summary>
    public class IdeaInformationException : Exception
    {
        /// <inheritdoc cref="Exception()"/>
        public IdeaInformationException()
            : base()
        {
        }

        /// <inheritdoc cref="Exception(string)"/>
        public IdeaInformationException(string message)
            : base(message)
        {
        }

        /// <inheritdoc cref="Exception(string, Exception)"/>
        public IdeaInformationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
