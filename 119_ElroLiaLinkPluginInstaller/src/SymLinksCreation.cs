/*
 * Builds the IDEA layout inside the application's install directory using Win32 symbolic links.
 * Idea_x64 becomes a directory link to the IDEA .NET 4.8 folder and Pictures a link to
 * checkbotDir's Pictures. Plugins and AddOns are created as real folders, and the CSS add-on and
 * each plugin DLL become file links inside them. Every step leaves an existing path untouched, so
 * Helpers.RemoveFilesAndDirectories must run first for links to be renewed. Missing source files
 * are skipped, while a failed link or folder creation throws and stops the remaining steps.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using PrideZa.Diagnostics;

namespace ElroLiaLinkPluginInstaller
{
	internal class SymLinksCreation
	{
		private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("axisvmlinkplugininstaller");

		/// <summary>
		/// Value of the Win32 directory flag for CreateSymbolicLink; file links pass 0.
		/// </summary>
		private static int SYMLINK_FLAG_DIRECTORY = 0x1;

		/// <summary>
		/// SetLastError lets the failure code be read afterwards, and I1 matches the one-byte
		/// result the API returns.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool CreateSymbolicLink(string lpSymlinkFileName, string lpTargetFileName, int dwFlags);

		/// <summary>
		/// checkbotDir supplies only the Pictures target; ideaNet48Directory supplies the Idea_x64
		/// target and every linked file.
		/// </summary>
		public static void CreateSymLinks(string checkbotDir, string ideaNet48Directory, string axisDirectory)
		{
			logger.LogInformation($"CreateSymLinks : checkbotDir = '{checkbotDir}' ideaNet48Directory = '{ideaNet48Directory}' axisDirectory = '{axisDirectory}'");

			logger.LogDebug($"Creating symbolic link to IDEA directory. Idea directory is {ideaNet48Directory} and ElroLia directory is {axisDirectory}");
			// An existing folder or directory link is kept as it is, whatever it points to.
			if (!System.IO.Directory.Exists(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.IdeaSubDirectoryName)))
			{
				logger.LogDebug($"Link in Axis diretory to Idea directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.IdeaSubDirectoryName)}' does not exist. Creating link to target '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.IdeaSubDirectoryName)}'.");
				TryCreateSymLink(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.IdeaSubDirectoryName), ideaNet48Directory, SYMLINK_FLAG_DIRECTORY);
			}
			else
			{
				logger.LogDebug($"Link in Axis directory to Idea directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.IdeaSubDirectoryName)}' already exists.");
			}

			logger.LogDebug($"Creating sym link to IDEA directory.");
			if (!System.IO.Directory.Exists(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PicturesSubDirectoryName)))
			{
				logger.LogDebug($"Link in Axis diretory to Pictures directory '{System.IO.Path.Combine(checkbotDir, AxisInstallerConstants.PicturesSubDirectoryName)}' does not exist. Creating link to target '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PicturesSubDirectoryName)}'.");
				// The target comes from checkbotDir, not from the .NET 4.8 folder used for every
				// other link.
				TryCreateSymLink(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PicturesSubDirectoryName), System.IO.Path.Combine(checkbotDir, AxisInstallerConstants.PicturesSubDirectoryName), SYMLINK_FLAG_DIRECTORY);
			}
			else
			{
				logger.LogTrace($"Link in Axis diretory to Pictures directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PicturesSubDirectoryName)}' already exists.");
			}

			// Plugins and AddOns are real directories so individual file links can be placed in
			// them; a failure is rethrown with the path and the original exception as inner
			// exception.
			try
			{
				logger.LogInformation($"Creating Axis {AxisInstallerConstants.PluginsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName)}'.");
				if (!System.IO.Directory.Exists(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName)))
				{
					logger.LogDebug($"Axis {AxisInstallerConstants.PluginsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName)}' does not exist. Creating directory to target '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName)}'.");
					System.IO.Directory.CreateDirectory(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName));
				}
				else
				{
					logger.LogDebug($"Axis {AxisInstallerConstants.PluginsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName)}' already exists.");
				}
			}
			catch (Exception e)
			{
				throw new Exception($"Creation of the Axis {AxisInstallerConstants.PluginsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName)}' failed.", e);
			}

			try
			{
				logger.LogInformation($"Creating Axis {AxisInstallerConstants.AddOnsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName)}'.");
				if (!System.IO.Directory.Exists(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName)))
				{
					logger.LogDebug($"Axis {AxisInstallerConstants.AddOnsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName)}' does not exist. Creating directory to target '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName)}'.");
					System.IO.Directory.CreateDirectory(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName));
				}
				else
				{
					logger.LogDebug($"Axis {AxisInstallerConstants.AddOnsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName)}' already exists.");
				}
			}
			catch (Exception e)
			{
				throw new Exception($"Creation of the Axis {AxisInstallerConstants.AddOnsSubDirectoryName} directory '{System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName)}' failed.", e);
			}

			string axisAddInFilePath = System.IO.Path.Combine(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.AddOnsSubDirectoryName), AxisInstallerConstants.CSSAddOnFileName);
			string checkbotAddInFilePath = System.IO.Path.Combine(ideaNet48Directory, AxisInstallerConstants.CSSAddOnFileName);
			// The add-on is optional: if IDEA lacks it, no link is made and no error is raised.
			if (!System.IO.File.Exists(checkbotAddInFilePath))
			{
				logger.LogDebug($"Idea plugin file '{checkbotAddInFilePath}' does not exist. Skipping it's installation.");				
			}
			else
			{
				logger.LogDebug($"Creating sym link to Idea AddOns file '{axisAddInFilePath} targeting to '{checkbotAddInFilePath}'.");
				// Path.Combine with one argument returns it unchanged; an existing file or link at
				// this path is kept.
				if (!System.IO.File.Exists(System.IO.Path.Combine(axisAddInFilePath)))
				{
					logger.LogDebug($"Sym link '{axisAddInFilePath}' does not exist. Creating link to target '{checkbotAddInFilePath}'.");
					TryCreateSymLink(axisAddInFilePath, checkbotAddInFilePath, dwFlags: 0);
				}
				else
				{
					logger.LogTrace($"Sym link '{axisAddInFilePath}' already exists.");
				}
			}

			// Links every name in PluginFileNames, though IsRegistered checks only
			// PluginFileNames_net; each missing source is skipped on its own.
			foreach (var ideaPluginFile in AxisInstallerConstants.PluginFileNames)
			{
				string axisPluginFilePath = System.IO.Path.Combine(System.IO.Path.Combine(axisDirectory, AxisInstallerConstants.PluginsSubDirectoryName), ideaPluginFile);
				string checkbotPluginFilePath = System.IO.Path.Combine(ideaNet48Directory, ideaPluginFile);
				if (!System.IO.File.Exists(checkbotPluginFilePath))
				{
					logger.LogDebug($"Idea plugin file '{checkbotPluginFilePath}' does not exist. Skipping it's installation.");					
				}
				else
				{
					logger.LogDebug($"Creating sym link to Idea plugin file '{axisPluginFilePath} targeting to '{checkbotPluginFilePath}'.");
					if (!System.IO.File.Exists(System.IO.Path.Combine(axisPluginFilePath)))
					{
						logger.LogDebug($"Sym link '{axisPluginFilePath}' does not exist. Creating link to target '{checkbotPluginFilePath}'.");
						TryCreateSymLink(axisPluginFilePath, checkbotPluginFilePath, dwFlags: 0);
					}
					else
					{
						logger.LogTrace($"Sym link '{axisPluginFilePath}' already exists.");
					}
				}
			}
		}

		/// <summary>
		/// Wraps the native call and turns a false result into a Win32Exception carrying the last
		/// error code. This happens, for example, when the process lacks the right to create
		/// symbolic links or the link path already exists.
		/// </summary>
		private static void TryCreateSymLink(string linkPath, string targetPath, int dwFlags)
		{
			logger.LogInformation($"Creating sym link '{linkPath}' targeting to '{targetPath}' with flags {dwFlags}.");

			if (!CreateSymbolicLink(linkPath, targetPath, dwFlags))
			{
				throw new Win32Exception(Marshal.GetLastWin32Error(), $"Creation of sym link '{linkPath}' targeting to '{targetPath}' failed.");
			}
		}
	}
}
