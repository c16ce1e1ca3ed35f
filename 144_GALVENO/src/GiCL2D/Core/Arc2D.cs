using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// A circular arc from Begin through Point to End.
	/// </summary>
	public class Arc2D
	{
		/// <summary>An empty arc (its three points at the origin).</summary>
		public Arc2D()
		{
		}

		public Arc2D(Point begin, Point point, Point end)
		{
			Begin = begin;
			End = end;
			Point = point;
		}

		/// <summary>The arc of a circle from the start angle turning by the sweep (radians, counter-clockwise when positive).</summary>
		public Arc2D(Point center, double radius, double start, double sweep)
		{
			var circle = new Circle2D(center, radius);
			Begin = circle.PointOn(start);
			Point = circle.PointOn(start + sweep / 2.0);
			End = circle.PointOn(start + sweep);
		}

		/// <summary>True when the three points lie on one line (no circle passes them).</summary>
		public bool IsEmpty
		{
			get { return Circle2D.IsEmpty; }
		}

		/// <summary>The circle the arc lies on.</summary>
		public Circle2D Circle2D
		{
			get { return new Circle2D(Begin, Point, End); }
		}

		/// <summary>
		/// The angle of Begin seen from the centre and the signed turn to End through Point (radians;
		/// positive counter-clockwise).
		/// </summary>
		public void GetAngles(out double start, out double sweep)
		{
			Point c = Circle2D.Center;
			start = Math.Atan2(Begin.Y - c.Y, Begin.X - c.X);
			double toEnd = Turn(start, Math.Atan2(End.Y - c.Y, End.X - c.X));
			double toPoint = Turn(start, Math.Atan2(Point.Y - c.Y, Point.X - c.X));
			sweep = toPoint <= toEnd ? toEnd : toEnd - 2.0 * Math.PI;
		}

		/// <summary>
		/// Points along the arc from Begin to End: a positive step is the largest angle (radians)
		/// between two points, a negative one the number of pieces. The flag of the callers (false)
		/// changes nothing here.
		/// </summary>
		public List<Point> Discretization(double step, bool flag)
		{
			var res = new List<Point>();
			if (IsEmpty)
			{
				res.Add(Begin);
				res.Add(End);
				return res;
			}
			double start, sweep;
			GetAngles(out start, out sweep);
			int count = step < 0.0 ? (int)Math.Max(1, Math.Round(-step)) : (int)Math.Max(1, Math.Ceiling(Math.Abs(sweep) / step));
			var circle = Circle2D;
			res.Add(Begin);
			for (int i = 1; i < count; i++)
				res.Add(circle.PointOn(start + sweep * i / count));
			res.Add(End);
			return res;
		}

		private static double Turn(double from, double to)
		{
			double d = (to - from) % (2.0 * Math.PI);
			return d < 0.0 ? d + 2.0 * Math.PI : d;
		}

		public Point Begin { get; set; }

		public Point End { get; set; }

		/// <summary>The point the arc passes through between its ends.</summary>
		public Point Point { get; set; }

		public Point Center
		{
			get
			{
				var begin = Begin;
				return Segment.GetCenter(ref begin);
			}
		}

		public double Radius
		{
			get
			{
				var begin = Begin;
				return Segment.GetRadius(ref begin);
			}
		}

		/// <summary>True when the arc turns clockwise (y up) from Begin to End.</summary>
		public bool Clockwise
		{
			get
			{
				var begin = Begin;
				return Segment.IsCounterClockwise(ref begin) < 0;
			}
		}

		public Rect2D Boundary
		{
			get { return GetBoundary(); }
		}

		/// <summary>The bounding box: the ends and the circle's extreme points the arc passes.</summary>
		public Rect2D GetBoundary()
		{
			var begin = Begin;
			return (Rect2D)Segment.GetBounds(ref begin);
		}

		private CircularArcSegment2D Segment
		{
			get { return new CircularArcSegment2D(End, Point); }
		}
	}
}
