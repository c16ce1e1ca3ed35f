/*
 * Locates a helper file that may sit in an application folder, in one of its framework-named
 * subfolders, or one directory above it. FindNetFolder tries a fixed list of candidate paths in
 * order and returns the first that exists. It logs each hit and throws FileNotFoundException when
 * nothing matches.
 */
using GALVENO.Common.Tools;
using PrideZa.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace PrideZa.NetSetupHelper.Tools
{
    public static class NetFolderHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.netfolderhelper");

        /// <summary>
        /// Finds given File in current folders of the app and on 1 higher level
        /// This is necessary for highLoadRC pages where we have link installer in 'commands' subfolder
        /// While app is executed from root folder
        /// In case of failure, throws FileNotFoundException
        /// </summary>
        /// <param name="rootFolder"></param>
        /// <param name="file"></param>
        /// <returns></returns>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        public static string FindNetFolder(string rootFolder, string file)
        {
            ideaLogger.LogDebug($"FindNetFolder : rootFolder : '{rootFolder}' file : '{file}'");
            // Candidates are tried in this order: rootFolder itself, then its net48,
            // net6.0-windows and net8.0-windows subfolders, then the same four under the parent.
            // The first existing file wins. Path.Combine returns file unchanged when file is an
            // absolute path, so such a file is checked exactly as given. File.Exists is false for
            // directories, so a folder with the file's name never matches.
            string currentExpression = Path.Combine(rootFolder, file);
            if (File.Exists(currentExpression))
            {
                ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                return currentExpression;
            }

            currentExpression = Path.Combine(rootFolder, "net48", file);
            if (File.Exists(currentExpression))
            {
                ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                return currentExpression;
            }

  

            currentExpression = Path.Combine(rootFolder, "net6.0-windows", file);
            if (File.Exists(currentExpression))
            {
                ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                return currentExpression;
            }

            currentExpression = Path.Combine(rootFolder, "net8.0-windows", file);
            if (File.Exists(currentExpression))
            {
                ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                return currentExpression;
            }

            ////now check 1 level up
            DirectoryInfo di = new DirectoryInfo(rootFolder);
            // For rootFolder C:\App\commands and file tool.exe, this round checks C:\App\tool.exe,
            // then C:\App\net48\tool.exe, then the two other framework folders. Parent is null
            // when rootFolder is a drive root, and then this round is skipped.
            if (di != null && di.Parent != null && di.Parent.FullName != null)
            {
                string parentExpression = di.Parent.FullName;
                currentExpression = Path.Combine(parentExpression, file);
                if (File.Exists(currentExpression))
                {
                    ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                    return currentExpression;
                }

                currentExpression = Path.Combine(parentExpression, "net48", file);
                if (File.Exists(currentExpression))
                {
                    ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                    return currentExpression;
                }



                currentExpression = Path.Combine(parentExpression, "net6.0-windows", file);
                if (File.Exists(currentExpression))
                {
                    ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                    return currentExpression;
                }

                currentExpression = Path.Combine(parentExpression, "net8.0-windows", file);
                if (File.Exists(currentExpression))
                {
                    ideaLogger.LogDebug($"FindNetFolder : found in '{currentExpression}'");
                    return currentExpression;
                }
            }

            // The message names only the first candidate under rootFolder, not every path that was
            // tried.
            ideaLogger.LogDebug($"FindNetFolder : WARNING NOT FOUND rootFolder  : '{rootFolder}' file : '{file}'");
            //do not change format
            throw new FileNotFoundException("FindNetFolder : file not found " + Path.Combine(rootFolder, file)+ " ");
        }
    }

}
