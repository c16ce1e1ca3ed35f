/*
 * Names of the folders, files and lists that the installer, its helpers and the symlink code
 * combine with the application's install directory to link, check and remove IDEA files.
 */
using System.Collections.Generic;

namespace ElroLiaLinkPluginInstaller
{
	internal class AxisInstallerConstants
	{
		public const string IdeaSubDirectoryName = "Idea_x64";

		public const string PluginsSubDirectoryName = "Plugins";

		public const string PicturesSubDirectoryName = "Pictures";

		public const string AddOnsSubDirectoryName = "AddOns";

		public const string AxisConfigFile = "ElroLia_x64.exe.config";

		public const string CSSAddOnFileName = "IdeaCssAddOn_x64.dll";

		public static readonly List<string> PluginFileNames = new List<string>
				{
					"IDEABeamSystemsPluginX7_x64.dll",
					"IdeaAxisVMx7PluginWrapper.dll"
				};

		/// <summary>
		/// IsRegistered verifies only these files as symlinks, while PluginFileNames is what
		/// registration links and cleanup deletes.
		/// </summary>
		public static readonly List<string> PluginFileNames_net = new List<string>
				{
					"IdeaAxisVMx7PluginWrapper.dll"
				};

		public static readonly List<string> DirectoriesToDelete = new List<string>
				{
					"Idea_x64",
					"Pictures"
				};
	}
}
