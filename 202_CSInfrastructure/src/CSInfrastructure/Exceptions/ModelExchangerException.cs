using System;

namespace CSInfrastructure.Exceptions
{
    /// <summary>
    /// An error of a model conversion that the caller reports to the user.
    /// </summary>
    [Serializable]
    public class ModelExchangerException : Exception
    {
        public ModelExchangerException()
        {
        }

        public ModelExchangerException(string message) : base(message)
        {
        }

        public ModelExchangerException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
