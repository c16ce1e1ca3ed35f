using System;
using System.Windows;

namespace GALVENO.Mathematics
{
	/// <summary>
	/// Small numeric helpers of the calculations.
	/// </summary>
	public static class Tools
	{
		public static void Swap<T>(ref T a, ref T b)
		{
			T c = a;
			a = b;
			b = c;
		}

		/// <summary>1 for zero or a positive value, -1 for a negative one (a sign to multiply by).</summary>
		public static int Sign(double value)
		{
			return value < 0 ? -1 : 1;
		}

		/// <summary>
		/// The value at x on the straight line through (x1, y1) and (x2, y2). With limit, an x
		/// outside x1..x2 takes the value at the nearer end.
		/// </summary>
		public static double Interpolate(double x1, double y1, double x2, double y2, double x, bool limit = true)
		{
			if (x1 == x2)
			{
				return y1;
			}

			double t = (x - x1) / (x2 - x1);
			if (limit)
			{
				t = Math.Max(0, Math.Min(1, t));
			}

			return y1 + t * (y2 - y1);
		}

		/// <summary>Interpolate between the points (X, Y) p1 and p2.</summary>
		public static double Interpolate(Point p1, Point p2, double x, bool limit = true)
		{
			return Interpolate(p1.X, p1.Y, p2.X, p2.Y, x, limit);
		}
	}
}
