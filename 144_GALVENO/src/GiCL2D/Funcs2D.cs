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

		public static bool IsEqual(double a, double b)
		{
			return Math.Abs(a - b) <= Epsilon;
		}

		public static bool IsEqual(double a, double b, double tolerance)
		{
			return Math.Abs(a - b) <= tolerance;
		}

		/// <summary>
		/// True when the polygon's vertices run clockwise (its signed area, by the shoelace
		/// formula, is negative in axes with Y up).
		/// </summary>
		public static bool PolygonIsClockwise(IPolygonReader polygon)
		{
			double area2 = 0;
			int n = polygon.Length;
			for (int i = 0; i < n; i++)
			{
				double x1, y1, x2, y2;
				polygon.GetRow(i, out x1, out y1);
				polygon.GetRow((i + 1) % n, out x2, out y2);
				area2 += x1 * y2 - x2 * y1;
			}

			return area2 < 0;
		}

		public static bool IsZero(double value)
		{
			return Math.Abs(value) <= Epsilon;
		}

		public static double Degrees(double radians)
		{
			return radians * 180.0 / Math.PI;
		}

		public static double Radian(double degrees)
		{
			return degrees * Math.PI / 180.0;
		}

		/// <summary>The angle in degrees brought into [0, 360).</summary>
		public static double PureDegreesAngle(double degrees)
		{
			double a = degrees % 360.0;
			return a < 0.0 ? a + 360.0 : a;
		}

		/// <summary>The unit vector at the angle (radians, from the x axis, counter-clockwise).</summary>
		public static Vector VectorAngle(double radians)
		{
			return new Vector(Math.Cos(radians), Math.Sin(radians));
		}

		public static double Distance(Point a, Point b)
		{
			return (b - a).Length;
		}

		public static bool IsZero(double value, double tolerance)
		{
			return Math.Abs(value) <= tolerance;
		}

		/// <summary>-1, 0 or 1 as a is smaller than, within Epsilon of, or greater than b.</summary>
		public static int Compare(double a, double b)
		{
			if (Math.Abs(a - b) <= Epsilon)
				return 0;
			return a < b ? -1 : 1;
		}

		/// <summary>The point at the parameter t of the line from a (t = 0) to b (t = 1).</summary>
		public static Point PointOnLine(Point a, Point b, double t)
		{
			return a + (b - a) * t;
		}

		/// <summary>The point at the parameter t of the line from a along the vector v.</summary>
		public static Point PointOnLine(Point a, Vector v, double t)
		{
			return a + v * t;
		}

		/// <summary>The parameter (in lengths of v) of the foot of the point p on the line from a along v.</summary>
		public static double PointToLine(Point a, Vector v, Point p)
		{
			return ((p - a) * v) / v.LengthSquared;
		}

		/// <summary>The point at the parameter t of the line from a to b, moved by offset to its left.</summary>
		public static Point LineRelPtOffset(Point a, Point b, double t, double offset)
		{
			return LineRelPtOffset(a, b - a, t, offset);
		}

		/// <summary>The point at the parameter t of the line from a along v, moved by offset to its left.</summary>
		public static Point LineRelPtOffset(Point a, Vector v, double t, double offset)
		{
			Vector left = new Vector(-v.Y, v.X);
			left.Normalize();
			return a + v * t + left * offset;
		}

		/// <summary>The line from a to b moved by offset to its left (its two ends).</summary>
		public static Point[] LineOffset(Point a, Point b, double offset)
		{
			return new[] { LineRelPtOffset(a, b, 0.0, offset), LineRelPtOffset(a, b, 1.0, offset) };
		}

		/// <summary>
		/// The step rounded to 1, 2 or 5 times a power of ten; digits is that power (e.g. 21 gives 20
		/// and 1, 0.3 gives 0.2 and -1).
		/// </summary>
		public static double RoundingScale(double step, out int digits)
		{
			digits = (int)Math.Floor(Math.Log10(step));
			double mantissa = step / Math.Pow(10.0, digits);
			double nice = mantissa < 1.5 ? 1.0 : mantissa < 3.5 ? 2.0 : mantissa < 7.5 ? 5.0 : 10.0;
			if (nice == 10.0)
			{
				nice = 1.0;
				digits++;
			}
			return nice * Math.Pow(10.0, digits);
		}
	}
}
