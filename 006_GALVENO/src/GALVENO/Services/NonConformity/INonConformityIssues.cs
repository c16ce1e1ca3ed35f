namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// The issues (non-conformities) found for a member or on import.
	/// </summary>
	public interface INonConformityIssues
	{
	}
}
