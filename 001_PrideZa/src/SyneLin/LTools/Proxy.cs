using System.Security;

namespace SyneLin.LTools
{
	/// <summary>
	/// The proxy server the licence library reaches its server through: address, port and the
	/// user's credentials.
	/// </summary>
	internal class Proxy
	{
		internal string IP { get; set; }

		internal int Port { get; set; }

		internal string Username { get; set; }

		internal SecureString Password { get; set; }
	}
}
