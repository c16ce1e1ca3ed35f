namespace PrideZa.ConDesignProposer.Common
{
	/// <summary>
	/// Class of a member's cross-section, or of the bracing arrangement of a truss chord, in a joint
	/// typology.
	/// </summary>
	public enum CssClass
	{
		I,
		H_RHS,
		I_RHS,
		I_CHS,
		T,
		Column,
		BearingMember,
		DownFromCol,
		NotPlanarTruss,
		Vierendeel,
		K,
		Kt,
		Kmultiple,
		KOverlapped,
		Y,
	}
}
