using System;

namespace PrideZa;

/// <summary>
/// Extension methods for <see cref="ProjectInfo"/> to validate application type compatibility.
/// </summary>
/// <remarks>
/// The <see cref="IdeaApplicationType"/> is set when a project is created and ensures that
/// projects remain compatible with their originating application family.
/// </remarks>
public static class ProjectInfoExtensions
{
	/// <summary>
	/// Validates whether a project can be opened in the current application based on its type.
	/// </summary>
	/// <param name="projectInfo">The project info to validate.</param>
	/// <param name="expectedApplicationType">The application type of the current application.</param>
	/// <returns>True if the project can be opened, false otherwise.</returns>
	/// <remarks>
	/// Validation logic:
	/// - Projects with <see cref="IdeaApplicationType.NotSpecified"/> can always be opened
	///   because they predate the type stamping system.
	/// - Projects with a specific type can only be opened by the application that created them.
	/// </remarks>
	public static bool IsApplicationTypeValid(this ProjectInfo projectInfo, IdeaApplicationType expectedApplicationType)
	{
		// A null project is treated as openable, so ValidateApplicationType never throws for null.
		if (projectInfo == null)
			return true;

		// NotSpecified means the project doesn't have a type (created before this feature)
		if (projectInfo.IdeaApplicationType == IdeaApplicationType.NotSpecified)
			return true;

		// Only an exact match passes. A Beam project is rejected when Column is expected, even
		// though Member shows both types.
		return projectInfo.IdeaApplicationType == expectedApplicationType;
	}

	/// <summary>
	/// Throws an exception if the project cannot be opened in the current application.
	/// </summary>
	/// <param name="projectInfo">The project info to validate.</param>
	/// <param name="expectedApplicationType">The application type of the current application.</param>
	/// <exception cref="InvalidOperationException">
	/// Thrown when the project type doesn't match the expected application type.
	/// </exception>
	public static void ValidateApplicationType(
		this ProjectInfo projectInfo,
		IdeaApplicationType expectedApplicationType)
	{
		if (projectInfo.IsApplicationTypeValid(expectedApplicationType))
			return;

		// Reached only for a stamped project whose type differs from the expected one. Both types
		// are named so the user can see which application to use.
		throw new InvalidOperationException($"Cannot open this project in the current application. " +
		                                    $"This project was created in {projectInfo.IdeaApplicationType} " +
		                                    $"and cannot be opened in {expectedApplicationType}.");
	}
}
