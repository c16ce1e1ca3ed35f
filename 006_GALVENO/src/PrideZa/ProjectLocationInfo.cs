namespace PrideZa;

/// <summary>
/// Folders of an open project.
/// </summary>
public class ProjectLocationInfo
{
	/// <summary>The project's file (or folder), as it was opened or made.</summary>
	public string Root { get; set; }

	/// <summary>Temp folder of the project, where its items are unpacked for editing.</summary>
	public string TempDir { get; set; }

	/// <summary>Folder of the project that keeps the archives of its detail designs.</summary>
	public string DetailDir { get; set; }

	/// <summary>Folder of the project that keeps its connection data (the connection store's database).</summary>
	public string ConnectionsDir { get; set; }

	/// <summary>Temp folder where the connection store works on its copy of that database.</summary>
	public string ConnectionsTempDir { get; set; }

	/// <summary>
	/// File in the temp folder to which the project's library items are written for the check
	/// applications to read (the shared library data); the name is chosen, no file shows it.
	/// </summary>
	public string TempLibEntReposFile()
	{
		return System.IO.Path.Combine(TempDir ?? string.Empty, "LibEntityRepository.dat");
	}
}
