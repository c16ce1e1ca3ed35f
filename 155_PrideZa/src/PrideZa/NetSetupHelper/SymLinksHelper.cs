using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using PrideZa.Diagnostics;
using Microsoft.Win32.SafeHandles;

namespace PrideZa.NetSetupHelper;

public static class SymLinksHelper
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");

    // According to winbase.h
    private const int CREATION_DISPOSITION_OPEN_EXISTING = 3;
    /// <summary>
    /// Without this flag CreateFile cannot open a handle to a directory, only to a file.
    /// </summary>
    private const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

    // P/Invoke:
    [DllImport("kernel32.dll", EntryPoint = "CreateFileW", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern SafeFileHandle CreateFile(
        string lpFileName,
        int dwDesiredAccess,
        int dwShareMode,
        IntPtr SecurityAttributes,
        int dwCreationDisposition,
        int dwFlagsAndAttributes,
        IntPtr hTemplateFile);

    [DllImport("kernel32.dll", EntryPoint = "GetFinalPathNameByHandleW", SetLastError = true, CharSet = CharSet.Unicode)]
    private static extern int GetFinalPathNameByHandle(
        [In] IntPtr hFile,
        [Out] StringBuilder lpszFilePath,
        [In] int cchFilePath,
        [In] int dwFlags);

    /// <summary>
    /// Returns the final path of a file or directory with links resolved. It returns an empty
    /// string when the path does not exist and throws Win32Exception when an API call fails.
    /// </summary>
    public static string GetRealPathOfSymLink(string path) {
        ideaLogger.LogTrace("GetRealPath start, path '" + path + "'.");

        if (!Directory.Exists(path) && !File.Exists(path)) {
            ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
            return "";
        }


        // If the given path is relative, get the real absolute path:
        var dirInfo = new DirectoryInfo(path);
        using SafeFileHandle directoryHandle = CreateFile(dirInfo.FullName, 0, 2, IntPtr.Zero, CREATION_DISPOSITION_OPEN_EXISTING, FILE_FLAG_BACKUP_SEMANTICS, IntPtr.Zero);

        if (directoryHandle.IsInvalid)
            throw new Win32Exception(Marshal.GetLastWin32Error(), $"CreateFile failed for '{dirInfo.FullName}'.");

        // Capacity is 512 characters. A longer final path fails with the insufficient-buffer
        // exception below and is not retried.
        var result = new StringBuilder(512);
        var mResult = GetFinalPathNameByHandle(directoryHandle.DangerousGetHandle(), result, result.Capacity, 0);

        if (mResult == 0) {
            throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{dirInfo.FullName}'.");
        }

        // Somewhat undocumented things happening here:
        // 
        //  1) If the buffer is too small (as indicated by 'mResult > result.Capacity'), the result will be the destination path length;
        //     this is reported as an error;
        // 
        //  2) If the function succeeds, it won't actually return 0; it will return the number of chars (NOT bytes) copied to the buffer;
        //     anyway the buffer will contain the result path;

        if (mResult > result.Capacity) {
            // In this case mResult holds the length the buffer would have needed.
            throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{dirInfo.FullName}' due to insufficient buffer size. Requested {mResult}, available {result.Capacity}.");
        }

        ideaLogger.LogTrace($"Real path of '{path}' is '{result}'.");

        string retVal;
        // Strip the "\\?\" prefix if present:
        if (result.ToString().StartsWith(@"\\?\UNC\", StringComparison.Ordinal)) {
            retVal = @"\\" + result.ToString().Substring(8);
        } else if (result.Length >= 4 && result[0] == '\\' && result[1] == '\\' && result[2] == '?' && result[3] == '\\') {
            retVal = result.ToString().Substring(4);
        } else {
            retVal = result.ToString();
        }

        ideaLogger.LogTrace("GetRealPath returning '" + retVal + "'.");

        return retVal;
    }
}
