/*
 * Thrown by ConvertTagsToUrl when a tag list holds more than one specific tag, before any URL is
 * built.
 */
using System;

namespace PrideZa.SupportCenterConnector.Exceptions
{
    public class SpecificTagIsNotValidException : Exception
    {
        public SpecificTagIsNotValidException(string message) : base(message)
        {
        }

        public SpecificTagIsNotValidException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
