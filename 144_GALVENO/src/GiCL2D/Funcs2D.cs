using System;
using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// Small 2D tests on points, within a fixed tolerance.
	/// </summary>
	public static class Funcs2D
	{
		/// <summary>Distance under which two points are one.</summary>
		public const double Epsilon = 1e-9;

		/// <summary>True when the two points are closer than Epsilon.</summary>
		public static bool IsEqual(Point a, Point b)
		{
			return (a - b).Length <= Epsilon;
		}

		/// <summary>
		/// True when the three points lie on one line: the area of their triangle is no more than
		/// Epsilon times the longest side.
		/// </summary>
		public static bool IsThreePointsOnLine(Point a, Point b, Point c)
		{
			double longest = Math.Max((b - a).Length, Math.Max((c - b).Length, (a - c).Length));
			return Math.Abs(Vector.CrossProduct(b - a, c - a)) <= Epsilon * Math.Max(1, longest);
		}
	}
}
