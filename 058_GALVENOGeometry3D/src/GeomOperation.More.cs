using System;
using System.Collections.Generic;
using System.Linq;
using WM = System.Windows.Media.Media3D;
using WPoint = System.Windows.Point;

namespace GALVENO.Geometry3D
{
	public static partial class GeomOperation
	{
		public static WM.Point3D ToMedia3D(this IPoint3D point)
		{
			return ToMediaPoint(point);
		}

		public static WM.Point3D ToPoint3D(this IPoint3D point)
		{
			return ToMediaPoint(point);
		}

		public static Vector3D ToIndoVector3D(WM.Vector3D vector)
		{
			return ToVector3D(vector);
		}

		/// <summary>The 2D point in the global XY plane (Z = 0).</summary>
		public static WM.Point3D To3D_XY(WPoint point)
		{
			return new WM.Point3D(point.X, point.Y, 0);
		}

		/// <summary>A new point whose coordinates are multiplied by the factor.</summary>
		public static IPoint3D Multiply(this IPoint3D point, double factor)
		{
			return new Point3D(point.X * factor, point.Y * factor, point.Z * factor);
		}

		public static Vector3D Multiply(Vector3D vector, double factor)
		{
			return vector * factor;
		}

		/// <summary>The vector a + t (b - a).</summary>
		public static Vector3D Interpolate(Vector3D a, Vector3D b, double t)
		{
			return a + (b - a) * t;
		}

		/// <summary>Moves the point itself by the vector.</summary>
		public static void Translate(IPoint3D point, ref Vector3D vector)
		{
			Move(point, vector);
		}

		/// <summary>Moves every point of the polyline once by the vector.</summary>
		public static void Translate(this IPolyLine3D polyline, Vector3D vector)
		{
			Move(polyline, vector);
		}

		/// <summary>Global coordinates of a WPF point given in the local system.</summary>
		public static WM.Point3D TransformToGcs(IMatrix44 matrix, WM.Point3D point)
		{
			return ToMediaPoint(matrix.TransformToGCS(new Point3D(point.X, point.Y, point.Z)));
		}

		/// <summary>
		/// Angle (0 to 2 pi) by which a turns clockwise to b, looking against the up vector.
		/// </summary>
		public static double GetClockwiseAngle(Vector3D a, Vector3D b, Vector3D up)
		{
			double angle = Math.Atan2(Vector3D.DotProduct(b * a, up.Normalize), Vector3D.DotProduct(a, b));
			return angle < 0 ? angle + 2 * Math.PI : angle;
		}

		/// <summary>
		/// A right-handed system at (0,0,0) with AxisX along the direction and AxisZ along the
		/// normal (made perpendicular to AxisX); AxisY = AxisZ x AxisX.
		/// </summary>
		public static IMatrix44 CreateLcs(Vector3D direction, Vector3D normal)
		{
			var x = direction.Normalize;
			var y = (normal * x).Normalize;
			var z = (x * y).Normalize;
			return new Matrix44(new Point3D(), x, y, z);
		}

		/// <summary>Signed distance of the point from the plane (positive on the normal's side).</summary>
		public static double GetDistance(Plane3D plane, IPoint3D point)
		{
			return GetSignedDistance(plane, point);
		}

		public static double GetDistance(Plane3D plane, WM.Point3D point)
		{
			return plane.GetSignedDistance(point);
		}

		public static double GetDistance(Plane3D plane, ref WM.Point3D point)
		{
			return plane.GetSignedDistance(point);
		}

		/// <summary>The same as Intersect: where the line crosses the plane.</summary>
		public static WM.Point3D Intersection(Plane3D plane, ref StraightLine line)
		{
			return Intersect(plane, ref line);
		}

		public static WM.Point3D Intersection(Plane3D plane, WM.Point3D point, WM.Vector3D direction)
		{
			return Intersect(plane, point, direction);
		}

		public static WM.Point3D GetIntersection(Plane3D plane, ref StraightLine line)
		{
			return Intersect(plane, ref line);
		}

