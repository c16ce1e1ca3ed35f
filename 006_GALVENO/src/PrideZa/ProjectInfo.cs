using System;
using GALVENO.StructModel.CodeEditions;

namespace PrideZa;

/// <summary>
/// What a project file says about itself: its id, the design code and its editions, and the
/// application that created it.
/// </summary>
public class ProjectInfo
{
	/// <summary>Stable unique identifier of the project.</summary>
	public Guid ProjectId { get; set; }

	public GALVENO.CountryCode CountryCode { get; set; }

	/// <summary>
	/// American subcode kept by projects older than version 29; newer ones keep the edition in
	/// <see cref="CodeEditionData"/>.
	/// </summary>
#pragma warning disable CS0618 // the old subcode is read to migrate old projects
	public AmericanSubcode DesignSubcode { get; set; }
#pragma warning restore CS0618

	public CodeEditionData CodeEditionData { get; set; }

	/// <summary>Application family that created the project; see ProjectInfoExtensions.</summary>
	public IdeaApplicationType IdeaApplicationType { get; set; }
}
