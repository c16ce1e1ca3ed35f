namespace PrideZa;

/// <summary>
/// Folders of an open project.
/// </summary>
public class ProjectLocationInfo
{
	/// <summary>Temp folder of the project, where its items are unpacked for editing.</summary>
	public string TempDir { get; set; }

	/// <summary>Folder of the project that keeps the archives of its detail designs.</summary>
	public string DetailDir { get; set; }

	/// <summary>Folder of the project that keeps its connection data (the connection store's database).</summary>
	public string ConnectionsDir { get; set; }

	/// <summary>Temp folder where the connection store works on its copy of that database.</summary>
	public string ConnectionsTempDir { get; set; }
}
