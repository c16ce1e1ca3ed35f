namespace GALVENO.ProjectData
{
	/// <summary>
	/// Creates the project data of a structural model for its design code (ProjectDataClassFactory).
	/// </summary>
	public interface IProjectDataClassFactory
	{
		IProjectData CreateProjectData();
	}
}
