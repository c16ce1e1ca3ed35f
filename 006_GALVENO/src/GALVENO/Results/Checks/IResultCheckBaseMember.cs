using GALVENO.Services.NonConformity;

namespace GALVENO.Results.Checks
{
	/// <summary>
	/// Result of one check of a member with the issues found for it.
	/// </summary>
	public interface IResultCheckBaseMember
	{
		IResultCheckBase Result { get; set; }

		INonConformityIssues NonConformities { get; set; }
	}
}
