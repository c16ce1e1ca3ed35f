using System;

namespace PrideZa.Common.Exceptions
{
	/// <summary>
	/// Thrown when the proxy URL or port the user entered is not in a valid form.
	/// </summary>
	public class InvalidProxyConfigurationException : Exception
	{
		public InvalidProxyConfigurationException(string message)
			: base(message)
		{
		}
	}
}
