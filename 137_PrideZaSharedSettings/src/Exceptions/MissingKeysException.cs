using System;

namespace PrideZa.SharedSettings.Exceptions
{
	/// <summary>
	/// Thrown when no provider holds a value for some of the keys asked for.
	/// </summary>
	public class MissingKeysException : Exception
	{
		public MissingKeysException(string message)
			: base(message)
		{
		}
	}
}
