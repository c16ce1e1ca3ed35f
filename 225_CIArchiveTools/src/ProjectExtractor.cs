using System.IO;

namespace CI.ArchiveTools
{
	/// <summary>
	/// Unpacks a project file with 7-Zip.
	/// </summary>
	public class ProjectExtractor
	{
		/// <summary>
		/// Unpacks the whole archive into the folder (made when missing), with its sub-folders,
		/// replacing files of the same name.
		/// </summary>
		public void Extract(string archivePath, string extractToPath)
		{
			if (!File.Exists(archivePath))
				throw new FileNotFoundException("Project file not found", archivePath);

			string target = Path.GetFullPath(extractToPath);
			Directory.CreateDirectory(target);
			SevenZip.Run($"x -y {SevenZip.Quote("-o" + target)} {SevenZip.Quote(Path.GetFullPath(archivePath))}", target);
		}
	}
}
