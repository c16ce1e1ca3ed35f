namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of result the extremes of an extreme-combination storage are kept for: forces or
	/// deformations of members, 2D members, nodes and lines.
	/// </summary>
	public enum ExtremeCombiStorageType
	{
		Member1DForcesSL,
		Member1DForcesSP,
		Member1DForcesDL,
		Member1DForcesDP,
		Member1DDef,
		Member2DForces,
		Member2DDef,
		NodeForces,
		NodeDef,
		LineForces,
		LineDef,
	}
}
