namespace GALVENO
{
	// The callers name these under "using GALVENO.Math;". A namespace GALVENO.Math cannot exist in
	// the one library: inside any GALVENO.* namespace it would hide System.Math. They live in
	// GALVENO, which every GALVENO.* file sees.

	/// <summary>
	/// Comparison of numbers within a tolerance.
	/// </summary>
	public static class CiMath
	{
		/// <summary>True when a and b differ by no more than the tolerance.</summary>
		public static bool AreEqual(double a, double b, double tolerance = 1e-10)
		{
			return System.Math.Abs(a - b) <= tolerance;
		}
	}

	/// <summary>
	/// Comparison of numbers within a tolerance (the older name of CiMath).
	/// </summary>
	public static class CIMath
	{
		/// <summary>True when a and b differ by no more than the tolerance.</summary>
		public static bool EQ(double a, double b, double tolerance = 1e-10)
		{
			return CiMath.AreEqual(a, b, tolerance);
		}
	}
}
