using System;
using System.Windows;
using GALVENO.Geometry2D;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// A circular arc from Begin through Point to End.
	/// </summary>
	public class Arc2D
	{
		public Arc2D(Point begin, Point end, Point point)
		{
			Begin = begin;
			End = end;
			Point = point;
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
