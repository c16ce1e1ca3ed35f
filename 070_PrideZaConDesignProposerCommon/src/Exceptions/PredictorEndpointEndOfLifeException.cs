using System;

namespace PrideZa.ConDesignProposer.Common.Exceptions
{
    /// <summary>
    /// The capacity prediction endpoint called is no longer served (HTTP 410 Gone); the message
    /// is the service's.
    /// </summary>
    public class PredictorEndpointEndOfLifeException : Exception
    {
        public PredictorEndpointEndOfLifeException(string message)
            : base(message)
        {
        }
    }
}
