using System;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Raised by the connection operations when the connection can't be made as asked (missing or
	/// unsuited members, a failed cut ...); the message says why.
	/// </summary>
	public class ConnectionException : Exception
	{
		public ConnectionException(string message)
			: base(message)
		{
		}
	}
}
