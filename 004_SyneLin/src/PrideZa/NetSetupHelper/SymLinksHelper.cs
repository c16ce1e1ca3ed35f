/*
 * Resolves a path that may be a symbolic link to the final path Windows reports for it.
 * GetRealPathOfSymLink opens the path with the CreateFile import and hands that handle to the
 * GetFinalPathNameByHandle import. It then strips the extended-length prefix from the answer, so
 * callers get an ordinary drive or UNC path. A path that does not exist gives an empty string,
 * while a failure of either native call is thrown as Win32Exception.
 */
using GALVENO.Common.Tools;
using PrideZa.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PrideZa.NetSetupHelper
{
    /// <summary>
    /// SymLinksHelper
    /// </summary>
    public static class SymLinksHelper
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");

        private const int CREATION_DISPOSITION_OPEN_EXISTING = 3;
        private const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

        [DllImport("kernel32.dll", EntryPoint = "CreateFileW", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern SafeFileHandle CreateFile(string lpFileName,
                                                       int dwDesiredAccess,
                                                       int dwShareMode,
                                                       IntPtr SecurityAttributes,
                                                       int dwCreationDisposition,
                                                       int dwFlagsAndAttributes,
                                                       IntPtr hTemplateFile);

        /// <summary>
        /// gets real path of link
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        /// <exception cref="Win32Exception"></exception>
        public static string GetRealPathOfSymLink(string path)
        {
            ideaLogger.LogTrace($"GetRealPath start, path '{path}'.");
            // if path doesn't exist, return
            if (!System.IO.Directory.Exists(path) && !System.IO.File.Exists(path))
            {
                ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
                // A missing path ends here before any native call, so callers get an empty string
                // rather than an exception.
                return "";
            }

            //load path as DirectoryInfo
            DirectoryInfo di = new DirectoryInfo(path);

            // opening symlink as file via api returns realPath
            using SafeFileHandle directoryHandle = CreateFile(di.FullName, 0, 2, IntPtr.Zero, CREATION_DISPOSITION_OPEN_EXISTING, FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero);
            // FILE_FLAG_BACKUP_SEMANTICS lets CreateFile return a handle for a directory as well
            // as for a file. DirectoryInfo above only turns a relative path into an absolute one,
            // and it also works for file paths. The using declaration keeps the handle open until
            // the method returns, so the raw value taken by DangerousGetHandle stays valid during
            // the query.
            if (directoryHandle.IsInvalid)
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"CreateFile failed for '{di.FullName}'.");

            StringBuilder builder = new StringBuilder(512);
            // The buffer size passed is the builder's capacity of 512 characters. On success the
            // call returns the length written without the terminating null. When the buffer is too
            // small it returns the size it needs instead, which is larger than the capacity and is
            // rejected below rather than retried.
            int result = GetFinalPathNameByHandle(directoryHandle.DangerousGetHandle(), builder, builder.Capacity, 0);
            if (result == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{di.FullName}'.");
            }
            else if (result > builder.Capacity)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{di.FullName}' due to insufficient buffer size. Requested {result}, available {builder.Capacity}.");
            }

            ideaLogger.LogTrace($"Real path of '{path}' is '{builder}'.");
            string output;

            // Flags 0 returns the normalized DOS form with a \\?\ prefix, which is cut off here.
            // For example, \\?\D:\Tools\App becomes D:\Tools\App.
            // A network target comes back as \\?\UNC\server\share and becomes \\server\share.
            if (builder.ToString().StartsWith(@"\\?\UNC\", StringComparison.Ordinal))
            {
                // Eight is the length of the \\?\UNC\ prefix, so only the server and share part is
                // kept and two leading backslashes are put back.
                output = @"\\" + builder.ToString().Substring(8);
            }
            else if (builder.Length >= 4 && builder[0] == '\\' && builder[1] == '\\' && builder[2] == '?' && builder[3] == '\\')
            {
                // Any other result with the plain four-character \\?\ prefix, such as a local
                // drive path, loses just those four characters.
                output = builder.ToString().Substring(4);
            }
            else
            {
                // A result with no recognized prefix is returned unchanged.
                output = builder.ToString();
            }

            // return result
            ideaLogger.LogTrace($"GetRealPath returning '{output}'.");
            return output;
        }

        [DllImport("kernel32.dll", EntryPoint = "GetFinalPathNameByHandleW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetFinalPathNameByHandle([In] IntPtr hFile, [Out] StringBuilder lpszFilePath, [In] int cchFilePath, [In] int dwFlags);
    }
}
