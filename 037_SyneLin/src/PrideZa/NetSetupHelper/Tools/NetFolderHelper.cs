/*
 * Finds a file by probing a fixed sequence of candidate folders and returning the first path that
 * exists. It checks the root folder, then its net48, net6.0-windows and net8.0-windows subfolders,
 * then the same four places under the root's parent. If none of the eight candidates exists, it
 * throws FileNotFoundException.
 */
using PrideZa.Diagnostics;
using System.IO;

namespace PrideZa.NetSetupHelper.Tools
{
    public static class NetFolderHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.netfolderhelper");

        /// <summary>
        /// The first hit wins, so a copy directly in rootFolder shadows copies in the framework
        /// subfolders. For rootFolder C:\App\bin\ and file x.bat, the probes are C:\App\bin\x.bat,
        /// then C:\App\bin\net48\x.bat, and so on, ending at C:\App\x.bat and its three subfolders.
        /// The returned value is the combined path of the first match.
        /// </summary>
        public static string FindNetFolder(string rootFolder, string file)
        {
            ideaLogger.LogDebug("FindNetFolder : rootFolder : '" + rootFolder + "' file : '" + file + "'");
            string fileToLoad = Path.Combine(rootFolder, file);
            if (File.Exists(fileToLoad))
            {
                ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                return fileToLoad;
            }
            fileToLoad = Path.Combine(rootFolder, "net48", file);
            if (File.Exists(fileToLoad))
            {
                ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                return fileToLoad;
            }
            fileToLoad = Path.Combine(rootFolder, "net6.0-windows", file);
            if (File.Exists(fileToLoad))
            {
                ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                return fileToLoad;
            }
            fileToLoad = Path.Combine(rootFolder, "net8.0-windows", file);
            if (File.Exists(fileToLoad))
            {
                ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                return fileToLoad;
            }

            // the same for parent
            var dirToLoad = new DirectoryInfo(rootFolder);
            // Parent is null when rootFolder is a drive root, so the four parent probes are
            // skipped there.
            if (dirToLoad != null && dirToLoad.Parent != null && dirToLoad.Parent.FullName != null)
            {
                string parentFolder = dirToLoad.Parent.FullName;

                fileToLoad = Path.Combine(parentFolder, file);
                if (File.Exists(fileToLoad))
                {
                    ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                    return fileToLoad;
                }
                fileToLoad = Path.Combine(parentFolder, "net48", file);
                if (File.Exists(fileToLoad))
                {
                    ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                    return fileToLoad;
                }
                fileToLoad = Path.Combine(parentFolder, "net6.0-windows", file);
                if (File.Exists(fileToLoad))
                {
                    ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                    return fileToLoad;
                }
                fileToLoad = Path.Combine(parentFolder, "net8.0-windows", file);
                if (File.Exists(fileToLoad))
                {
                    ideaLogger.LogDebug("FindNetFolder : found in '" + fileToLoad + "'");
                    return fileToLoad;
                }

            }

            ideaLogger.LogDebug("FindNetFolder : WARNING NOT FOUND rootFolder  : '" + rootFolder + "' file : '" + file + "'");
            // The message names only the first candidate path, although all the probed locations
            // were searched.
            throw new FileNotFoundException("FindNetFolder : file not found " + Path.Combine(rootFolder, file) + " ");



        }

    }
}
