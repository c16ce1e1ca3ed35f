using System;
using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// A parabolic arc from Begin through Point to End: the quadratic Bezier curve that passes
	/// Point half way (t = 0.5).
	/// </summary>
	public class Parabola2D
	{
		public Parabola2D(Point begin, Point point, Point end)
		{
			Begin = begin;
			Point = point;
			End = end;
		}

		public Point Begin { get; set; }

		public Point End { get; set; }

		public Point Point { get; set; }

		/// <summary>The control point of the quadratic Bezier curve: 2 Point - (Begin + End) / 2.</summary>
		public Point Control
		{
			get { return new Point(2.0 * Point.X - (Begin.X + End.X) / 2.0, 2.0 * Point.Y - (Begin.Y + End.Y) / 2.0); }
		}

		/// <summary>The ends and the curve's extreme points in x and y.</summary>
		public Rect2D Boundary
		{
			get
			{
				var res = new Rect2D(Begin, End);
				Point c = Control;
				foreach (double t in new[] { Extreme(Begin.X, c.X, End.X), Extreme(Begin.Y, c.Y, End.Y) })
				{
					if (t > 0.0 && t < 1.0)
					{
						double u = 1.0 - t;
						res.Union(new Point(u * u * Begin.X + 2 * u * t * c.X + t * t * End.X, u * u * Begin.Y + 2 * u * t * c.Y + t * t * End.Y));
					}
				}
				return res;
			}
		}

		private static double Extreme(double a, double c, double b)
		{
			double d = a - 2.0 * c + b;
			return d == 0.0 ? -1.0 : (a - c) / d;
		}
	}
}
