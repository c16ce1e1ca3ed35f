/*
 * Decides whether the host application is installed and whether IDEA is already linked into it,
 * and performs the linking; the three methods override members of LinkPluginInstallerBase.
 * AxisDirectory reads the install directory again from the current user's 64-bit registry on every
 * use. IsRegistered accepts only a matching config file, both subfolders and correct plugin
 * symlinks. Register removes old items, creates links, copies the config and runs COM
 * registration, in that order, and turns any exception into a failed result.
 */
using System;
using PrideZa.Diagnostics;
using PrideZa.LinkPluginInstaller;

namespace ElroLiaLinkPluginInstaller
{
	internal class ElroLiaLinkPluginInstaller : LinkPluginInstallerBase
	{
		private const string trialVersionSuffix = "_Eval";
		/// <summary>
		/// With a version of 7 the key is "Software\InterCad\ElroLia7\"; the trial build uses the
		/// same key plus "_Eval".
		/// </summary>
		public string KeyToFind => $"Software\\InterCad\\ElroLia{ThirdPartyApplicationVersion}\\";
		/// <summary>
		/// Reads the registry again on each access and yields an empty string when the key or its
		/// Path value is missing or unreadable.
		/// </summary>
		public string AxisDirectory => Helpers.GetAxisInstallationDirectoryFromRegistry(KeyToFind);
		private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("axisvmlinkplugininstaller");		

		protected override bool IsApplicationInstalled()
		{
			try
			{
				logger.LogInformation($"{nameof(this.IsApplicationInstalled)} starting.");
				logger.LogTrace($"Checking existence of registry key '{KeyToFind}' using 64-bit view.");
				// The 64-bit view is opened explicitly so the lookup does not depend on the
				// bitness of this process.
				using (Microsoft.Win32.RegistryKey baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64))
				{
					Microsoft.Win32.RegistryKey axisKey = baseKey.OpenSubKey(KeyToFind);

					if (axisKey != null)
					{
						logger.LogInformation($"Founded registry key: {axisKey}");
						return true;
					}

					Microsoft.Win32.RegistryKey axisKeyTrial = baseKey.OpenSubKey(KeyToFind + trialVersionSuffix);
					if (axisKeyTrial != null)
					{
						logger.LogInformation($"Founded registry key for trial version: {axisKeyTrial}");
						return true;
					}

					logger.LogInformation($"Registry key not found.");
					return false;
				}
			}
			catch (Exception ex)
			{
				// Any registry error counts as not installed.
				logger.LogWarning("IsApplicationInstalled failed.", ex);
				return false;
			}
		}

		protected override bool IsRegistered()
		{
			try
			{
				logger.LogInformation($"{nameof(this.IsRegistered)} starting.");

				var ideaNet48Dir = GetIdeaNet48Dir();

				logger.LogDebug($"Axis installation directory = '{AxisDirectory}'.");
				logger.LogDebug($"Idea installation directory = '{ideaNet48Dir}'.");

				string axisIdeaDir = System.IO.Path.Combine(AxisDirectory, AxisInstallerConstants.IdeaSubDirectoryName);
				string axisPluginsDir = System.IO.Path.Combine(AxisDirectory, AxisInstallerConstants.PluginsSubDirectoryName);

				string ideaConfigFile = System.IO.Path.Combine(ideaNet48Dir, AxisInstallerConstants.AxisConfigFile);
				string axisConfigFile = System.IO.Path.Combine(AxisDirectory, AxisInstallerConstants.AxisConfigFile);

				// Both copies must exist before their text can be compared.
				if (!Helpers.CheckFileExistInBothDirectories(ideaConfigFile, axisConfigFile))
				{
					logger.LogDebug($"IsRegistered failed: config file doesn't exist in both directories");
					return false;
				}

				string ideaConfigFileContent = System.IO.File.ReadAllText(ideaConfigFile);
				string axisConfigFileContent = System.IO.File.ReadAllText(axisConfigFile);
				// This is an exact ordinal text match, so any difference, even whitespace, reports
				// not registered and lets Register copy the file again.
				if (!string.Equals(ideaConfigFileContent, axisConfigFileContent, StringComparison.Ordinal))
				{
					logger.LogDebug($"IsRegistered failed: config file is not the same in both directories");
					return false;
				}

				if (!Helpers.CheckDirectoryExist(axisIdeaDir))
				{
					logger.LogDebug($"IsRegistered failed: {AxisInstallerConstants.IdeaSubDirectoryName} directory doesn't exist");
					return false;
				}

				if (!Helpers.CheckDirectoryExist(axisPluginsDir))
				{
					logger.LogDebug($"IsRegistered failed: {AxisInstallerConstants.PluginsSubDirectoryName} directory doesn't exist");
					return false;
				}

				foreach (var filename in AxisInstallerConstants.PluginFileNames_net)
				{
					// Each file must be a symlink in Plugins whose resolved target path contains
					// the IDEA .NET 4.8 directory path.
					if (!Helpers.CheckSymLink(System.IO.Path.Combine(AxisDirectory, AxisInstallerConstants.PluginsSubDirectoryName, filename), ideaNet48Dir))
					{
						logger.LogDebug($"IsRegistered failed: symlink to {filename} is not created");
						return false;
					}
				}				
								
				logger.LogInformation($"{nameof(this.IsRegistered)} succeded.");
				return true;
			}
			catch (Exception ex)
			{
				logger.LogWarning($"{nameof(this.IsRegistered)} failed.", ex);
			}

			return false;
		}

		protected override RegisterResult Register()
		{
			try
			{
				logger.LogInformation($"{nameof(this.Register)} starting.");

				// Removal comes first because CreateSymLinks keeps any path that already exists;
				// without it, stale files or links to another IDEA folder would stay in place.
				Helpers.RemoveFilesAndDirectories(AxisDirectory);

				SymLinksCreation.CreateSymLinks(IdeaDirectory, GetIdeaNet48Dir(), AxisDirectory);

				// Copies the config after linking; this is the file IsRegistered compares, and a
				// failed copy is only logged.
				Helpers.CopyFilesToAxisRoot(GetIdeaNet48Dir(), AxisDirectory);

				// Throws when the executable is missing or exits with a non-zero code, and the
				// catch below turns that into a failed result.
				Helpers.RunAxisRegistration(AxisDirectory);

				return RegisterResult.Success();
			}
			catch (Exception ex)
			{
				logger.LogWarning("Registration of Idea - Axis plugin failed.", ex);
				return RegisterResult.Failed($"Registration of Idea - Axis plugin failed.\r\n{ex.Message}");
			}
		}
	}
}
