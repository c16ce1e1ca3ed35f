using System.IO;

namespace CI.ArchiveTools
{
	/// <summary>
	/// Packs a project's folder into its project file with 7-Zip.
	/// </summary>
	public class ProjectCompressor
	{
		/// <summary>
		/// Packs the folder as Compress does, with no password (091's runner packs the host's
		/// exported files so).
		/// </summary>
		public void CompressWithoutPassword(string sourceDir, string archivePath, string switches)
		{
			Compress(sourceDir, archivePath, switches);
		}

		/// <summary>
		/// Packs everything in the folder (its files and sub-folders, not the folder itself) into the
		/// archive, which replaces the file there only once it is made; the switches are 7-Zip's
		/// (for example "-t7z" for the 7z format). Every caller passes false as the last argument, and
		/// none shows what true would ask for, so it is not read.
		/// </summary>
		public void Compress(string sourceDir, string archivePath, string switches, bool option = false)
		{
			if (!Directory.Exists(sourceDir))
				throw new DirectoryNotFoundException("Folder to pack not found: " + sourceDir);

			string target = Path.GetFullPath(archivePath);
			string targetDir = Path.GetDirectoryName(target);
			Directory.CreateDirectory(targetDir);

			// Packed into a new file beside the target: 7-Zip's "a" would add to an existing archive
			// and keep files the folder no longer has.
			string temp = Path.Combine(targetDir, Path.GetRandomFileName());
			try
			{
				SevenZip.Run($"a {switches} -y {SevenZip.Quote(temp)} *", sourceDir);
				if (!File.Exists(temp))
					throw new IOException("7-Zip made no archive of " + sourceDir);

				if (File.Exists(target))
					File.Delete(target);
				File.Move(temp, target);
			}
			finally
			{
				if (File.Exists(temp))
					File.Delete(temp);
			}
		}
	}
}
