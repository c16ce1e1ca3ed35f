namespace GALVENO.Services
{
	/// <summary>
	/// Which loads a stability option takes into account.
	/// </summary>
	public enum LoadingIfluence
	{
		PerpendicularLoads,
	}
}
