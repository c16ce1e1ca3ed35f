namespace GALVENO.Results
{
	/// <summary>
	/// Component of the internal forces of a 1D member drawn in the results scene.
	/// </summary>
	public enum InternalForces1D
	{
		FX,
		AxialForce,
	}

	/// <summary>
	/// Axes the drawn internal forces are given in (the member's own by default).
	/// </summary>
	public enum InternalForceDirection
	{
		IFD_Member,
		MaximumValue,
	}

	/// <summary>
	/// Which check results the results scene draws.
	/// </summary>
	public enum CheckResultsSettings
	{
		Ratio_And_Checked_Plates,
		All,
	}
}
