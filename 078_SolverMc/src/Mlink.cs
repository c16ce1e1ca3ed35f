using System;
using System.IO;

namespace SolverMc {
	/// <summary>
	/// Copies working files between folders.
	/// </summary>
	public static partial class Mlink {
		/// <summary>
		/// Copies the files of sourceFolder (with AllDirectories also its subfolders, keeping their
		/// layout) into destinationFolder, creating it. searchPattern (null = all files) picks the
		/// files; files whose name without extension ends with excludeEnding are skipped. Existing
		/// files are overwritten.
		/// </summary>
		public static void CopyContentOfFolder(string sourceFolder, string destinationFolder, SearchOption searchOption = SearchOption.TopDirectoryOnly, string searchPattern = null, string excludeEnding = null, bool hardCopy = false) {
			if (!Directory.Exists(sourceFolder)) return;
			string src = Path.GetFullPath(sourceFolder).TrimEnd(Path.DirectorySeparatorChar);
			Directory.CreateDirectory(destinationFolder);
			foreach (string f in Directory.GetFiles(src, searchPattern ?? "*", searchOption)) {
				if (!string.IsNullOrEmpty(excludeEnding) && Path.GetFileNameWithoutExtension(f).EndsWith(excludeEnding, StringComparison.OrdinalIgnoreCase)) continue;
				string rel = f.Substring(src.Length + 1);
				string dst = Path.Combine(destinationFolder, rel);
				Directory.CreateDirectory(Path.GetDirectoryName(dst));
				File.Copy(f, dst, true);
			}
		}
	}
}
