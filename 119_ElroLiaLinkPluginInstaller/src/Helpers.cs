/*
 * Static helpers for the installer's file-system, registry and process work. Cleanup and the
 * config copy log a failure per item and carry on. The registry lookup turns every failure into an
 * empty string, and the Check methods answer false instead of throwing. Only RunAxisRegistration
 * throws to its caller.
 */
using System;
using System.IO;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.NetSetupHelper;
using Microsoft.Win32;
using System.Diagnostics;

namespace ElroLiaLinkPluginInstaller
{
	class Helpers
	{
		private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("axisvmlinkplugininstaller");

		/// <summary>
		/// Deletes the CSS add-on from AddOns, each PluginFileNames entry from Plugins, and each
		/// DirectoriesToDelete folder recursively; the Plugins and AddOns folders themselves stay.
		/// A failed deletion is logged and skipped so the remaining items are still processed.
		/// </summary>
		public static void RemoveFilesAndDirectories(string axisDirectory)
		{
			logger.LogDebug($"RemoveFilesAndDirectories start. axisDirectory : {axisDirectory}.");

			string cssAddOnFile = Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName, AxisInstallerConstants.CSSAddOnFileName);

			if (File.Exists(cssAddOnFile))
			{
				logger.LogDebug($"RemoveFilesAndDirectories : deleting existing {cssAddOnFile}");
				try
				{
					File.Delete(cssAddOnFile);
				}
				catch (Exception ex)
				{
					logger.LogInformation($"Deletion of Idea AddOn '{cssAddOnFile}' failed.", ex);
				}
			}
			else
			{
				logger.LogDebug($"RemoveFilesAndDirectories :Css addon file '{cssAddOnFile}' doesn't exist");
			}

			foreach (var ideaPluginFile in AxisInstallerConstants.PluginFileNames)
			{
				string axisPluginFilePath = Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName, ideaPluginFile);

				if (File.Exists(axisPluginFilePath))
				{
					logger.LogDebug($"RemoveFilesAndDirectories : deleting existing plugin file {axisPluginFilePath}");
					try
					{
						File.Delete(axisPluginFilePath);
					}
					catch (Exception ex)
					{
						logger.LogInformation($"Deletion of Idea plugin '{axisPluginFilePath}' failed.", ex);
					}
				}
				else
				{
					logger.LogDebug($"RemoveFilesAndDirectories : Idea plugin '{axisPluginFilePath}' doesn't exist");
				}
			}

