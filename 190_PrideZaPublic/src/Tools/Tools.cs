using System;
using System.Diagnostics;

namespace PrideZa.Public.Tools
{
	public static class Tools
	{
		/// <summary>
		/// Offers to attach a debugger when the environment variable is set to "debug" (a plug-in
		/// started by another program can't be started under a debugger).
		/// </summary>
		public static void AttachDebugger(string environmentVariable)
		{
			string value = Environment.GetEnvironmentVariable(environmentVariable);
			if (string.Equals(value, "debug", StringComparison.OrdinalIgnoreCase) && !Debugger.IsAttached)
			{
				Debugger.Launch();
			}
		}
	}
}
