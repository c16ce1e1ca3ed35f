using System;
using System.Collections.Generic;
using WM = System.Windows.Media.Media3D;

namespace GALVENO.Geometry3D
{
	public static partial class GeomOperation
	{
		/// <summary>
		/// As ConvertPolylineToPointList(polyline, points, closed, angle) for an open point list
		/// (the last point kept): arcs and parabolas give points at most toleranceAngle (degrees) apart.
		/// </summary>
		public static void ConvertPolylineToPointList(IPolyLine3D polyline, IList<IPoint3D> points, double toleranceAngle)
		{
			ConvertPolylineToPointList(polyline, points, false, toleranceAngle);
		}

		/// <summary>
		/// A polyline of straight segments along the given one: its lines as they are, its arcs and
		/// parabolas split into chords at most angleStep (degrees) apart. closed adds a closing
		/// segment back to the first point when the polyline does not end there.
		/// </summary>
		public static IPolyLine3D GetDiscretizedPolyline(IPolyLine3D polyline, bool closed, double angleStep)
		{
			var points = new List<IPoint3D>();
			ConvertPolylineToPointList(polyline, points, false, angleStep);
			return GetPolylineFromPointList(points, closed);
		}

		/// <summary>
		/// The point of the polyline nearest to the given point (on its lines the foot of the
		/// perpendicular or an end point; arcs and parabolas are taken by chords 1 degree apart).
		/// </summary>
		public static IPoint3D GetNearestPoint(IPolyLine3D polyline, IPoint3D point)
		{
			IPoint3D nearest = null;
			double minDistance = double.MaxValue;
			foreach (var segment in polyline.Segments)
			{
				var chords = segment.SegmentType == SegmentType.Line
					? (IEnumerable<ISegment3D>)new[] { segment }
					: GetDiscretizedPolyline(new PolyLine3D(new[] { segment }), false, 1.0).Segments;
				foreach (var chord in chords)
				{
					var candidate = GetNearestPointOnSegment(chord, point);
					double distance = Distance(candidate, point);
					if (distance < minDistance)
					{
						minDistance = distance;
						nearest = candidate;
					}
				}
			}

			return nearest;
		}

		private static IPoint3D GetNearestPointOnSegment(ISegment3D segment, IPoint3D point)
		{
			var d = Subtract(segment.EndPoint, segment.StartPoint);
			double l2 = d.MagnitudeSquared;
			double t = l2 == 0 ? 0 : Vector3D.DotProduct(Subtract(point, segment.StartPoint), d) / l2;
			t = Math.Max(0, Math.Min(1, t));
			return GetLinearPoint(segment.StartPoint, segment.EndPoint, t);
		}

		/// <summary>
		/// Where the lines through two segments meet: param1 and param2 are the parameters of the
		/// meeting point on each (0 at the start point, 1 at the end point; the nearest points when
		/// the lines are skew); isParallel when their directions are parallel within the tolerance.
		/// </summary>
		public static void GetIntersectionOfLines(ISegment3D line1, ISegment3D line2, ref double param1, ref double param2, ref bool isParallel, double tolerance)
		{
			var d1 = Subtract(line1.EndPoint, line1.StartPoint);
			var d2 = Subtract(line2.EndPoint, line2.StartPoint);
			var r = Subtract(line1.StartPoint, line2.StartPoint);
			double a = Vector3D.DotProduct(d1, d1), e = Vector3D.DotProduct(d2, d2), b = Vector3D.DotProduct(d1, d2);
			double c = Vector3D.DotProduct(d1, r), f = Vector3D.DotProduct(d2, r);
			double den = a * e - b * b;
			if (a == 0 || e == 0 || Math.Abs(den) <= tolerance * a * e)
			{
				isParallel = true;
				return;
			}

			isParallel = false;
			param1 = (b * f - c * e) / den;
			param2 = (a * f - b * c) / den;
		}

		/// <summary>
		/// Where the (infinite) line through the first segment crosses the second segment; false
		/// when they are parallel, do not meet, or meet beyond the ends of the segment.
		/// </summary>
		public static bool IntersectLineAndSegment(ILineSegment3D line, ILineSegment3D segment, ref IPoint3D intersection)
		{
			double param1 = 0, param2 = 0;
			bool isParallel = false;
			GetIntersectionOfLines(line, segment, ref param1, ref param2, ref isParallel, Epsilon);
			if (isParallel || param2 < -Epsilon || param2 > 1 + Epsilon)
			{
				return false;
			}

			var onLine = GetLinearPoint(line.StartPoint, line.EndPoint, param1);
			var onSegment = GetLinearPoint(segment.StartPoint, segment.EndPoint, param2);
			if (Distance(onLine, onSegment) > 1e-6)
			{
				return false;
			}

			intersection = onSegment;
			return true;
		}

		/// <summary>The point as a model point.</summary>
		public static IPoint3D ToIndoPoint3D(this WM.Point3D point)
		{
			return new Point3D(point.X, point.Y, point.Z);
		}

		/// <summary>The point as a model point; null when there is none.</summary>
		public static IPoint3D ToIndoPoint3D(this WM.Point3D? point)
		{
			return point.HasValue ? point.Value.ToIndoPoint3D() : null;
		}
	}
}
