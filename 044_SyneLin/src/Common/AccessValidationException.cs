/*
 * Exception type for access validation errors, with or without a message.
 */
using System;

namespace SyneLin.Common
{
	public class AccessValidationException : Exception
	{
		public AccessValidationException() : base() { }
		public AccessValidationException(string message) : base(message) { }
	}
}