			foreach (var ideaDirectory in AxisInstallerConstants.DirectoriesToDelete)
			{
				string axisPluginsPath = Path.Combine(axisDirectory, ideaDirectory);
				if (Directory.Exists(axisPluginsPath))
				{
					try
					{
						logger.LogDebug($"RemoveFilesAndDirectories : deleting existing dir file {axisPluginsPath}");
						Directory.Delete(axisPluginsPath, recursive: true);
					}
					catch (Exception ex)
					{
						logger.LogInformation($"RemoveFilesAndDirectories : Deletion of directory '{axisPluginsPath}' failed.", ex);
					}
				}
				else
				{
					logger.LogDebug($"RemoveFilesAndDirectories : Idea plugin dir '{axisPluginsPath}' doesn't exist");
				}
			}
		}

		/// <summary>
		/// Copy .Net based checkbot config file and units to axis installation directory
		/// </summary>
		/// <param name="sourceDirectory"></param>
		/// <param name="axisDirectory"></param>
		public static void CopyFilesToAxisRoot (string sourceDirectory, string axisDirectory)
		{
			logger.LogInformation ($"CopyFilesToAxisRoot : sourceDirectory = '{sourceDirectory}' axisDirectory = {axisDirectory}");

			// Same name as AxisInstallerConstants.AxisConfigFile; IsRegistered later compares
			// these two copies by content.
			string sourceFile = System.IO.Path.Combine (sourceDirectory, "ElroLia_x64.exe.config");
			string destFile = System.IO.Path.Combine (axisDirectory, "ElroLia_x64.exe.config");

			// A missing source or a failed copy is only logged, so Register still succeeds and the
			// next IsRegistered check reports false.
			if (System.IO.File.Exists (sourceFile))
			{
				try
				{
					logger.LogInformation ($"Copying file '{sourceFile}' to '{destFile}'.");
					System.IO.File.Copy (sourceFile, destFile, overwrite:true);
				}
				catch (Exception ex)
				{
					logger.LogInformation ($"CopyFilesToAxisRoot : WARNING - copying failed", ex);
				}
			}
			else
			{
				logger.LogInformation ($"CopyFilesToAxisRoot : WARNING source '{sourceFile}' does not exist.");
			}            
		}

		/// <summary>
		/// Returns the Path value of the given key under the current user's 64-bit registry, or an
		/// empty string when the key or value is absent or empty, or when the read throws.
		/// </summary>
		public static string GetAxisInstallationDirectoryFromRegistry(string registryKeyToFind)
		{
			try
			{
				logger.LogDebug($"Checking existence of registry key '{registryKeyToFind}' using 64-bit view.");
				using (Microsoft.Win32.RegistryKey baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64))
				{
					Microsoft.Win32.RegistryKey axisKey = baseKey.OpenSubKey(registryKeyToFind);

					if (axisKey == null)
					{
						throw new Exception($"Registry key '{registryKeyToFind}' does not exist. Also ElroLia wasn't found in registers.");
					}

					using (axisKey)
					{
						logger.LogTrace($"Getting the InstallLocation value of the registry key '{registryKeyToFind}'.");

						// The explicit cast throws for a non-string value, which the catch below
						// also maps to an empty string.
						string installLocation = (string)axisKey.GetValue("Path");
						if (installLocation == null)
						{
							throw new Exception($"InstallLocation value of registry key '{registryKeyToFind}' does not exist. Also ElroLia wasn't found in registers.");
						}

						logger.LogTrace($"Registry key '{registryKeyToFind}' has a Path value '{installLocation}'.");

						// Only an empty string can reach this check, since null was rejected
						// above.
						if (string.IsNullOrEmpty(installLocation))
						{
							throw new Exception($"Path value of registry key '{registryKeyToFind}' is empty.");
						}

						logger.LogDebug($"Detected Axis installation directory path '{installLocation}'.");

						return installLocation;                        
					}
				}
			}
			catch (Exception ex)
			{
				logger.LogWarning("Getting of the Axis path from registry failed.", ex);
				return string.Empty;
			}
		}

		/// <summary>
		/// Resolves the link through SymLinksHelper, then requires the target path to contain
		/// ideaDir as a substring. For example, ideaDir 'C:\IDEA' with target
		/// 'C:\IDEA\IdeaAxisVMx7PluginWrapper.dll' passes. Finally it requires both the target and
		/// the link path to exist.
		/// </summary>
		public static bool CheckSymLink(string symPath, string ideaDir)
		{
			string real = SymLinksHelper.GetRealPathOfSymLink(symPath);
			if (!real.Contains(ideaDir))
			{
				logger.LogInformation($"Symlink with path '{symPath}' is already created, but points to different version of IDEA installed in '{real}'. Link installer was called from version '{ideaDir}'.");
				return false;
			}
			if (!CheckFileExistInBothDirectories(real, symPath))
			{
				return false;
			}
			logger.LogInformation($"Sym link path is '{symPath}'.");
			logger.LogInformation($"Real target path is '{real}'.");
			logger.LogInformation($"Sym link path '{symPath}' and real target path '{real}' match.");
			return true;
		}

		/// <summary>
		/// Checks the first path, then the second, and stops at the first missing one; it is also
		/// used for plugin links, though its log texts mention the config file.
		/// </summary>
		public static bool CheckFileExistInBothDirectories(string filePathInIdeaDir, string filePathInAxisDir)
		{
			if (!File.Exists(filePathInIdeaDir))
			{
				logger.LogDebug($"Axis config file does not exist in IDEA directory on path '{filePathInIdeaDir}'.");
				return false;
			}

			if (!File.Exists(filePathInAxisDir))
			{
				logger.LogDebug($"Axis config file does not exist in Axis directory on path '{filePathInAxisDir}'.");
				return false;
			}
			logger.LogInformation($"File  exists in both direotries on '{filePathInIdeaDir}' and '{filePathInAxisDir}'.");
			return true;
		}

		public static bool CheckDirectoryExist(string path)
		{
			logger.LogDebug($"Axis subdirectory = '{path}'.");

			if (!Directory.Exists(path))
			{
				logger.LogDebug($"Axis subdirectory '{path}' does not exist.");
				return false;
			}

			logger.LogInformation($"Axis subdirectory '{path}' exists.");
			return true;
		}

		/// <summary>
		/// Runs the application's executable with /regserver in a hidden window and waits for it; a
		/// missing executable or a non-zero exit code throws, so Register reports failure.
		/// </summary>
		public static void RunAxisRegistration(string axisDirectory)
		{
			string registrationExe = System.IO.Path.Combine(axisDirectory, "ElroLia_x64.exe");

			if (!System.IO.File.Exists(registrationExe))
			{
				throw new Exception($"Cannot register ElroLia, file '{registrationExe}' does not exist.");
			}

			string arguments = "/regserver";
			ProcessStartInfo startInfo = new ProcessStartInfo(registrationExe, arguments);
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			startInfo.CreateNoWindow = true;
			// UseShellExecute must be false for CreateNoWindow to take effect.
			startInfo.UseShellExecute = false;
			using (Process proc = new Process())
			{
				proc.StartInfo = startInfo;
				logger.LogDebug($"Registering ElroLia COM using '{registrationExe}' with parameters '{arguments}'.");
				proc.Start();
				proc.WaitForExitOnNonUiThread();
				// ExitCode is read only after the wait, because reading it while the process still
				// runs would throw.
				if (proc.ExitCode != 0)
				{
					throw new Exception($"Registration of ElroLia COM using '{registrationExe}' with parameters '{arguments}' failed with error code {proc.ExitCode}.");
				}
				logger.LogInformation("Successfully registered ElroLia COM.");
			}			
		}
	}
}
