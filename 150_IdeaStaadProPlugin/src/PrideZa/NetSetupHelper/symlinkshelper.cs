/*
 * Resolves a file or directory path to its final target, following links, by opening a Win32
 * handle on it and asking Windows for that handle's final path. The public method checks that the
 * path exists and opens the handle. It then reads the path into a fixed 512-character buffer and
 * strips the \\?\ or \\?\UNC\ prefix the API returns, so callers get an ordinary drive or UNC
 * path.
 */
using PrideZa.Diagnostics;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace PrideZa.NetSetupHelper
{
    public static class SymLinksHelper
    {
        private const int CREATION_DISPOSITION_OPEN_EXISTING = 3;
        /// <summary>
        /// CreateFile needs backup semantics to open a handle on a directory and not only on a
        /// file.
        /// </summary>
        private const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        [DllImport("kernel32.dll",
            CharSet = CharSet.Unicode, SetLastError = true)]
        static extern SafeFileHandle CreateFile(
                string lpFileName,
                int dwDesiredAccess,
                int dwShareMode,
                IntPtr SecurityAttributes,
                int dwCreationDisposition,
                int dwFlagsAndAttributes,
                IntPtr hTemplateFile
        );

        [DllImport("kernel32.dll",
            CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int GetFinalPathNameByHandle(
                [In] IntPtr hFile,
                [Out] StringBuilder lpszFilePath,
                [In] int cchFilePath,
                [In] int dwFlags
        );

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper", LoggerCreationOptions.CurrentClassLogger);

        public static string GetRealPathOfSymLink(string path)
        {
            ideaLogger.LogTrace("GetRealPath start, path '" + path + "'.");
            if (!Directory.Exists(path) && !File.Exists(path))
            {
                ideaLogger.LogDebug($"GetRealPath exitting, path does not exist.");
                // A missing path gives an empty string instead of an exception; failures after
                // this point throw Win32Exception.
                return "";
            }

            var dirInfo = new DirectoryInfo(path);

            // Access 0 asks for metadata only, and share mode 2 is FILE_SHARE_WRITE.
            using var handle = CreateFile(dirInfo.FullName,
                0,
                2,
                IntPtr.Zero,
                CREATION_DISPOSITION_OPEN_EXISTING,
                FILE_FLAG_BACKUP_SEMANTICS,
                IntPtr.Zero);

            if (handle.IsInvalid)
            {
                var lastError = Marshal.GetLastWin32Error();
                throw new Win32Exception(lastError, $"CreateFile failed for '{dirInfo.FullName}'.");
            }

            var sb = new StringBuilder(512);

            // Flags 0 asks for the normalized, drive-letter form. The result is the number of
            // characters written, or the required size when the buffer is too small.
            var finalPathSize = GetFinalPathNameByHandle(handle.DangerousGetHandle(), sb, sb.Capacity, 0);

            if (finalPathSize == 0)
            {
                var lastError = Marshal.GetLastWin32Error();
                throw new Win32Exception(lastError, $"GetFinalPathNameByHandle failed for '{dirInfo.FullName}'.");
            }

            // For example, a 600-character target returns 600, which exceeds the 512 capacity, so
            // the method throws rather than retrying with a larger buffer.
            if (finalPathSize > sb.Capacity)
            {
                var lastError = Marshal.GetLastWin32Error();
                throw new Win32Exception(lastError, $"GetFinalPathNameByHandle failed for '{dirInfo.FullName}' due to insufficient buffer size. Requested {finalPathSize}, available {sb.Capacity}.");
            }

            ideaLogger.LogTrace($"Real path of '{path}' is '{sb}'.");

            string result;
            // For example, \\?\UNC\server\share\x becomes \\server\share\x once the 8-character
            // prefix is dropped.
            if (sb.ToString().StartsWith(@"\\?\UNC\", StringComparison.Ordinal))
            {
                result = @"\\" + sb.ToString().Substring(8);
            }
            else if (sb.Length >= 4 && sb[0] == '\\' && sb[1] == '\\' && sb[2] == '?' && sb[3] == '\\')
            {
                // For example, \\?\C:\dir becomes C:\dir.
                result = sb.ToString().Substring(4);
            }
            else
            {
                result = sb.ToString();
            }
            ideaLogger.LogTrace("GetRealPath returning '" + result + "'.");
            return result;
        }
    }

}
