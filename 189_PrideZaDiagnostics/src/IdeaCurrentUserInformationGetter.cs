using System;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Reads the per-user values from the user's environment: a service URL set there points the
	/// program's client at that address; none set gives null (the caller takes its default).
	/// </summary>
	public class IdeaCurrentUserInformationGetter : IIdeaCurrentUserInformationGetter
	{
		/// <summary>Environment variable with the address of the version service.</summary>
		public const string VersionUrlVariable = "VersionUrl";

		/// <summary>Environment variable with the address of the launcher's backend.</summary>
		public const string LauncherBackendUrlVariable = "LauncherBackendUrl";

		public string GetVersionUrlEnvironmentValue()
		{
			return Environment.GetEnvironmentVariable(VersionUrlVariable);
		}

		public string GetLauncherBackendUrlEnvironmentValue()
		{
			return Environment.GetEnvironmentVariable(LauncherBackendUrlVariable);
		}
	}
}
