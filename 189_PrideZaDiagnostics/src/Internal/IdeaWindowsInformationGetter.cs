using System;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Reads the user, machine and operating system from the environment of the process.
	/// </summary>
	public class IdeaWindowsInformationGetter : IIdeaWindowsInformationGetter
	{
		public string GetUserName()
		{
			return Environment.UserName;
		}

		public string GetMachineName()
		{
			return Environment.MachineName;
		}

		public string GetOperatingSystem()
		{
			return Environment.OSVersion.ToString() + (Environment.Is64BitOperatingSystem ? " 64-bit" : " 32-bit");
		}
	}
}
