/*
 * Resolves a file or directory path to its final target on Windows, such as the target of a
 * symbolic link. It opens a handle to the existing path with backup semantics and asks the system
 * for that handle's final path name. It then strips the extended-length prefix from the result. A
 * missing path gives an empty string, and a failing system call raises a Win32Exception carrying
 * the last Win32 error code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using PrideZa.Diagnostics;
using Microsoft.Win32.SafeHandles;
using System.IO;
using System.Text;

namespace PrideZa.NetSetupHelper
{
    public static class SymLinksHelper
    {
        /// <summary>
        /// The open-existing disposition makes CreateFile fail rather than create anything when the
        /// path is absent.
        /// </summary>
        const int CREATION_DISPOSITION_OPEN_EXISTING = 0x3;
        /// <summary>
        /// Backup semantics is what allows CreateFile to return a handle for a directory as well as
        /// for a file.
        /// </summary>
        const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");

        /// <summary>
        /// SetLastError = true is what lets Marshal.GetLastWin32Error report the cause after a
        /// failed call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern SafeFileHandle CreateFile(string lpFileName, [MarshalAs(UnmanagedType.U4)] int dwDesiredAccess, [MarshalAs (UnmanagedType.U4)] int dwShareMode, IntPtr SecurityAttributes, [MarshalAs(UnmanagedType.U4)] int dwCreationDisposition, [MarshalAs(UnmanagedType.U4)] int dwFlagsAndAttributes, IntPtr hTemplateFile);
        
        /// <summary>
        /// Returns the number of characters written, not counting the terminator. It returns the
        /// required buffer size when the buffer is too small, and 0 on failure.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Unicode)]
        static extern int GetFinalPathNameByHandle([In] IntPtr hFile, [Out] StringBuilder lpszFilePath, [In] int cchFilePath, [In] int dwFlags);
       

       /// <summary>
       /// get real path of link in Windows
       /// </summary>
       /// <remarks>
       /// FinalPathflags from https://docs.microsoft.com/cs-cz/windows/win32/api/fileapi/nf-fileapi-getfinalpathnamebyhandlew has to be 0.  
       /// </remarks>
       /// <param name="path"></param>
       /// <returns>path without '\\?\' at the beginning</returns>
       /// <exception cref="Win32Exception"></exception>
        public static string GetRealPathOfSymLink(string path)
        {
            ideaLogger.LogTrace("GetRealPath start, path '" + path + "'.");
            // A nonexistent path is reported by returning an empty string, so callers must test
            // for "" rather than catch an exception.
            if (!(Directory.Exists(path) || File.Exists(path)))
            {
                ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
                return "";
            }

            // DirectoryInfo is used only for FullName, which turns a relative path into an
            // absolute one against the current directory; it works for a file path too.
            var di = new DirectoryInfo(path);
            // CreateFile need to use BackupSemantics and not specify FileAccess.Read; See https://stackoverflow.com/questions/4870243/getfinalpathnamebyhandle-how-call-with-file-flag-backup-semantics
            using SafeFileHandle directoryHandle = CreateFile(di.FullName, 0, 2, System.IntPtr.Zero, CREATION_DISPOSITION_OPEN_EXISTING, FILE_FLAG_BACKUP_SEMANTICS, System.IntPtr.Zero);
            if(directoryHandle.IsInvalid)
                throw new Win32Exception(Marshal.GetLastWin32Error(), "CreateFile failed for '" + di.FullName + "'.");


            // The buffer holds 512 characters, and a longer final path is rejected by the size
            // check below rather than retried.
            StringBuilder result = new StringBuilder(512);
            // Flags 0 ask for the normalized name with a drive letter, which comes back in \\?\
            // form. The raw handle stays valid only while the using declaration keeps
            // directoryHandle open.
            int mResult = GetFinalPathNameByHandle(directoryHandle.DangerousGetHandle(), result, result.Capacity, 0);
            if(mResult == 0)
                throw new Win32Exception(Marshal.GetLastWin32Error(), "GetFinalPathNameByHandle failed for '" + di.FullName + "'.");
            // When the buffer is too small, the return value is the size needed including the
            // terminator. For example, a 600-character path returns 601, which exceeds 512.
            if (mResult > result.Capacity) {
                throw new Win32Exception (Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{di.FullName}' due to insufficient buffer size. Requested {mResult}, available {result.Capacity}.");
            }
            ideaLogger.LogTrace($"Real path of '{path}' is '{result}'.");

            //remove the Windows '\\?\' prefix
            string returnPath;
            // The final path comes back in the extended form, for example \\?\C:\Tools\x, and
            // dropping the first four characters gives C:\Tools\x. A UNC target comes back as
            // \\?\UNC\server\share, which this turns into \\server\share.
            if (result.ToString ().StartsWith (@"\\?\UNC\", StringComparison.Ordinal)) {
                returnPath = @"\\" + result.ToString ().Substring (8);
            }
            else if (result.Length >= 4 && result [0] == '\\' && result [1] == '\\' && result [2] == '?' && result [3] == '\\') {
                returnPath = result.ToString ().Substring (4);
            }
            else {
                // Any result that has no \\?\ prefix is returned unchanged.
                returnPath = result.ToString ();
            }

            ideaLogger.LogTrace("GetRealPath returning '" + returnPath + "'.");
            return returnPath;
        }
    }
}
