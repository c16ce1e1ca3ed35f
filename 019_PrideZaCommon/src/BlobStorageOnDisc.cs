using System.Collections.Generic;
using System.IO;
using System.Linq;
using PrideZa.Public;

namespace PrideZa.Common
{
	/// <summary>
	/// <see cref="IBlobStorage"/> in a folder: each content is a file, its id the file's path
	/// relative to the folder.
	/// </summary>
	public class BlobStorageOnDisc : IBlobStorage
	{
		protected BlobStorageOnDisc()
		{
		}

		public BlobStorageOnDisc(string workingDirectory)
		{
			Init(workingDirectory);
		}

		/// <param name="workingDirectory">Folder of the project.</param>
		/// <param name="subdirectory">Folder under it that holds the contents; null for the project folder itself.</param>
		public BlobStorageOnDisc(string workingDirectory, string subdirectory)
		{
			Init(subdirectory == null ? workingDirectory : Path.Combine(workingDirectory, subdirectory));
		}

		public string WorkingDirectory { get; private set; }

		protected void Init(string workingDirectory)
		{
			WorkingDirectory = Path.GetFullPath(workingDirectory);
		}

		public void Write(Stream content, string contentId)
		{
			string path = GetPath(contentId);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (FileStream file = File.Create(path))
			{
				// the whole content is stored, also when the writer left the stream at its end
				if (content.CanSeek)
				{
					content.Position = 0;
				}

				content.CopyTo(file);
			}
		}

		public Stream Read(string contentId)
		{
			return new MemoryStream(File.ReadAllBytes(GetPath(contentId)));
		}

		public bool Exist(string contentId)
		{
			return File.Exists(GetPath(contentId));
		}

		public IEnumerable<string> GetEntries()
		{
			if (!Directory.Exists(WorkingDirectory))
			{
				return Enumerable.Empty<string>();
			}
			return Directory.EnumerateFiles(WorkingDirectory, "*", SearchOption.AllDirectories)
				.Select(path => path.Substring(WorkingDirectory.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
		}

		/// <summary>Deletes the folder and all it holds.</summary>
		protected static void Delete(string directory)
		{
			if (Directory.Exists(directory))
			{
				Directory.Delete(directory, true);
			}
		}

		private string GetPath(string contentId)
		{
			return Path.Combine(WorkingDirectory, contentId);
		}
	}
}
