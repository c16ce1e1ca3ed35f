using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace CI.Mathematics
{
	/// <summary>
	/// Reading a value off a curve of a chart given by its points.
	/// </summary>
	public static class GraphCurvature
	{
		/// <summary>
		/// The value of the curve through <paramref name="curve"/> (piecewise linear, the points
		/// taken in order of X) at <paramref name="x"/>; false, with 0, when x is beyond the curve.
		/// </summary>
		public static bool GetValue(IList<Point> curve, double x, out double y)
		{
			List<Point> points = curve.OrderBy(p => p.X).ToList();
			y = 0;
			if (points.Count == 0 || x < points[0].X || x > points[points.Count - 1].X)
			{
				return false;
			}

			for (int i = 1; i < points.Count; i++)
			{
				Point a = points[i - 1], b = points[i];
				if (x <= b.X)
				{
					y = b.X == a.X ? b.Y : a.Y + (x - a.X) * (b.Y - a.Y) / (b.X - a.X);
					return true;
				}
			}

			y = points[0].Y;
			return true;
		}
	}
}
