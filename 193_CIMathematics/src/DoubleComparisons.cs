using GALVENO;

namespace CI.Math
{
	/// <summary>
	/// Comparisons of doubles within a tolerance, under the names the CI.Math callers use (the
	/// comparisons themselves are GALVENO.Extension's).
	/// </summary>
	public static class DoubleComparisons
	{
		public static bool IsGreaterThanOrEqual(this double value, double other, double tolerance = GALVENO.Extension.DefaultTolerance)
			=> value.IsGreaterOrEqual(other, tolerance);

		public static bool IsLowerThanOrEqual(this double value, double other, double tolerance = GALVENO.Extension.DefaultTolerance)
			=> value.IsLesserOrEqual(other, tolerance);
	}
}
