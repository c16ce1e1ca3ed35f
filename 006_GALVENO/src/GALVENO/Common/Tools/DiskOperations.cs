using System.IO;

namespace GALVENO.Common.Tools
{
	/// <summary>
	/// File and folder operations of the projects' working folders.
	/// </summary>
	public static class DiskOperations
	{
		/// <summary>
		/// Deletes the file; a file that is not there is no error (callers delete the same file in
		/// a finally block again). A read-only file is made writable first.
		/// </summary>
		public static void DeleteFile(string path)
		{
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return;
			}

			File.SetAttributes(path, FileAttributes.Normal);
			File.Delete(path);
		}
	}
}
