namespace PrideZa;

/// <summary>
/// Determines which PrideZa project types are visible in each product based on the project type.
/// </summary>
/// <remarks>
/// Based on <see cref="ProjectInfo.IdeaApplicationType"/> project categorization, different products
/// are responsible for different project types. This class centralizes the visibility rules.
/// <para>
/// Project ownership by product:
/// </para>
/// <para>
/// - **Checkbot**: CheckBot projects (<see cref="IdeaApplicationType.Checkbot"/>), 
///   projects from before application type stamping (<see cref="IdeaApplicationType.NotSpecified"/>)
/// </para>
/// <para>
/// - **Member**: Member projects (<see cref="IdeaApplicationType.Beam"/> and 
///   <see cref="IdeaApplicationType.Column"/>), projects from before application 
///   type stamping (<see cref="IdeaApplicationType.NotSpecified"/>)
/// </para>
/// <para>
/// - **Stability**: Structural project (<see cref="IdeaApplicationType.Stability"/> and
///   <see cref="IdeaApplicationType.SteelMember"/>), Projects from before application type stamping
///   (<see cref="IdeaApplicationType.NotSpecified"/>)
/// </para>
/// </remarks>
public static class IdeaProjectVisibility
{
	/// <summary>
	/// Determines whether a project should be visible in Member code based on its type.
	/// </summary>
	/// <param name="projectType">The <see cref="IdeaApplicationType"/> of the project.</param>
	/// <returns>True if the project should be shown in Member, otherwise false.</returns>
	public static bool IsVisibleInMember(IdeaApplicationType projectType)
	{
		// Member shows: unstamped projects and Beam/Column projects
		return IsFromUnstampedRelease(projectType) ||
		       projectType == IdeaApplicationType.Beam ||
		       projectType == IdeaApplicationType.Column;
	}

	/// <summary>
	/// Determines whether a project should be visible in Stability code based on its type.
	/// </summary>
	/// <param name="projectType">The <see cref="IdeaApplicationType"/> of the project.</param>
	/// <returns>True if the project should be shown in Stability code, otherwise false.</returns>
	public static bool IsVisibleInStability(IdeaApplicationType projectType)
	{
		// Structural Code shows: unstamped projects and Stability/SteelMember projects
		return IsFromUnstampedRelease(projectType) ||
		       projectType == IdeaApplicationType.SteelMember ||
		       projectType == IdeaApplicationType.Stability;
	}

	/// <summary>
	/// Determines whether a project should be visible in Checkbot based on its type.
	/// </summary>
	/// <param name="projectType">The <see cref="IdeaApplicationType"/> of the project.</param>
	/// <returns>True if the project should be shown in Checkbot, otherwise false.</returns>
	public static bool IsVisibleInCheckbot(IdeaApplicationType projectType)
	{
		// Checkbot shows: unstamped projects and Checkbot projects
		return IsFromUnstampedRelease(projectType) ||
		       projectType == IdeaApplicationType.Checkbot;
	}

	/// <summary>
	/// Determines whether a project type represents a project from an unstamped release.
	/// Unstamped projects are those that pre-date the IdeaApplicationType system.
	/// </summary>
	private static bool IsFromUnstampedRelease(IdeaApplicationType projectType)
	{
		// NotSpecified is the default for older projects, shown in all products
		return projectType == IdeaApplicationType.NotSpecified;
	}
}
