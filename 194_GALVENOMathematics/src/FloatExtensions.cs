namespace GALVENO
{
	/// <summary>
	/// Comparison of numbers and points within a tolerance (named by callers as
	/// GALVENO.Math.FloatExtensions, which lives here for the reason given in GALVENOMath.cs).
	/// </summary>
	public static class FloatExtensions
	{
		/// <summary>True when a and b differ by no more than the tolerance.</summary>
		public static bool EQ(double a, double b, double tolerance)
		{
			return System.Math.Abs(a - b) <= tolerance;
		}

		/// <summary>True when a is less than b by more than the tolerance.</summary>
		public static bool LT(double a, double b, double tolerance)
		{
			return a < b - tolerance;
		}

		/// <summary>
		/// True when each coordinate of a and b differs by no more than the tolerance relative to the
		/// larger of the two values (absolute below 1).
		/// </summary>
		public static bool AboutRel(System.Windows.Point a, System.Windows.Point b, double tolerance)
		{
			return AboutRel(a.X, b.X, tolerance) && AboutRel(a.Y, b.Y, tolerance);
		}

		static bool AboutRel(double a, double b, double tolerance)
		{
			double scale = System.Math.Max(1, System.Math.Max(System.Math.Abs(a), System.Math.Abs(b)));
			return System.Math.Abs(a - b) <= tolerance * scale;
		}
	}
}
