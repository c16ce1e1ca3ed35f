using System;
using System.IO;
using GALVENO.Services.Common;
using PrideZa;
using SyneLin.MPRL;

namespace SyneLin.IdeaProject
{
	/// <summary>
	/// An open project: its structural model service (ServiceInputParam), its library entities and its
	/// temp working folder. New makes a fresh working folder for a project to be made in; Close
	/// releases the project's models and, when DeleteTempDirOnClose is set, deletes the folder New
	/// made. The callers write the class as SyneLin.IdeaProject, which in one assembly is also the
	/// namespace of IdeaProjectTools: they name it SyneLin.IdeaProject.IdeaProject.
	/// </summary>
	public class IdeaProject : IIdeaProject, IDisposable
	{
		private string tempDir;

		public IdeaProject()
		{
		}

		public IdeaProject(IMprlManager mprl)
		{
			Mprl = mprl;
		}

		/// <summary>
		/// Folder under which New makes the projects' working folders.
		/// </summary>
		public static string MainTempDirectory => Path.Combine(Path.GetTempPath(), "PrideZa", "Projects");

		public IMprlManager Mprl { get; }

		public IServiceInputParam ServiceInputParam { get; set; }

		public ILibEntityRepository LibraryEntityRepository { get; set; }

		public PrideZa.ConnectionDataStore.IConnectionDataStore ConnectionDataStore { get; set; }

		public bool DeleteTempDirOnClose { get; set; } = true;

		public ProjectLocationInfo ProjectLocation { get; } = new ProjectLocationInfo();

		public ProjectInfo ProjectInfo { get; set; }

		/// <summary>
		/// Makes a new empty working folder (a new GUID under MainTempDirectory) and gives its path.
		/// The name (null at every caller) is not read.
		/// </summary>
		public string New(string name = null)
		{
			tempDir = Path.Combine(MainTempDirectory, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(tempDir);
			ProjectLocation.TempDir = tempDir;
			return tempDir;
		}

		/// <summary>
		/// Releases the structural model of the project; deletes the working folder
		/// New made when DeleteTempDirOnClose is set.
		/// </summary>
		public void Close()
		{
			(ServiceInputParam?.StructuralModel as IDisposable)?.Dispose();
			if (DeleteTempDirOnClose && tempDir != null && Directory.Exists(tempDir))
			{
				Directory.Delete(tempDir, true);
				tempDir = null;
			}
		}

		/// <summary>
		/// Writes the project's structural model (its storage takes the changes made to it).
		/// </summary>
		public void Save()
		{
			ServiceInputParam?.StructuralModel?.Commit();
		}

		public void Dispose()
		{
			Close();
		}
	}
}
