using System;
using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// A circle by its centre and radius; a circle made of nothing, or of three points on one line,
	/// is empty (its radius is NaN).
	/// </summary>
	public class Circle2D
	{
		public Point Center;
		public double Radius;

		public Circle2D()
		{
			Radius = double.NaN;
		}

		public Circle2D(Point center, double radius)
		{
			Center = center;
			Radius = radius;
		}

		/// <summary>
		/// The circle of the given radius through two points, its centre on the left of the way from
		/// the first to the second; a radius shorter than half their distance puts the centre
		/// between them.
		/// </summary>
		public Circle2D(Point p1, Point p2, double radius)
		{
			Radius = radius;
			Vector chord = p2 - p1;
			Point middle = p1 + chord / 2.0;
			double half = chord.Length / 2.0;
			double h = Math.Abs(radius) > half ? Math.Sqrt(radius * radius - half * half) : 0.0;
			Vector left = chord.Length > 0.0 ? new Vector(-chord.Y, chord.X) / chord.Length : new Vector();
			Center = middle + left * h;
		}

		/// <summary>The circle through three points (empty when they lie on one line).</summary>
		public Circle2D(Point p1, Point p2, Point p3)
		{
			double d = 2.0 * (p1.X * (p2.Y - p3.Y) + p2.X * (p3.Y - p1.Y) + p3.X * (p1.Y - p2.Y));
			if (Funcs2D.IsThreePointsOnLine(p1, p2, p3) || d == 0.0)
			{
				Radius = double.NaN;
				return;
			}
			double s1 = p1.X * p1.X + p1.Y * p1.Y, s2 = p2.X * p2.X + p2.Y * p2.Y, s3 = p3.X * p3.X + p3.Y * p3.Y;
			Center = new Point((s1 * (p2.Y - p3.Y) + s2 * (p3.Y - p1.Y) + s3 * (p1.Y - p2.Y)) / d,
				(s1 * (p3.X - p2.X) + s2 * (p1.X - p3.X) + s3 * (p2.X - p1.X)) / d);
			Radius = (p1 - Center).Length;
		}

		public bool IsEmpty
		{
			get { return double.IsNaN(Radius) || double.IsNaN(Center.X) || double.IsNaN(Center.Y); }
		}

		public double Circumference
		{
			get { return 2.0 * Math.PI * Radius; }
		}

		/// <summary>The point of the circle at the angle (radians, from the x axis, counter-clockwise).</summary>
		public Point PointOn(double angle)
		{
			return new Point(Center.X + Radius * Math.Cos(angle), Center.Y + Radius * Math.Sin(angle));
		}
	}
}
