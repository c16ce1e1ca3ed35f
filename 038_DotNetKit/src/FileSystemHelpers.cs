using System;
using System.Diagnostics;
using System.IO;

namespace DotNetKit
{
    public static class FileSystemHelpers
    {
        /// <summary>
        /// Deletes the specified file.
        /// </summary>
        /// <param name="filePath">path of file</param>
        /// <returns>true if file exists, does not exist or is successfully deleted; false if file is in use by another process and IOException is thrown</returns>
        public static bool DeleteFile(string filePath)
        {
            // Returns true when the file is absent; only access and IO errors give false, other
            // exceptions propagate.
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                return true;
            }
            catch (UnauthorizedAccessException ua)
            {
                Trace.WriteLine("Exception: " + ua.Message);
            }
            catch (IOException ioe)
            {
                Trace.WriteLine("Exception: " + ioe.Message);
            }

            return false;
        }

        /// <summary>
        /// Recursively copies all files and subfolders from the specified source to destination folder overwriting existing files and creating new folders.
        /// </summary>
        /// <param name="sourceDir">Source folder to copy from</param>
        /// <param name="destDir">Destination folder to copy</param>
        /// <returns>boolean indicating success or failure</returns>
        public static bool CopyDirectory(string sourceDir, string destDir)
        {
            try
            {
                // GetDirectories throws for a missing source, which lands in the catch and returns
                // false.
                var dir = new DirectoryInfo(sourceDir);
                DirectoryInfo[] dirs = dir.GetDirectories();

                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                }

                foreach (FileInfo file in dir.GetFiles())
                {
                    string destFile = Path.Combine(destDir, file.Name);
                    // Existing destination files are overwritten.
                    file.CopyTo(destFile, true);
                }

                foreach (DirectoryInfo subDir in dirs)
                {
                    string destSubDir = Path.Combine(destDir, subDir.Name);
                    // Stops at the first failing subfolder; files already copied stay in place.
                    if (!CopyDirectory(subDir.FullName, destSubDir))
                    {
                        Trace.TraceError("Failed to copy directory from " + subDir.FullName + " to " + destSubDir);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                Trace.TraceError("Failed to copy directory from " + sourceDir + " to " + destDir + " : check if files are locked: " + e.Message);
                return false;
            }
        }
    }
}
