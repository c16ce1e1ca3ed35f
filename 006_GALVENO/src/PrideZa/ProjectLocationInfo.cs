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
}
