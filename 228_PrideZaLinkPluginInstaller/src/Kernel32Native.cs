using System;
using System.Runtime.InteropServices;

namespace PrideZa.LinkPluginInstaller
{
	/// <summary>
	/// Console calls of kernel32 that the installers make.
	/// </summary>
	public static class Kernel32Native
	{
		[DllImport("kernel32.dll", EntryPoint = "AttachConsole", SetLastError = true)]
		private static extern bool AttachConsoleNative(int dwProcessId);

		/// <summary>
		/// Attaches to the console of the given process (-1: the parent's). False when there is none,
		/// or where kernel32 is not there (the installer then logs to its file only).
		/// </summary>
		public static bool AttachConsole(int dwProcessId)
		{
			try
			{
				return AttachConsoleNative(dwProcessId);
			}
			catch (DllNotFoundException)
			{
				return false;
			}
			catch (EntryPointNotFoundException)
			{
				return false;
			}
		}
	}
}
