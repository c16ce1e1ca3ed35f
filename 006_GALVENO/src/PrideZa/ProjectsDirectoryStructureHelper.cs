using System.IO;

namespace PrideZa;

/// <summary>
/// Paths of the files and folders inside a project's folders.
/// </summary>
public static class ProjectsDirectoryStructureHelper
{
	/// <summary>
	/// Working folder of one detail design, in the project's temp folder, named by its kind and the
	/// id of its model item as its archive is (for example "Wall42" for "Wall42.ideadet").
	/// </summary>
	public static string GetDetailWorkingDir(ProjectLocationInfo location, string projectType, int itemId)
	{
		return Path.Combine(location.TempDir, $"{projectType}{itemId}");
	}
}
