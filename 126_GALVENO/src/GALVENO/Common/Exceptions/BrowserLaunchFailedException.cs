/*
 * Exception type with the three standard constructors, each forwarding its message and inner
 * exception to Exception.
 */
using System;

namespace GALVENO.Common.Exceptions;

public class BrowserLaunchFailedException : Exception
{
    public BrowserLaunchFailedException()
    {
    }

    public BrowserLaunchFailedException(string message)
        : base(message)
    {
    }

    public BrowserLaunchFailedException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
