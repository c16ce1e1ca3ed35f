using System;
using System.Linq;
using System.Windows;
using GALVENO.Geometry2D;
using Iom = SyneLin.OpenModel.Geometry2D;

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

		/// <summary>The region of the open model as a geometry region (same coordinates; arcs through their point).</summary>
		public static IRegion2D Region2DIOMToRegion(Iom.Region2D region)
		{
			var result = new Region2D(ToPolyLine(region.Outline));
			foreach (var opening in region.Openings ?? new System.Collections.Generic.List<Iom.PolyLine2D>())
			{
				result.AddOpening(ToPolyLine(opening));
			}

			return result;
		}

		/// <summary>The geometry region as a region of the open model (same coordinates; arcs through their point).</summary>
		public static Iom.Region2D RegionToRegion2DIOM(IRegion2D region)
		{
			return new Iom.Region2D
			{
				Outline = ToPolyLine(region.Outline),
				Openings = region.Openings.Select(ToPolyLine).ToList(),
			};
		}

		private static IPolyLine2D ToPolyLine(Iom.PolyLine2D polyline)
		{
			var result = new PolyLine2D(new Point(polyline.StartPoint.X, polyline.StartPoint.Y));
			foreach (var segment in polyline.Segments)
			{
				var end = new Point(segment.EndPoint.X, segment.EndPoint.Y);
				if (segment is Iom.ArcSegment2D arc)
				{
					result.Segments.Add(new CircularArcSegment2D(end, new Point(arc.Point.X, arc.Point.Y)));
				}
				else
				{
					result.Segments.Add(new LineSegment2D(end));
				}
			}

			return result;
		}

		private static Iom.PolyLine2D ToPolyLine(IPolyLine2D polyline)
		{
			var result = new Iom.PolyLine2D { StartPoint = new Iom.Point2D { X = polyline.StartPoint.X, Y = polyline.StartPoint.Y } };
			foreach (var segment in polyline.Segments)
			{
				var end = new Iom.Point2D { X = segment.EndPoint.X, Y = segment.EndPoint.Y };
				if (segment is CircularArcSegment2D arc)
				{
					result.Segments.Add(new Iom.ArcSegment2D { EndPoint = end, Point = new Iom.Point2D { X = arc.Point.X, Y = arc.Point.Y } });
				}
				else
				{
					result.Segments.Add(new Iom.LineSegment2D { EndPoint = end });
				}
			}

			return result;
		}
	}
}
