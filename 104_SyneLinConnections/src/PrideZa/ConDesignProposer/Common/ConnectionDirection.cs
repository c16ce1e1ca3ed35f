namespace PrideZa.ConDesignProposer.Common
{
	/// <summary>
	/// Direction of a connected member related to the half-axes of the bearing member.
	/// </summary>
	public enum ConnectionDirection
	{
		DoesntMatter,
		Directed,
		AgainstDirected,
		Perpendicular,
	}
}