		public static WM.Point3D GetIntersection(Plane3D plane, WM.Point3D point, WM.Vector3D direction)
		{
			return Intersect(plane, point, direction);
		}

		/// <summary>
		/// Where two straight segments cross (within the tolerance of each other); false when
		/// they are parallel, skew or cross beyond their ends.
		/// </summary>
		public static bool IntersectSegment(ILineSegment3D first, ILineSegment3D second, ref IPoint3D intersection, double tolerance)
		{
			var p = first.StartPoint;
			var d1 = Subtract(first.EndPoint, p);
			var d2 = Subtract(second.EndPoint, second.StartPoint);
			var r = Subtract(p, second.StartPoint);
			double a = Vector3D.DotProduct(d1, d1), e = Vector3D.DotProduct(d2, d2), b = Vector3D.DotProduct(d1, d2);
			double c = Vector3D.DotProduct(d1, r), f = Vector3D.DotProduct(d2, r);
			double den = a * e - b * b;
			if (den <= Epsilon * a * e)
			{
				return false;
			}

			double s = (b * f - c * e) / den;
			double t = (a * f - b * c) / den;
			double sTol = tolerance / Math.Sqrt(a), tTol = tolerance / Math.Sqrt(e);
			if (s < -sTol || s > 1 + sTol || t < -tTol || t > 1 + tTol)
			{
				return false;
			}

			var onFirst = GetLinearPoint(first.StartPoint, first.EndPoint, s);
			var onSecond = GetLinearPoint(second.StartPoint, second.EndPoint, t);
			if (Distance(onFirst, onSecond) > tolerance)
			{
				return false;
			}

			intersection = onFirst;
			return true;
		}

		/// <summary>
		/// The foot of the perpendicular from the point onto the segment's line: its parameter
		/// (0 at the start, 1 at the end); true when the foot lies on the segment.
		/// </summary>
		public static bool GetPerpendicuralPoint(ISegment3D segment, IPoint3D point, ref double parameter)
		{
			var d = Subtract(segment.EndPoint, segment.StartPoint);
			double l2 = d.MagnitudeSquared;
			if (l2 == 0)
			{
				return false;
			}

			parameter = Vector3D.DotProduct(Subtract(point, segment.StartPoint), d) / l2;
			return parameter >= -Epsilon && parameter <= 1 + Epsilon;
		}

		/// <summary>
		/// Whether the point lies on the straight segment within the tolerance (its distance from
		/// the segment's line and its overrun past the end points): relativePosition gives where
		/// (0 at the start, 1 at the end). Without includeEnds a point at an end point does not count.
		/// </summary>
		public static bool IsPointOnSegmentRelative(ISegment3D segment, IPoint3D point, ref double relativePosition, bool includeEnds, double tolerance)
		{
			var d = Subtract(segment.EndPoint, segment.StartPoint);
			double length = d.Magnitude;
			if (length == 0)
			{
				return false;
			}

			double t = Vector3D.DotProduct(Subtract(point, segment.StartPoint), d) / (length * length);
			var foot = segment.StartPoint.Add(d * t);
			if (Distance(foot, point) > tolerance)
			{
				return false;
			}

			double relTolerance = tolerance / length;
			bool onSegment = includeEnds
				? t >= -relTolerance && t <= 1 + relTolerance
				: t > relTolerance && t < 1 - relTolerance;
			if (onSegment)
			{
				relativePosition = Math.Max(0, Math.Min(1, t));
			}

			return onSegment;
		}

