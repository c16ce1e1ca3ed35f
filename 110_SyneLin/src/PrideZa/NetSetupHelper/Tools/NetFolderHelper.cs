/*
 * Finds a file by probing a fixed list of folders and returns the first existing path. It tries
 * rootFolder itself, then its net48, net6.0-windows and net8.0-windows subfolders, then the same
 * four places under rootFolder's parent. The order decides which copy wins when several exist. If
 * none has the file, it throws FileNotFoundException instead of returning null or an empty string.
 */
using PrideZa.Diagnostics;
using System.IO;

namespace PrideZa.NetSetupHelper.Tools
{
	public static class NetFolderHelper
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.netfolderhelper"); 

		public static string FindNetFolder(string rootFolder, string file)
		{
			ideaLogger.LogDebug("FindNetFolder : rootFolder : '" + rootFolder + "' file : '" + file + "'");

			string pathComb = Path.Combine(rootFolder, file);
			if (File.Exists(pathComb))
			{
				ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
				return pathComb;
			}

			pathComb = Path.Combine(rootFolder, "net48", file);
			if (File.Exists(pathComb))
			{
				ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
				return pathComb;
			}
			pathComb = Path.Combine(rootFolder, "net6.0-windows", file);
			if (File.Exists(pathComb))
			{
				ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
				return pathComb;
			}
			pathComb = Path.Combine(rootFolder, "net8.0-windows", file);
			if (File.Exists(pathComb))
			{
				ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
				return pathComb;
			}

			// For rootFolder C:\app\bin and file x.dll, this second round tries C:\app\x.dll, then
			// C:\app\net48\x.dll and so on. A drive root such as C:\ has no parent, so the round
			// is skipped.
			var dirInfo = new DirectoryInfo(rootFolder);
			if (dirInfo != null && dirInfo.Parent != null && dirInfo.Parent.FullName != null)
			{
				string rootDir = dirInfo.Parent.FullName;
				{
					pathComb = Path.Combine(rootDir, file);
					if (File.Exists(pathComb))
					{
						ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
						return pathComb;
					}
				}
				{
					pathComb = Path.Combine(rootDir, "net48", file);
					if (File.Exists(pathComb))
					{
						ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
						return pathComb;
					}
				}
				{
					pathComb = Path.Combine(rootDir, "net6.0-windows", file);
					if (File.Exists(pathComb))
					{
						ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
						return pathComb;
					}
				}

				{
					pathComb = Path.Combine(rootDir, "net8.0-windows", file);
					if (File.Exists(pathComb))
					{
						ideaLogger.LogDebug("FindNetFolder : found in '" + pathComb + "'");
						return pathComb;
					}
				}
			}

			ideaLogger.LogDebug("FindNetFolder : WARNING NOT FOUND rootFolder  : '" + rootFolder + "' file : '" + file + "'");
			// The message names only the first path tried, not every folder searched.
			throw new FileNotFoundException("FindNetFolder : file not found " + Path.Combine(rootFolder, file) +" ");
		}
	}
}
