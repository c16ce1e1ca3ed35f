/*
 * Exception for a subcode that cannot be found; it has the standard set of constructors, including
 * the serialization constructor that goes with the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace PrideZa.SharedSettings.UI.Exceptions;

[Serializable]
internal class SubcodeNotFoundException : Exception
{
	public SubcodeNotFoundException()
	{
	}

	public SubcodeNotFoundException(string? message) : base(message)
	{
	}

	public SubcodeNotFoundException(string? message, Exception? innerException) : base(message, innerException)
	{
	}

	protected SubcodeNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
	{
	}
}