		/// <summary>The coordinates as "[x; y; z]", each rounded to the given number of decimals.</summary>
		public static string Format(this IPoint3D point, int decimals)
		{
			string f = "F" + decimals.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0}; {1}; {2}]", point.X.ToString(f, System.Globalization.CultureInfo.InvariantCulture), point.Y.ToString(f, System.Globalization.CultureInfo.InvariantCulture), point.Z.ToString(f, System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>2D: whether p lies on the segment a-b within the tolerance.</summary>
		public static bool IsPointOnLine(ref WPoint a, ref WPoint b, ref WPoint p, double tolerance)
		{
			var ab = b - a;
			double l2 = ab.LengthSquared;
			double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, System.Windows.Vector.Multiply(p - a, ab) / l2));
			return (p - (a + t * ab)).Length <= tolerance;
		}

		/// <summary>Index of the segment (the same object) in the polyline, -1 when it is not there.</summary>
		public static int IndexOfSegment(IPolyLine3D polyline, ISegment3D segment)
		{
			return polyline.Segments.IndexOf(segment);
		}

		/// <summary>As GetSegmentAtPosition, for positions given by the caller without a range check.</summary>
		public static ISegment3D GetSegmentAtPositionNoTest(IPolyLine3D polyline, double relativePosition, out double relativePositionOnSegment, out int segmentIndex)
		{
			relativePositionOnSegment = 0;
			segmentIndex = 0;
			return GetSegmentAtPosition(polyline, relativePosition, ref relativePositionOnSegment, ref segmentIndex);
		}

		/// <summary>A new polyline running the other way (new segments on new points).</summary>
		public static IPolyLine3D Reverse(IPolyLine3D polyline)
		{
			var copy = new PolyLine3D(polyline);
			var result = new PolyLine3D();
			for (int i = copy.Count - 1; i >= 0; i--)
			{
				result.Add(Reverse(copy[i]));
			}

			return result;
		}

		/// <summary>A new segment on the same points, running the other way.</summary>
		public static ISegment3D Reverse(ISegment3D segment)
		{
			switch (segment.SegmentType)
			{
				case SegmentType.Line:
					return new LineSegment3D(segment.EndPoint, segment.StartPoint);
				case SegmentType.Circle:
					return new ArcSegment3D(segment.EndPoint, ((IArcSegment3D)segment).IntermedPoint, segment.StartPoint);
				default:
					return new ParabolaSegment3D(segment.EndPoint, ((IArcSegment3D)segment).IntermedPoint, segment.StartPoint);
			}
		}

		/// <summary>
		/// Adds the points along the polyline to the list: the ends of the segments, and on arcs
		/// and parabolas points at most the given angle (degrees) apart. For a closed polyline the
		/// last point, equal to the first, is left out.
		/// </summary>
		public static void ConvertPolylineToPointList(IPolyLine3D polyline, IList<IPoint3D> points, bool closed, double angle)
		{
			if (polyline.Count == 0)
			{
				return;
			}

			points.Add(new Point3D(polyline[0].StartPoint));
			foreach (var segment in polyline.Segments)
			{
				if (segment.SegmentType != SegmentType.Line)
				{
					double sweep = GetArcAngle((IArcSegment3D)segment) * 180 / Math.PI;
					int n = Math.Max(1, (int)Math.Ceiling(sweep / Math.Max(angle, 1e-3)));
					for (int i = 1; i < n; i++)
					{
						points.Add(PointAt(segment, (double)i / n));
					}
				}

				points.Add(new Point3D(segment.EndPoint));
			}

			if (closed && points.Count > 1 && IsEqual(points[0], points[points.Count - 1], Epsilon))
			{
				points.RemoveAt(points.Count - 1);
			}
		}

		/// <summary>A polyline of straight segments through the points; closed adds one back to the first.</summary>
		public static PolyLine3D GetPolylineFromPointList(List<IPoint3D> points, bool closed)
		{
			var result = new PolyLine3D();
			for (int i = 1; i < points.Count; i++)
			{
				result.Add(new LineSegment3D(points[i - 1], points[i]));
			}

			if (closed && points.Count > 2 && !IsEqual(points[0], points[points.Count - 1], Epsilon))
			{
				result.Add(new LineSegment3D(points[points.Count - 1], points[0]));
			}

			return result;
		}

		/// <summary>
		/// A new polyline whose segments are split into equal pieces no longer than the size
		/// (arcs into arcs, parabolas into parabolas).
		/// </summary>
		public static IPolyLine3D GetDividedSegments(IPolyLine3D polyline, double size)
		{
			var result = new PolyLine3D();
			foreach (var segment in polyline.Segments)
			{
				double length = GetLength(segment);
				int n = size > 0 ? Math.Max(1, (int)Math.Ceiling(length / size - 1e-9)) : 1;
				IPoint3D start = new Point3D(segment.StartPoint);
				for (int i = 1; i <= n; i++)
				{
					IPoint3D end = i == n ? new Point3D(segment.EndPoint) : PointAt(segment, (double)i / n);
					if (segment.SegmentType == SegmentType.Line)
					{
						result.Add(new LineSegment3D(start, end));
					}
					else
					{
						var middle = PointAt(segment, (i - 0.5) / n);
						result.Add(segment.SegmentType == SegmentType.Circle ? new ArcSegment3D(start, middle, end) : new ParabolaSegment3D(start, middle, end));
					}

					start = end;
				}
			}

			return result;
		}

		/// <summary>
		/// Splits the segment into equal pieces no longer than the length and adds them to the
		/// polyline (arcs into arcs, parabolas into parabolas). The segment's own points fix the
		/// plane of a curved piece; the normal is that plane's, as GetNormal(segment) gives it.
		/// </summary>
		public static void GetDividedSegments(this ISegment3D segment, Vector3D normal, double length, IPolyLine3D polyline)
		{
			foreach (var piece in GetDividedSegments(new PolyLine3D(new[] { segment }), length).Segments.ToList())
			{
				polyline.Add(piece);
			}
		}

		/// <summary>
		/// Unit normal of the segment's plane: for an arc or a parabola the normal of the plane of
		/// its three points (the arc turns about it by the right-hand rule); for a line (or curved
		/// points on one line) the local Z of GetTransformation at its start, square to the line
		/// and as near to global Z as it can be.
		/// </summary>
		public static Vector3D GetNormal(this ISegment3D segment)
		{
			if (segment.SegmentType != SegmentType.Line && segment is IArcSegment3D arc)
			{
				var n = Subtract(arc.IntermedPoint, arc.StartPoint) * Subtract(arc.EndPoint, arc.StartPoint);
				if (n.Magnitude > Epsilon)
				{
					return n.Normalize;
				}
			}

			var x = TangentAt(segment, 0);
			var y = new Vector3D(0, 0, 1) * x;
			if (y.Magnitude <= 1e-9)
			{
				y = new Vector3D(0, 1, 0);
			}

			return (x * y).Normalize;
		}

		/// <summary>
		/// The relative positions (by length, 0 and 1 included, ascending) that split a parabola
		/// into pieces along each of which its tangent turns by the same angle, no more than
		/// maxAngle (rad); at least minPieces pieces. A straight parabola (no turn) is split into
		/// minPieces pieces of equal length.
		/// </summary>
		public static void GetQuadraticSplineRelativePosition(IArcSegment3D parabola, double maxAngle, ref IList<double> relativePositions, int minPieces)
		{
			if (relativePositions == null)
			{
				relativePositions = new List<double>();
			}

			relativePositions.Clear();
			var t0 = ParabolaTangent(parabola, 0);
			double turn = GetAngle(t0, ParabolaTangent(parabola, 1));
			int pieces = Math.Max(1, minPieces);
			if (maxAngle > 0)
			{
				pieces = Math.Max(pieces, (int)Math.Ceiling(turn / maxAngle - 1e-9));
			}

			var lengths = ParabolaLengths(parabola);
			relativePositions.Add(0.0);
			for (int k = 1; k < pieces; k++)
			{
				double rel;
				if (turn <= 1e-12)
				{
					rel = (double)k / pieces;
				}
				else
				{
					// The tangent of a parabola turns one way only, so the angle from the start
					// tangent grows with the parameter: bisection finds where it reaches k/n of the turn.
					double target = turn * k / pieces, lo = 0, hi = 1;
					for (int it = 0; it < 60; it++)
					{
						double mid = (lo + hi) / 2;
						if (GetAngle(t0, ParabolaTangent(parabola, mid)) < target)
						{
							lo = mid;
						}
						else
						{
							hi = mid;
						}
					}

					rel = ParabolaRelative(lengths, (lo + hi) / 2);
				}

				relativePositions.Add(rel);
			}

			relativePositions.Add(1.0);
		}
	}
}
