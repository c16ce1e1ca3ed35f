using System;

namespace SyneLin.Connections.Exceptions
{
	/// <summary>
	/// Raised when a connection command gets a parameter of another type than it takes.
	/// </summary>
	public class CommandParamTypeException : ArgumentException
	{
		public CommandParamTypeException(string message)
			: base(message)
		{
		}
	}
}
