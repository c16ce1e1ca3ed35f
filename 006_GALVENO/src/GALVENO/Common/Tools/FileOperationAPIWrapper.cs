using System;
using System.IO;

namespace GALVENO.Common.Tools
{
	/// <summary>
	/// File operations that keep what they remove recoverable.
	/// </summary>
	public static class FileOperationAPIWrapper
	{
		/// <summary>
		/// Folder the removed files are moved to (the recycle bin of this program): RecycleBin
		/// in the temporary folder.
		/// </summary>
		public static string RecycleBinFolder => Path.Combine(Path.GetTempPath(), "RecycleBin");

		/// <summary>
		/// Moves the file to the recycle bin; false when there is no such file or it cannot be
		/// moved.
		/// </summary>
		public static bool MoveToRecycleBin(string path)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return false;
			}

			try
			{
				Directory.CreateDirectory(RecycleBinFolder);
				var target = Path.Combine(RecycleBinFolder, Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(path));
				File.Move(path, target);
				return true;
			}
			catch (IOException)
			{
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
		}
	}
}
