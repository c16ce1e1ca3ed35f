using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SolverMc {
	/// <summary>
	/// Files of one task gathered in memory and written into its working folder together
	/// (WriteAllFiles), so that a failing preparation leaves no half-written input.
	/// </summary>
	public class FilesMy {
		/// <summary>One file: its name (relative to the folder) and its content.</summary>
		public class File {
			public string name { get; private set; }
			public byte[] data { get; private set; }

			public File(string name, byte[] data) {
				this.name = name;
				this.data = data ?? new byte[0];
			}

			/// <summary>Text made of the lines as given (each carries its own line end).</summary>
			public File(string name, List<string> lines, Encoding encoding = null) : this(name, string.Concat(lines ?? new List<string>()), encoding) { }

			public File(string name, string text, Encoding encoding = null) {
				this.name = name;
				Encoding e = encoding ?? new UTF8Encoding(false);
				byte[] pre = e.GetPreamble();
				byte[] body = e.GetBytes(text ?? string.Empty);
				data = new byte[pre.Length + body.Length];
				Buffer.BlockCopy(pre, 0, data, 0, pre.Length);
				Buffer.BlockCopy(body, 0, data, pre.Length, body.Length);
			}
		}

		public string folder { get; private set; }
		private string subDir = string.Empty;
		public List<File> files { get; private set; } = new List<File>();

		public FilesMy(string folder) {
			this.folder = folder;
		}

		/// <summary>Adds the file; a file of the same name added before is replaced.</summary>
		public void AddFile(File file) {
			int i = files.FindIndex(x => string.Equals(x.name, file.name, StringComparison.OrdinalIgnoreCase));
			if (i >= 0) files[i] = file;
			else files.Add(file);
		}

		/// <summary>Files written from now on go into this subfolder of the folder.</summary>
		public void SetSubDir(string subDir) {
			this.subDir = subDir ?? string.Empty;
		}

		/// <summary>
		/// Writes every file gathered (into the folder and subfolder; a folder of "" is the
		/// current one) and forgets them. Without overwrite an existing file stays as it is.
		/// </summary>
		public void WriteAllFiles(bool overwrite = true) {
			string dir = Path.Combine(folder ?? string.Empty, subDir);
			if (dir.Length > 0) Directory.CreateDirectory(dir);
			foreach (File f in files) {
				string path = Path.Combine(dir, f.name);
				string d = Path.GetDirectoryName(Path.GetFullPath(path));
				Directory.CreateDirectory(d);
				if (!overwrite && System.IO.File.Exists(path)) continue;
				System.IO.File.WriteAllBytes(path, f.data);
			}
			files.Clear();
		}
	}
}
