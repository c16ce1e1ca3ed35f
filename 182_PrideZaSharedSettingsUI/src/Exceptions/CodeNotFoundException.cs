/*
 * Exception for a code that cannot be found; it has the standard set of constructors, including
 * the serialization constructor that goes with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace PrideZa.SharedSettings.UI.Exceptions;

[Serializable]
internal class CodeNotFoundException : Exception
{
	public CodeNotFoundException()
	{
	}

	public CodeNotFoundException(string? message) : base(message)
	{
	}

	public CodeNotFoundException(string? message, Exception? innerException) : base(message, innerException)
	{
	}

	protected CodeNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}
}
