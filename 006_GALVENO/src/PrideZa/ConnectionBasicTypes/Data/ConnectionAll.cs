/*
 * Lists code-specific calculations, whose last two names alias earlier values, and bolt thread
 * types.
 */
namespace PrideZa.ConnectionBasicTypes.Data
{
	public enum CodeSpecificCalculation
	{
		ConeBreakout,
		BearingDistances,
		DetailingConstraints,
		ConeBreakoutSpecificCheck = ConeBreakout,
		BoltBearingDistanceCalculator = BearingDistances,
	}

	public enum ThreadType { Cut, Rolled, IsoMetric }
}
