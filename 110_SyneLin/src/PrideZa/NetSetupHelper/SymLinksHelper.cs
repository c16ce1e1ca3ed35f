using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using PrideZa.Diagnostics;
using Microsoft.Win32.SafeHandles;

namespace PrideZa.NetSetupHelper
{
	/// <summary>
	/// Resolves a path that may be a symbolic link or junction to the final path the file system
	/// reports for it.
	/// </summary>
	public static class SymLinksHelper
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharednetsetuphelper.symlinkshelper");

		private const int CREATION_DISPOSITION_OPEN_EXISTING = 3;
		private const int FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;

		[DllImport("kernel32.dll", EntryPoint = "CreateFileW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern SafeFileHandle CreateFile(
			string lpFileName,
			int dwDesiredAccess,
			int dwShareMode,
			IntPtr SecurityAttributes,
			int dwCreationDisposition,
			int dwFlagsAndAttributes,
			IntPtr hTemplateFile);

		[DllImport("kernel32.dll", EntryPoint = "GetFinalPathNameByHandleW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern int GetFinalPathNameByHandle(
			[In] IntPtr hFile,
			[Out] StringBuilder lpszFilePath,
			[In] int cchFilePath,
			[In] int dwFlags);

		/// <summary>
		/// Returns "" when the path does not exist, and throws Win32Exception when either Windows
		/// call fails. The result has no "\\?\" prefix.
		/// </summary>
		public static string GetRealPathOfSymLink(string path)
		{
			ideaLogger.LogTrace("GetRealPath start, path '" + path + "'.");

			// It is necessary to check if path exists because CreateFile can return handle
			// to a file without readable path!
			if (!Directory.Exists(path) && !File.Exists(path))
			{
				ideaLogger.LogDebug("GetRealPath exitting, path does not exist.");
				return "";
			}

			// Use DirectoryInfo.FullName to get the drive-letter path.
			DirectoryInfo directory = new DirectoryInfo(path);
			// Share mode 2 lets other handles keep write access while this one is open.
			// FILE_FLAG_BACKUP_SEMANTICS is needed so CreateFile can open a directory as well as a
			// file.
			using SafeFileHandle directoryHandle = CreateFile(
				directory.FullName,
				0,		// don't want to access file data
				2,
				IntPtr.Zero,
				CREATION_DISPOSITION_OPEN_EXISTING,		// open existing path, don't create new
				FILE_FLAG_BACKUP_SEMANTICS,
				IntPtr.Zero);

			if (directoryHandle.IsInvalid)
			{
				throw new Win32Exception(Marshal.GetLastWin32Error(), $"CreateFile failed for '{directory.FullName}'.");
			}

			// GetFinalPathNameByHandle fills this buffer. Paths of 512 characters or more take the
			// too-small branch below.
			StringBuilder result = new StringBuilder(512);

			// https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-getfinalpathnamebyhandlea
			// When GetFinalPathNameByHandle requires an input buffer greater than or equal 512 characters, you
			// must take into account that the value returned in this parameter does not include the count of
			// the terminating null character.
			// Purpose:	We don't want to throw an exception if the buffer size reaches exactly 512 characters.
			int resultLength = GetFinalPathNameByHandle(directoryHandle.DangerousGetHandle(), result, result.Capacity, 0);

			// Zero means the call failed. The return value is never zero for a path it resolved.
			if (resultLength == 0)
			{
				// GetFinalPathNameByHandle failed, lookup WinError.h for return codes.
				throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{directory.FullName}'.");
			}

			// When the buffer is too small, the return value is the size needed, including the
			// null terminator. That makes it larger than Capacity, so no path is cut short.
			if (resultLength > result.Capacity)
			{
				// StringBuilder capacity was too small, 'resultLength' contained the required capacity.
				throw new Win32Exception(Marshal.GetLastWin32Error(), $"GetFinalPathNameByHandle failed for '{directory.FullName}' due to insufficient buffer size. Requested {resultLength}, available {result.Capacity}.");
			}

			ideaLogger.LogTrace($"Real path of '{path}' is '{result}'.");

			//Remove special directory prefix, for example "\\?\C:\sample\file.txt".
			string returnPath;
			// Only the four characters "\\?\" are removed. "\\?\C:\a" becomes "C:\a". A
			// "\\?\UNC\..." path becomes "\\...".
			if (result.ToString().StartsWith(@"\\?\UNC\", StringComparison.Ordinal))
			{
				returnPath = @"\\" + result.ToString().Substring(8);
			}
			else if (result.Length >= 4 && result[0] == '\\' && result[1] == '\\' && result[2] == '?' && result[3] == '\\')
			{
				returnPath = result.ToString().Substring(4);
			}
			else
			{
				returnPath = result.ToString();
			}

			ideaLogger.LogTrace("GetRealPath returning '" + returnPath + "'.");
			return returnPath;
		}
	}
}
