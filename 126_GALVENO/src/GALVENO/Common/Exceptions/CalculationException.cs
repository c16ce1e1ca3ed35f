/*
 * An IdeaException marked IsBasicType, with parameterless, message, and
 * message-plus-inner-exception constructors forwarding to the base.
 */
using GALVENO.BasicTypes;
using System;

namespace GALVENO.Common.Exceptions;

[IsBasicType]
public class CalculationException : IdeaException
{
    public CalculationException() : base()
    {
    }

    public CalculationException(string message) : base(message)
    {
    }

    public CalculationException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
