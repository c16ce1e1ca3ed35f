/*
 * Resolves a file or directory path, such as a symbolic link, to the final path Windows reports
 * for it. GetRealPathOfSymLink opens a handle with CreateFileW, asks GetFinalPathNameByHandleW for
 * the normalized path in a 512-character buffer, and strips the extended-length prefix before
 * returning. A missing path gives an empty string, while Win32 failures are raised as
 * Win32Exception carrying the last error code.
 */
using System;

using Microsoft.Win32.SafeHandles;

using System.Security.Permissions;

namespace PrideZa.NetSetupHelper
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Text;
    using PrideZa.Diagnostics;
    using Microsoft.Win32.SafeHandles;

    /// <summary>
    /// This class provides function to get a real path from a symlink. Symbolic links are used e.g. when the program is in development,
    /// instead of downloading bip every build, a symlink is made to the bip file from the build.
    /// </summary>
    public static class SymLinksHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");

        /// <summary>
        /// https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-createfilea
        /// </summary>
        private const int CREATION_DISPOSITION_OPEN_EXISTING = 3;
        /// <summary>
        /// https://docs.microsoft.com/en-us/windows/win32/api/winbase/nf-winbase-createfilea
        /// </summary>
        private const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        /// <summary>
        /// https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-createfilew
        /// </summary>
        [DllImportAttribute("kernel32.dll", EntryPoint = "CreateFileW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(
            string lpFileName,
            [In] int dwDesiredAccess,
            [In] int dwShareMode,
            IntPtr SecurityAttributes,
            [In] int dwCreationDisposition,
            [In] int dwFlagsAndAttributes,
            IntPtr hTemplateFile
            );

        /// <summary>
        /// https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-getfinalpathnamebyhandlew
        /// </summary>
        [DllImportAttribute("kernel32.dll", EntryPoint = "GetFinalPathNameByHandleW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetFinalPathNameByHandle(
            [In] IntPtr hFile,
            [Out] StringBuilder lpszFilePath,
            [In] int cchFilePath,
            [In] int dwFlags
            );


        public static string GetRealPathOfSymLink(string path)
        {
            ideaLogger.LogTrace($"GetRealPath start, path '{path}'.");
            // Existence is checked first, so a missing path returns an empty string instead of
            // causing CreateFile to fail.
            if (!Directory.Exists(path) && !File.Exists(path))
            {
                ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
                return "";
            }

            // DirectoryInfo is used only for FullName, which makes a relative path absolute; it
            // works for file paths as well.
            var dir = new DirectoryInfo(path);

            // Access 0 opens the handle without read or write rights, share mode 2 is
            // FILE_SHARE_WRITE, and FILE_FLAG_BACKUP_SEMANTICS is what allows a directory to be
            // opened; the using declaration closes the handle when the method returns.
            using var dirHandle = CreateFile(
                dir.FullName,
                0,
                2,
                IntPtr.Zero,
                CREATION_DISPOSITION_OPEN_EXISTING,
                FILE_FLAG_BACKUP_SEMANTICS,
                IntPtr.Zero);

            if (dirHandle.IsInvalid)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"CreateFile failed for '{dir.FullName}'.");

            }

            var sb = new StringBuilder(512);
            // Flags 0 request the normalized path with a drive-letter volume name; the return
            // value is the character count, or 0 on failure.
            var pathLength = GetFinalPathNameByHandle(dirHandle.DangerousGetHandle(), sb, sb.Capacity, 0);

            if (pathLength == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{dir.FullName}'.");
            }

            // A result larger than the capacity is the required buffer size, so paths longer than
            // 512 characters throw rather than being truncated.
            if (pathLength > sb.Capacity)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{dir.FullName}' due to insufficient buffer size. Requested {pathLength}, available {sb.Capacity}.");
            }

            ideaLogger.LogTrace($"Real path of '{path}' is '{sb}'.");
            string realPath;
            // The returned path carries the \\?\ prefix; a network path such as
            // \\?\UNC\server\share\dir drops its 8-character prefix and gains a leading \\, giving
            // \\server\share\dir.
            if (sb.ToString().StartsWith(@"\\?\UNC\", StringComparison.Ordinal))
            {
                realPath = @"\\" + sb.ToString().Substring(8);
            }
            else if (sb.Length >= 4 && sb[0] == '\\' && sb[1] == '\\' && sb[2] == '?' && sb[3] == '\\')
            {
                // A local path such as \\?\C:\dir loses its 4-character prefix and becomes C:\dir;
                // any other form is returned unchanged.
                realPath = sb.ToString().Substring(4);
            }else
            {
                realPath = sb.ToString();
            }

            ideaLogger.LogTrace($"GetRealPath returning '{realPath}'.");
            return realPath;
        }

    }
}
