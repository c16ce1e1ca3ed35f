namespace GALVENO.Services.NonConformity
{
	/// <summary>
	/// Issue that stays when the model or the reinforcement changes; other issues are dropped
	/// then, since they were found for the old model.
	/// </summary>
	public interface IScopedLifetimeNonConformityIssue : INonConformityIssue
	{
	}
}
