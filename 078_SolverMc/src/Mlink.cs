using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SolverMc {
	/// <summary>
	/// Copies working files between folders. Where the working folder allows symbolic links
	/// (SetMlink), a copy of a result file is a link to it instead of a second copy.
	/// </summary>
	public static partial class Mlink {
		/// <summary>Whether copies are made as symbolic links (found out by SetMlink).</summary>
		public static bool useSymbolicLink { get; private set; }

		/// <summary>
		/// Tries to make a symbolic link in the folder; copies are links from then on when it
		/// works, plain copies otherwise.
		/// </summary>
		public static void SetMlink(string folder) {
			useSymbolicLink = false;
			try {
				Directory.CreateDirectory(folder);
				string target = Path.Combine(folder, "mlink_test_" + Guid.NewGuid().ToString("N"));
				string link = target + "_link";
				File.WriteAllText(target, "mlink");
				try {
					useSymbolicLink = CreateLink(link, target) && File.Exists(link) && IsSymbolic(link);
				} finally {
					if (File.Exists(link)) File.Delete(link);
					File.Delete(target);
				}
			} catch (Exception) {
				useSymbolicLink = false;
			}
		}

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "CreateSymbolicLinkW")]
		static extern bool CreateSymbolicLinkWin(string link, string target, int flags);

		[DllImport("libc", SetLastError = true, EntryPoint = "symlink")]
		static extern int symlink(string target, string link);

		static bool CreateLink(string link, string target) {
			string full = Path.GetFullPath(target);
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				return CreateSymbolicLinkWin(link, full, 2 /* allow unprivileged create */);
			return symlink(full, link) == 0;
		}

		/// <summary>Whether the path is a symbolic link.</summary>
		public static bool IsSymbolic(string path) {
			try {
				return (File.GetAttributes(path) & FileAttributes.ReparsePoint) != 0;
			} catch (IOException) {
				return false;
			} catch (UnauthorizedAccessException) {
				return false;
			}
		}

		/// <summary>Size of the file a path leads to (through a link as well).</summary>
		public static long GetFileSize(string path) {
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
				return fs.Length;
		}

		/// <summary>
		/// Copies the file, as a link when links are used (a link to a link leads to the first
		/// target). An existing destination is replaced.
		/// </summary>
		public static void CopyFile(string source, string destination) {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destination)));
			if (File.Exists(destination)) File.Delete(destination);
			if (useSymbolicLink) {
				string target = Path.GetFullPath(source);
				if (IsSymbolic(target)) {
					string t = ResolveLink(target);
					if (t != null) target = t;
				}
				if (CreateLink(destination, target)) return;
			}
			File.Copy(source, destination, true);
		}

		static string ResolveLink(string path) {
			try {
				FileInfo fi = new FileInfo(path);
				System.Reflection.PropertyInfo p = typeof(FileSystemInfo).GetProperty("LinkTarget");
				string t = p?.GetValue(fi, null) as string;
				if (string.IsNullOrEmpty(t)) return null;
				return Path.IsPathRooted(t) ? t : Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), t));
			} catch (Exception) {
				return null;
			}
		}

		/// <summary>Copies the file itself (never a link); an existing destination is replaced.</summary>
		public static void CopyFile_HardCopy(string source, string destination) {
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(destination)));
			if (File.Exists(destination)) File.Delete(destination);
			File.Copy(source, destination, true);
		}

		/// <summary>
		/// Copies the files name.EXT+num (EXT from exts) that exist in fromFolder into toFolder,
		/// as newName.EXT+newNum (the same name and number when not given).
		/// </summary>
		public static void CopyFiles(List<string> exts, string num, string name, string fromFolder, string toFolder, string newName = null, string newNum = null) {
			Directory.CreateDirectory(toFolder);
			foreach (string ext in exts) {
				string src = Path.Combine(fromFolder, name + "." + ext + num);
				if (!File.Exists(src)) continue;
				CopyFile(src, Path.Combine(toFolder, (newName ?? name) + "." + ext + (newNum ?? num)));
			}
		}

		/// <summary>
		/// Moves the files of sourceFolder (with AllDirectories also its subfolders, keeping their
		/// layout) into destinationFolder; files there of the same name are replaced.
		/// </summary>
		public static void MoveContentOfFolder(string sourceFolder, string destinationFolder, SearchOption searchOption = SearchOption.TopDirectoryOnly) {
			if (!Directory.Exists(sourceFolder)) return;
			string src = Path.GetFullPath(sourceFolder).TrimEnd(Path.DirectorySeparatorChar);
			Directory.CreateDirectory(destinationFolder);
			foreach (string f in Directory.GetFiles(src, "*", searchOption)) {
				string dst = Path.Combine(destinationFolder, f.Substring(src.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(dst));
				if (File.Exists(dst)) File.Delete(dst);
				File.Move(f, dst);
			}
		}

		/// <summary>
		/// Copies the files of sourceFolder (with AllDirectories also its subfolders, keeping their
		/// layout) into destinationFolder, creating it. searchPattern (null = all files) picks the
		/// files; files whose name without extension ends with excludeEnding are skipped. Existing
		/// files are overwritten. Without hardCopy the copies are links where links are used.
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
				if (hardCopy) File.Copy(f, dst, true);
				else CopyFile(f, dst);
			}
		}
	}
}
