namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>
	/// Checks that apply only under particular design codes.
	/// </summary>
	public enum CodeSpecificCalculation
	{
		ConeBreakout,
		BearingDistances,
		DetailingConstraints,
	}

	public enum ThreadType { Cut, Rolled, IsoMetric }
}
