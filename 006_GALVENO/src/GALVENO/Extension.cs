using System;
using System.Windows;

namespace GALVENO
{
	/// <summary>
	/// Comparisons of doubles within a tolerance (absolute difference), used across the
	/// calculations instead of exact comparison.
	/// </summary>
	public static class Extension
	{
		/// <summary>Tolerance used where the caller gives none.</summary>
		public const double DefaultTolerance = 1e-10;

		public static bool IsZero(this double value, double tolerance = DefaultTolerance)
		{
			return Math.Abs(value) <= tolerance;
		}

		public static bool IsZero(this float value, float tolerance)
		{
			return Math.Abs(value) <= tolerance;
		}

		public static bool IsEqual(this double value, double other, double tolerance = DefaultTolerance)
		{
			return Math.Abs(value - other) <= tolerance;
		}

		/// <summary>True when value is less than other by more than the tolerance.</summary>
		public static bool IsLesser(this double value, double other, double tolerance = DefaultTolerance)
		{
			return value < other - tolerance;
		}

		/// <summary>True when value is greater than other by more than the tolerance.</summary>
		public static bool IsGreater(this double value, double other, double tolerance = DefaultTolerance)
		{
			return value > other + tolerance;
		}

		public static bool IsLesserOrEqual(this double value, double other, double tolerance = DefaultTolerance)
		{
			return value <= other + tolerance;
		}

		public static bool IsGreaterOrEqual(this double value, double other, double tolerance = DefaultTolerance)
		{
			return value >= other - tolerance;
		}

		/// <summary>
		/// True when the points lie within <paramref name="tolerance"/> of each other in both
		/// coordinates.
		/// </summary>
		public static bool IsEqualWithTolerance(this Point a, Point b, double tolerance = DefaultTolerance)
		{
			return Math.Abs(a.X - b.X) <= tolerance && Math.Abs(a.Y - b.Y) <= tolerance;
		}

		/// <summary>The value as a share of <paramref name="limit"/> (value / limit).</summary>
		public static double Ratio(this double value, double limit)
		{
			return value / limit;
		}

		/// <summary>True when the object is null.</summary>
		public static bool IsNull(this object value)
		{
			return value == null;
		}

		/// <summary>
		/// Distance between the two points.
		/// </summary>
		public static double Distance(Point a, Point b)
		{
			return (a - b).Length;
		}
	}
}
