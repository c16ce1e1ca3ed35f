using GALVENO.BasicTypes;
using System;

namespace GALVENO.Common.Exceptions;

/// <summary>
/// Exception indicating that one or more beams in the connection have no cross-section assigned.
/// The default message begins with <see cref="MessagePrefix"/>.
/// </summary>
[IsBasicType]
public class MissingCrossSectionException : IdeaException
{
    /// <summary>
    /// Public so callers can recognise this error by the start of its message.
    /// </summary>
    public const string MessagePrefix = "Missing cross-section:";
    private const string DefaultMessage = MessagePrefix + " one or more beams in the connection do not have a cross-section assigned.";

    public MissingCrossSectionException() : base(DefaultMessage)
    {
    }

    public MissingCrossSectionException(string message) : base(message)
    {
    }

    public MissingCrossSectionException(string message, Exception innerException) : base(message, innerException)
    {
    }

    /// <summary>
    /// Keeps the default message while wrapping the underlying cause.
    /// </summary>
    public MissingCrossSectionException(Exception innerException) : base(DefaultMessage, innerException)
    {
    }
}
