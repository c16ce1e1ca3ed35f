using System;
using System.Windows;

namespace SyneLin.GeometricItems
{
	/// <summary>
	/// Helpers of the serializable polylines.
	/// </summary>
	public static class PolylineHelper
	{
		/// <summary>
		/// The middle point of the circular arc from start to end with the given radius, as the
		/// serialized arc segments give it: largeArcFlag 1 for an arc of more than 180 degrees,
		/// sweepFlag 1 for an arc turning clockwise (y up). A radius shorter than half the chord
		/// gives the half circle over the chord.
		/// </summary>
		public static Point GetPointOnArch(Point start, Point end, double radius, double largeArcFlag, double sweepFlag)
		{
			Vector chord = end - start;
			double half = chord.Length / 2;
			Point middle = start + chord / 2;
			if (half == 0)
			{
				return start;
			}

			Vector u = chord / (2 * half);
			Vector leftNormal = new Vector(-u.Y, u.X);
			double r = Math.Max(Math.Abs(radius), half);
			double d = Math.Sqrt(Math.Max(0, r * r - half * half));
			bool counterClockwise = sweepFlag == 0;
			bool large = largeArcFlag != 0;

			// The centre lies to the left of the chord for a small counter-clockwise arc or a
			// large clockwise one.
			Vector side = counterClockwise != large ? leftNormal : -leftNormal;
			Point centre = middle + d * side;
			return large ? centre + r * side : centre - r * side;
		}
	}
}
