using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using WM = System.Windows.Media.Media3D;
using WPoint = System.Windows.Point;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Operations on the 3D geometry: comparisons with tolerance, points and vectors, segments
	/// and polylines (lengths, positions, points on them), coordinate systems and planes.
	/// Angles are in radians. A relative position runs from 0 at the start to 1 at the end and
	/// is measured along the length.
	/// </summary>
	public static partial class GeomOperation
	{
		/// <summary>Default tolerance of the comparisons.</summary>
		public const double Epsilon = 1e-10;

		private const int CurveSteps = 256;

		#region Numbers

		public static bool IsEqual(double a, double b, double tolerance = Epsilon)
		{
			return Math.Abs(a - b) <= tolerance;
		}

		public static bool IsLess(double a, double b, double tolerance = Epsilon)
		{
			return a < b - tolerance;
		}

		public static bool IsGreater(double a, double b, double tolerance = Epsilon)
		{
			return a > b + tolerance;
		}

		public static bool IsLessOrEqual(double a, double b, double tolerance = Epsilon)
		{
			return a <= b + tolerance;
		}

		public static bool IsGreaterOrEqual(double a, double b, double tolerance = Epsilon)
		{
			return a >= b - tolerance;
		}

		#endregion

		#region Points and vectors

		/// <summary>True when each coordinate of the WPF points differs by no more than the tolerance.</summary>
		public static bool IsEqualWithToleranceWM(this WM.Point3D a, WM.Point3D b, double tolerance)
		{
			return IsEqual(a.X, b.X, tolerance) && IsEqual(a.Y, b.Y, tolerance) && IsEqual(a.Z, b.Z, tolerance);
		}

		/// <summary>True when the points are no farther apart than the tolerance.</summary>
		public static bool IsEqual(this IPoint3D a, IPoint3D b, double tolerance = Epsilon)
		{
			return Distance(a, b) <= tolerance;
		}

		/// <summary>
		/// True when every coordinate differs by no more than the tolerance (as Point3D's own).
		/// </summary>
		public static bool IsEqualWithTolerance(this IPoint3D a, IPoint3D b, double tolerance)
		{
			return b != null && Math.Abs(a.X - b.X) <= tolerance && Math.Abs(a.Y - b.Y) <= tolerance && Math.Abs(a.Z - b.Z) <= tolerance;
		}

		/// <summary>True when each component differs by no more than the tolerance.</summary>
		public static bool IsEqual(Vector3D a, Vector3D b, double tolerance = Epsilon)
		{
			return IsEqual(a.DirectionX, b.DirectionX, tolerance) && IsEqual(a.DirectionY, b.DirectionY, tolerance) && IsEqual(a.DirectionZ, b.DirectionZ, tolerance);
		}

		public static double Distance(this IPoint3D a, IPoint3D b)
		{
			double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		/// <summary>A new point: the point moved by the vector.</summary>
		public static IPoint3D Add(this IPoint3D point, Vector3D vector)
		{
			return new Point3D(point.X + vector.DirectionX, point.Y + vector.DirectionY, point.Z + vector.DirectionZ);
		}

		/// <summary>A new point whose coordinates are the sums of the coordinates.</summary>
		public static IPoint3D Add(this IPoint3D a, IPoint3D b)
		{
			return new Point3D(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
		}

		/// <summary>The vector from b to a.</summary>
		public static Vector3D Subtract(this IPoint3D a, IPoint3D b)
		{
			return new Vector3D(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
		}

		/// <summary>A new point at the same place.</summary>
		public static IPoint3D Clone(IPoint3D point)
		{
			return new Point3D(point);
		}

		/// <summary>
		/// A new segment of the same kind (line, arc, parabola) through the same points. With
		/// <paramref name="clonePoints"/> the new segment gets copies of the points; without, it
		/// shares the points of the source.
		/// </summary>
		public static ISegment3D CloneSegment(this ISegment3D segment, bool clonePoints)
		{
			Func<IPoint3D, IPoint3D> point = p => clonePoints && p != null ? Clone(p) : p;
			switch (segment)
			{
				case ParabolaSegment3D parabola:
					return new ParabolaSegment3D(point(parabola.StartPoint), point(parabola.IntermedPoint), point(parabola.EndPoint));
				case IArcSegment3D arc:
					return new ArcSegment3D(point(arc.StartPoint), point(arc.IntermedPoint), point(arc.EndPoint));
				case ILineSegment3D line:
					return new LineSegment3D(point(line.StartPoint), point(line.EndPoint));
				default:
					throw new NotSupportedException("Unknown kind of segment " + segment.GetType().Name);
			}
		}

		/// <summary>The vector from the origin to the point.</summary>
		public static Vector3D ToVector(IPoint3D point)
		{
			return new Vector3D(point.X, point.Y, point.Z);
		}

		/// <summary>Moves the point itself by the vector and returns it.</summary>
		public static IPoint3D Move(this IPoint3D point, Vector3D vector)
		{
			point.X += vector.DirectionX;
			point.Y += vector.DirectionY;
			point.Z += vector.DirectionZ;
			return point;
		}

		/// <summary>Moves the point itself by the distance along the direction and returns it.</summary>
		public static IPoint3D Move(this IPoint3D point, Vector3D direction, double distance)
		{
			return Move(point, direction.Normalize * distance);
		}

		/// <summary>Moves every point of the polyline once by the vector.</summary>
		public static void Move(IPolyLine3D polyline, Vector3D vector)
		{
			foreach (var point in GetDistinctPoints(polyline.Segments))
			{
				Move(point, vector);
			}
		}

		/// <summary>Moves every point of the region's outline and openings once by the vector.</summary>
		public static void Move(IRegion3D region, Vector3D vector)
		{
			foreach (var point in GetDistinctPoints(GetAllSegments(region)))
			{
				Move(point, vector);
			}
		}

		/// <summary>The point a + t (b - a).</summary>
		public static IPoint3D GetLinearPoint(IPoint3D a, IPoint3D b, double t)
		{
			return new Point3D(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y), a.Z + t * (b.Z - a.Z));
		}

		public static double Dot(Vector3D a, Vector3D b)
		{
			return Vector3D.DotProduct(a, b);
		}

		public static double DotProduct(Vector3D a, Vector3D b)
		{
			return Vector3D.DotProduct(a, b);
		}

		public static Vector3D CrossProduct(Vector3D a, Vector3D b)
		{
			return Vector3D.CrossProduct(a, b);
		}

		public static Vector3D VectorProduct(Vector3D a, Vector3D b)
		{
			return Vector3D.CrossProduct(a, b);
		}

		/// <summary>Angle between the vectors, 0 to pi.</summary>
		public static double GetAngle(Vector3D a, Vector3D b)
		{
			double m = a.Magnitude * b.Magnitude;
			if (m == 0)
			{
				return 0;
			}

			// atan2 of |a x b| and a.b stays accurate for nearly parallel vectors.
			return Math.Atan2((a * b).Magnitude, Vector3D.DotProduct(a, b));
		}

		/// <summary>
		/// The vector turned by the angle about the axis (right-hand rule, Rodrigues' formula).
		/// </summary>
		public static Vector3D Rotate(this Vector3D vector, Vector3D axis, double angle)
		{
			var k = axis.Normalize;
			double cos = Math.Cos(angle), sin = Math.Sin(angle);
			return vector * cos + (k * vector) * sin + k * (Vector3D.DotProduct(k, vector) * (1 - cos));
		}

		/// <summary>True when the vectors are parallel or opposite: |a x b| no more than tolerance |a||b|.</summary>
		public static bool IsCollinear(Vector3D a, Vector3D b, double tolerance = Epsilon)
		{
			double m = a.Magnitude * b.Magnitude;
			if (m == 0)
			{
				return true;
			}

			return (a * b).Magnitude <= tolerance * m;
		}

		public static bool IsZeroVector(Vector3D vector, double tolerance = Epsilon)
		{
			return vector.Magnitude <= tolerance;
		}

		public static WM.Point3D ToMediaPoint(this IPoint3D point)
		{
			return new WM.Point3D(point.X, point.Y, point.Z);
		}

		public static WM.Vector3D ToMediaVector(this Vector3D vector)
		{
			return new WM.Vector3D(vector.DirectionX, vector.DirectionY, vector.DirectionZ);
		}

		public static Vector3D ToVector3D(this WM.Vector3D vector)
		{
			return new Vector3D(vector.X, vector.Y, vector.Z);
		}

		public static IPoint3D ToIPoint3D(this WM.Point3D point)
		{
			return new Point3D(point.X, point.Y, point.Z);
		}

		#endregion

		#region Segments

		/// <summary>Length of a line, arc or parabola.</summary>
		public static double GetLength(this ISegment3D segment)
		{
			switch (segment.SegmentType)
			{
				case SegmentType.Line:
					return Distance(segment.StartPoint, segment.EndPoint);
				case SegmentType.Circle:
					{
						var arc = Arc.Of((IArcSegment3D)segment);
						return arc.Radius * arc.Angle;
					}

				default:
					{
						var table = ParabolaLengths((IArcSegment3D)segment);
						return table[CurveSteps];
					}
			}
		}

		/// <summary>Sum of the lengths of the segments.</summary>
		public static double GetLength(this IPolyLine3D polyline)
		{
			double length = 0;
			foreach (var segment in polyline.Segments)
			{
				length += GetLength(segment);
			}

			return length;
		}

		/// <summary>Angle an arc sweeps (0 to 2 pi); for a parabola the angle between its end tangents.</summary>
		public static double GetArcAngle(IArcSegment3D arc)
		{
			if (arc.SegmentType == SegmentType.Parabola)
			{
				return GetAngle(ParabolaTangent(arc, 0), ParabolaTangent(arc, 1));
			}

			return Arc.Of(arc).Angle;
		}

		/// <summary>Radius of an arc; for a parabola the radius of curvature at its middle.</summary>
		public static double GetRadius2(IArcSegment3D arc, double tolerance)
		{
			return GetRadius2(arc, 0.5, tolerance);
		}

		/// <summary>
		/// Radius of curvature at the relative position: constant for an arc. A curvature below
		/// the tolerance gives double.PositiveInfinity.
		/// </summary>
		public static double GetRadius2(IArcSegment3D arc, double relativePosition, double tolerance)
		{
			if (arc.SegmentType != SegmentType.Parabola)
			{
				return Arc.Of(arc).Radius;
			}

			double t = ParabolaParameter(arc, relativePosition);
			var d1 = ParabolaTangent(arc, t);
			var d2 = ParabolaSecondDerivative(arc);
			double m = d1.Magnitude;
			double curvature = (d1 * d2).Magnitude / (m * m * m);
			return curvature <= tolerance ? double.PositiveInfinity : 1 / curvature;
		}

		/// <summary>
		/// The point at the relative position on the segment (a new point). False when the
		/// position is not within 0 and 1.
		/// </summary>
		public static bool GetPointOnSegment(ISegment3D segment, double relativePosition, ref IPoint3D point)
		{
			if (relativePosition < -Epsilon || relativePosition > 1 + Epsilon)
			{
				return false;
			}

			point = PointAt(segment, relativePosition);
			return true;
		}

		/// <summary>Unit tangent at the relative position, in the direction of the segment.</summary>
		public static void GetTangentOnSegment(ISegment3D segment, double relativePosition, ref Vector3D tangent)
		{
			tangent = TangentAt(segment, relativePosition);
		}

		/// <summary>Unit direction of the segment at its start, as a WPF vector.</summary>
		public static WM.Vector3D GetDirection(this ISegment3D segment)
		{
			return ToMediaVector(TangentAt(segment, 0));
		}

		/// <summary>
		/// Whether the point lies on the segment, within the distance tolerance, and where
		/// (relative position). With infiniteLine the segment's unbounded line (a line) or whole
		/// circle (an arc) counts, and the position may be below 0 or above 1; otherwise the
		/// position must be within 0 and 1 up to the relative tolerance.
		/// </summary>
		public static bool IsPointOnSegment(ISegment3D segment, IPoint3D point, ref double relativePosition, double toleranceDistance = 1e-6, double toleranceRelative = 1e-6, bool infiniteLine = false)
		{
			double distance;
			double t = Project(segment, point, out distance);
			if (distance > toleranceDistance)
			{
				return false;
			}

			if (!infiniteLine && (t < -toleranceRelative || t > 1 + toleranceRelative))
			{
				return false;
			}

			if (!infiniteLine)
			{
				t = Math.Min(1, Math.Max(0, t));
			}

			relativePosition = t;
			return true;
		}

		/// <summary>The same as IsPointOnSegment.</summary>
		public static bool GetRelativePosition(ISegment3D segment, IPoint3D point, ref double relativePosition, double toleranceDistance, double toleranceRelative, bool infiniteLine)
		{
			return IsPointOnSegment(segment, point, ref relativePosition, toleranceDistance, toleranceRelative, infiniteLine);
		}

		#endregion

		#region Polylines and regions

		/// <summary>
		/// The segment at the relative position on the polyline, its index and the relative
		/// position on it; null for a polyline with no length.
		/// </summary>
		public static ISegment3D GetSegmentAtPosition(IPolyLine3D polyline, double relativePosition, ref double relativePositionOnSegment, ref int segmentIndex)
		{
			double total = GetLength(polyline);
			if (polyline.Count == 0 || total == 0)
			{
				return null;
			}

			double target = relativePosition * total;
			double start = 0;
			for (int i = 0; i < polyline.Count; i++)
			{
				double length = GetLength(polyline[i]);
				if (target <= start + length || i == polyline.Count - 1)
				{
					segmentIndex = i;
					relativePositionOnSegment = length == 0 ? 0 : (target - start) / length;
					return polyline[i];
				}

				start += length;
			}

			return null;
		}

		/// <summary>The point at the relative position on the polyline (a new point), or null.</summary>
		public static IPoint3D GetPointOnPolyLine(IPolyLine3D polyline, double relativePosition)
		{
			double onSegment = 0;
			int index = 0;
			var segment = GetSegmentAtPosition(polyline, relativePosition, ref onSegment, ref index);
			return segment == null ? null : PointAt(segment, onSegment);
		}

		/// <summary>Unit tangent at the relative position on the polyline.</summary>
		public static void GetTangent(IPolyLine3D polyline, double relativePosition, ref Vector3D tangent)
		{
			double onSegment = 0;
			int index = 0;
			var segment = GetSegmentAtPosition(polyline, relativePosition, ref onSegment, ref index);
			if (segment != null)
			{
				tangent = TangentAt(segment, onSegment);
			}
		}

		/// <summary>
		/// Relative position on the polyline of the point nearest to the given point; false when
		/// that point is farther than the tolerance.
		/// </summary>
		public static bool GetRelativePosition(IPolyLine3D polyline, IPoint3D point, ref double relativePosition, double tolerance = 1e-6)
		{
			double total = GetLength(polyline);
			double start = 0;
			double best = double.MaxValue, bestPosition = 0;
			foreach (var segment in polyline.Segments)
			{
				double length = GetLength(segment);
				double distance;
				double t = Math.Min(1, Math.Max(0, Project(segment, point, out distance)));
				distance = Distance(PointAt(segment, t), point);
				if (distance < best)
				{
					best = distance;
					bestPosition = total == 0 ? 0 : (start + t * length) / total;
				}

				start += length;
			}

			if (best > tolerance)
			{
				return false;
			}

			relativePosition = bestPosition;
			return true;
		}

		/// <summary>
		/// Where the point is against the polyline: OnBorderNode at a joint or an end, OnBorderCurve
		/// on a segment, else Outside. With infiniteLine a point on the line of a segment beyond its
		/// ends counts too (as OnBorderCurve).
		/// </summary>
		public static IntersectionResults IsPointOn(IPolyLine3D polyline, IPoint3D point, double toleranceDistance, double toleranceRelative, bool infiniteLine = false)
		{
			foreach (var segment in polyline.Segments)
			{
				if (Distance(segment.StartPoint, point) <= toleranceDistance || Distance(segment.EndPoint, point) <= toleranceDistance)
				{
					return IntersectionResults.OnBorderNode;
				}
			}

			foreach (var segment in polyline.Segments)
			{
				double t = 0;
				if (IsPointOnSegment(segment, point, ref t, toleranceDistance, toleranceRelative, infiniteLine))
				{
					return IntersectionResults.OnBorderCurve;
				}
			}

			return IntersectionResults.Outside;
		}

		/// <summary>
		/// Where the point is against the region: OnBorderNode or OnBorderCurve on the outline or
		/// an opening's edge, OnInSideOpening inside an opening, Inside, or Outside (also when out
		/// of the region's plane by more than the tolerance).
		/// </summary>
		public static IntersectionResults IsPointOn(IRegion3D region, IPoint3D point, double tolerance)
		{
			var matrix = MatrixRegion(region);
			var local = matrix.TransformToLCS(point);
			if (Math.Abs(local.Z) > tolerance)
			{
				return IntersectionResults.Outside;
			}

			var result = IsPointInRegion(region.Outline, point, tolerance, tolerance, false);
			if (result != IntersectionResults.Inside)
			{
				return result;
			}

			foreach (var opening in region.Openings)
			{
				var inOpening = IsPointInRegion(opening, point, tolerance, tolerance, false);
				if (inOpening == IntersectionResults.Inside)
				{
					return IntersectionResults.OnInSideOpening;
				}

				if (inOpening != IntersectionResults.Outside)
				{
					return inOpening;
				}
			}

			return IntersectionResults.Inside;
		}

		/// <summary>
		/// Where the point is against the closed outline, judged in the outline's plane (the point
		/// is projected onto it): on its edge (OnBorderNode, OnBorderCurve), Inside or Outside.
		/// </summary>
		public static IntersectionResults IsPointInRegion(IPolyLine3D outline, IPoint3D point, double toleranceDistance, double toleranceRelative, bool infiniteLine)
		{
			var matrix = PlaneMatrix(outline);
			var local = matrix.TransformToLCS(point);
			var projected = matrix.TransformToGCS(new Point3D(local.X, local.Y, 0));
			var onEdge = IsPointOn(outline, projected, toleranceDistance, toleranceRelative, infiniteLine);
			if (onEdge != IntersectionResults.Outside)
			{
				return onEdge;
			}

			var polygon = Discretize(outline).Select(p => matrix.TransformToLCS(p)).ToList();
			bool inside = false;
			for (int i = 0, j = polygon.Count - 1; i < polygon.Count; j = i++)
			{
				var a = polygon[i];
				var b = polygon[j];
				if ((a.Y > local.Y) != (b.Y > local.Y) && local.X < (b.X - a.X) * (local.Y - a.Y) / (b.Y - a.Y) + a.X)
				{
					inside = !inside;
				}
			}

			return inside ? IntersectionResults.Inside : IntersectionResults.Outside;
		}

		/// <summary>Adds a straight segment from the end of the last segment to the start of the first unless the polyline is closed.</summary>
		public static void Close(this IPolyLine3D polyline)
		{
			if (polyline.Count > 0 && !polyline.IsClosed)
			{
				polyline.Add(new LineSegment3D(polyline[polyline.Count - 1].EndPoint, polyline[0].StartPoint));
			}
		}

		/// <summary>The segments of the outline followed by those of the openings.</summary>
		public static IEnumerable<ISegment3D> GetAllSegments(IRegion3D region)
		{
			var all = new List<ISegment3D>();
			if (region.Outline != null)
			{
				all.AddRange(region.Outline.Segments);
			}

			foreach (var opening in region.Openings)
			{
				all.AddRange(opening.Segments);
			}

			return all;
		}

		/// <summary>The start of the first segment and the end of every segment.</summary>
		public static IList<IPoint3D> GetPolylinePoints(IPolyLine3D polyline)
		{
			var points = new List<IPoint3D>();
			if (polyline.Count > 0)
			{
				points.Add(polyline[0].StartPoint);
			}

			foreach (var segment in polyline.Segments)
			{
				points.Add(segment.EndPoint);
			}

			return points;
		}

		/// <summary>
		/// Unit normal of the plane of a polyline (Newell's method over its points, arcs included
		/// through their intermediate points); false when the points span no plane.
		/// </summary>
		public static bool GetNormal(IPolyLine3D polyline, ref Vector3D normal)
		{
			var n = NewellSum(polyline);
			if (n.Magnitude <= Epsilon)
			{
				return false;
			}

			normal = n.Normalize;
			return true;
		}

		/// <summary>
		/// Newell's sum over the points of a polyline (arcs through their intermediate points):
		/// twice the area vector of the outline.
		/// </summary>
		private static Vector3D NewellSum(IPolyLine3D polyline)
		{
			var points = Discretize(polyline);
			double nx = 0, ny = 0, nz = 0;
			for (int i = 0; i < points.Count; i++)
			{
				var a = points[i];
				var b = points[(i + 1) % points.Count];
				nx += (a.Y - b.Y) * (a.Z + b.Z);
				ny += (a.Z - b.Z) * (a.X + b.X);
				nz += (a.X - b.X) * (a.Y + b.Y);
			}

			return new Vector3D(nx, ny, nz);
		}

		/// <summary>
		/// The coordinate system of a region: origin at the start of the outline, AxisX along its
		/// first segment, AxisZ the outline's normal (so the outline runs counter-clockwise about
		/// it) and AxisY = AxisZ x AxisX.
		/// </summary>
		public static Matrix44 MatrixRegion(this IRegion3D region)
		{
			return PlaneMatrix(region.Outline);
		}

		/// <summary>The polyline with its points given in the global system (a new polyline).</summary>
		public static IPolyLine3D TransformToGCS(IMatrix44 matrix, IPolyLine3D polyline)
		{
			return MapPoints(polyline, p => matrix.TransformToGCS(p));
		}

		/// <summary>The polyline with its points given in the local system (a new polyline).</summary>
		public static IPolyLine3D TransformToLCS(IMatrix44 matrix, IPolyLine3D polyline)
		{
			return MapPoints(polyline, p => matrix.TransformToLCS(p));
		}

		public static IRegion3D TransformToGCS(IMatrix44 matrix, IRegion3D region)
		{
			return MapRegion(region, p => TransformToGCS(matrix, p));
		}

		public static IRegion3D TransformToLCS(IMatrix44 matrix, IRegion3D region)
		{
			return MapRegion(region, p => TransformToLCS(matrix, p));
		}

		/// <summary>
		/// Local system of a segment at the relative position: origin at that point, AxisX along
		/// the tangent, AxisY horizontal (global Z x AxisX; global Y when AxisX is vertical) and
		/// AxisZ = AxisX x AxisY.
		/// </summary>
		public static IMatrix44 GetTransformation(ISegment3D segment, double relativePosition = 0)
		{
			return AxisMatrix(PointAt(segment, relativePosition), TangentAt(segment, relativePosition));
		}

		/// <summary>Local system with its origin at a and AxisX toward b, as GetTransformation.</summary>
		public static Matrix44 GetLCSMatrix(IPoint3D a, IPoint3D b)
		{
			return AxisMatrix(a, Subtract(b, a));
		}

		/// <summary>Local system with its origin at a, AxisX toward b and AxisY toward c in the plane of the three points.</summary>
		public static Matrix44 GetLCSMatrix(IPoint3D a, IPoint3D b, IPoint3D c)
		{
			return new Matrix44(a, Subtract(b, a), Subtract(c, a));
		}

		#endregion

		#region 2D and 3D

		/// <summary>
		/// The polyline in the XY plane of the local system (local Z dropped). Arcs stay arcs.
		/// </summary>
		public static IPolyLine2D ConvertTo2D(IPolyLine3D polyline, IMatrix44 matrix)
		{
			var result = new PolyLine2D(polyline.Count);
			if (polyline.Count == 0)
			{
				return result;
			}

			result.StartPoint = To2D(matrix, polyline[0].StartPoint);
			foreach (var segment in polyline.Segments)
			{
				if (segment.SegmentType == SegmentType.Line)
				{
					result.Segments.Add(new LineSegment2D(To2D(matrix, segment.EndPoint)));
				}
				else if (segment.SegmentType == SegmentType.Circle)
				{
					result.Segments.Add(new CircularArcSegment2D(To2D(matrix, segment.EndPoint), To2D(matrix, ((IArcSegment3D)segment).IntermedPoint)));
				}
				else
				{
					// A parabola has no 2D kind of its own: it is laid down as short lines.
					for (int i = 1; i <= 16; i++)
					{
						result.Segments.Add(new LineSegment2D(To2D(matrix, PointAt(segment, i / 16.0))));
					}
				}
			}

			return result;
		}

		/// <summary>The region in the XY plane of the local system.</summary>
		public static IRegion2D ConvertTo2D(IRegion3D region, IMatrix44 matrix)
		{
			var result = new Region2D(ConvertTo2D(region.Outline, matrix));
			foreach (var opening in region.Openings)
			{
				result.Openings.Add(ConvertTo2D(opening, matrix));
			}

			return result;
		}

		/// <summary>The region in its own coordinate system (MatrixRegion).</summary>
		public static IRegion2D ConvertTo2D(IRegion3D region)
		{
			return ConvertTo2D(region, MatrixRegion(region));
		}

		/// <summary>The 2D polyline laid in the global XY plane (Z = 0).</summary>
		public static IPolyLine3D ConvertTo3D(IPolyLine2D polyline)
		{
			var result = new PolyLine3D();
			IPoint3D start = new Point3D(polyline.StartPoint.X, polyline.StartPoint.Y, 0);
			foreach (var segment in polyline.Segments)
			{
				IPoint3D end = new Point3D(segment.EndPoint.X, segment.EndPoint.Y, 0);
				var arc = segment as CircularArcSegment2D;
				if (arc != null)
				{
					result.Add(new ArcSegment3D(start, new Point3D(arc.Point.X, arc.Point.Y, 0), end));
				}
				else
				{
					result.Add(new LineSegment3D(start, end));
				}

				start = end;
			}

			return result;
		}

		/// <summary>The 2D region laid in the global XY plane (Z = 0).</summary>
		public static IRegion3D ConvertTo3D(IRegion2D region)
		{
			var result = new Region3D(ConvertTo3D(region.Outline));
			foreach (var opening in region.Openings)
			{
				result.AddOpening(ConvertTo3D(opening));
			}

			return result;
		}

		#endregion

		#region Planes

		/// <summary>Signed distance of the point from the plane (positive on the normal's side).</summary>
		public static double GetSignedDistance(Plane3D plane, IPoint3D point)
		{
			return plane.GetSignedDistance(ToMediaPoint(point));
		}

		public static double GetSignedDistance(Plane3D plane, ref WM.Point3D point)
		{
			return plane.GetSignedDistance(point);
		}

		/// <summary>Intersection of the plane with the line through the point along the direction.</summary>
		/// <exception cref="InvalidOperationException">The line is parallel to the plane.</exception>
		public static WM.Point3D Intersect(Plane3D plane, WM.Point3D point, WM.Vector3D direction)
		{
			var result = plane.GetIntersection(point, direction);
			if (result == null)
			{
				throw new InvalidOperationException("The line is parallel to the plane.");
			}

			return result.Value;
		}

		public static WM.Point3D Intersect(Plane3D plane, ref StraightLine line)
		{
			return Intersect(plane, line.Point, line.Direction);
		}

		/// <summary>Projection of the point onto the plane along the direction.</summary>
		public static WM.Point3D ProjectPoint(Plane3D plane, WM.Point3D point, WM.Vector3D direction)
		{
			return Intersect(plane, point, direction);
		}

		#endregion

		#region Helpers

		/// <summary>A copy of the segment on new points; a point met before is taken from the map.</summary>
		internal static ISegment3D CopySegment(ISegment3D segment, IDictionary<IPoint3D, IPoint3D> points)
		{
			Func<IPoint3D, IPoint3D> copy = p =>
			{
				IPoint3D c;
				if (!points.TryGetValue(p, out c))
				{
					c = new Point3D(p);
					points[p] = c;
				}

				return c;
			};

			switch (segment.SegmentType)
			{
				case SegmentType.Line:
					return new LineSegment3D(copy(segment.StartPoint), copy(segment.EndPoint));
				case SegmentType.Circle:
					return new ArcSegment3D(copy(segment.StartPoint), copy(((IArcSegment3D)segment).IntermedPoint), copy(segment.EndPoint));
				default:
					return new ParabolaSegment3D(copy(segment.StartPoint), copy(((IArcSegment3D)segment).IntermedPoint), copy(segment.EndPoint));
			}
		}

		private static IPolyLine3D MapPoints(IPolyLine3D polyline, Func<IPoint3D, IPoint3D> map)
		{
			var points = new Dictionary<IPoint3D, IPoint3D>();
			foreach (var p in GetDistinctPoints(polyline.Segments))
			{
				points[p] = map(p);
			}

			var result = new PolyLine3D();
			foreach (var segment in polyline.Segments)
			{
				result.Add(CopySegment(segment, points));
			}

			return result;
		}

		private static IRegion3D MapRegion(IRegion3D region, Func<IPolyLine3D, IPolyLine3D> map)
		{
			var result = new Region3D(map(region.Outline));
			foreach (var opening in region.Openings)
			{
				result.AddOpening(map(opening));
			}

			return result;
		}

		private static IEnumerable<IPoint3D> GetDistinctPoints(IEnumerable<ISegment3D> segments)
		{
			var seen = new HashSet<IPoint3D>();
			foreach (var segment in segments)
			{
				var arc = segment as IArcSegment3D;
				var points = arc == null ? new[] { segment.StartPoint, segment.EndPoint } : new[] { segment.StartPoint, arc.IntermedPoint, segment.EndPoint };
				foreach (var p in points)
				{
					if (seen.Add(p))
					{
						yield return p;
					}
				}
			}
		}

		private static WPoint To2D(IMatrix44 matrix, IPoint3D point)
		{
			var local = matrix.TransformToLCS(point);
			return new WPoint(local.X, local.Y);
		}

		/// <summary>Points along the polyline: segment starts, and 16 steps along curves.</summary>
		private static List<IPoint3D> Discretize(IPolyLine3D polyline)
		{
			var points = new List<IPoint3D>();
			foreach (var segment in polyline.Segments)
			{
				points.Add(segment.StartPoint);
				if (segment.SegmentType != SegmentType.Line)
				{
					for (int i = 1; i < 16; i++)
					{
						points.Add(PointAt(segment, i / 16.0));
					}
				}
			}

			if (!polyline.IsClosed && polyline.Count > 0)
			{
				points.Add(polyline[polyline.Count - 1].EndPoint);
			}

			return points;
		}

		private static Matrix44 PlaneMatrix(IPolyLine3D outline)
		{
			var normal = new Vector3D(0, 0, 1);
			GetNormal(outline, ref normal);
			var origin = outline[0].StartPoint;
			var axisX = TangentAt(outline[0], 0);
			var axisY = normal * axisX;
			return new Matrix44(origin, axisX, axisY, normal);
		}

		private static Matrix44 AxisMatrix(IPoint3D origin, Vector3D axisX)
		{
			var x = axisX.Normalize;
			var y = new Vector3D(0, 0, 1) * x;
			if (y.Magnitude <= 1e-9)
			{
				y = new Vector3D(0, 1, 0);
			}

			return new Matrix44(origin, x, y);
		}

		private static IPoint3D PointAt(ISegment3D segment, double relativePosition)
		{
			switch (segment.SegmentType)
			{
				case SegmentType.Line:
					return GetLinearPoint(segment.StartPoint, segment.EndPoint, relativePosition);
				case SegmentType.Circle:
					return Arc.Of((IArcSegment3D)segment).PointAt(relativePosition);
				default:
					return ParabolaPoint((IArcSegment3D)segment, ParabolaParameter((IArcSegment3D)segment, relativePosition));
			}
		}

		private static Vector3D TangentAt(ISegment3D segment, double relativePosition)
		{
			switch (segment.SegmentType)
			{
				case SegmentType.Line:
					return Subtract(segment.EndPoint, segment.StartPoint).Normalize;
				case SegmentType.Circle:
					return Arc.Of((IArcSegment3D)segment).TangentAt(relativePosition);
				default:
					return ParabolaTangent((IArcSegment3D)segment, ParabolaParameter((IArcSegment3D)segment, relativePosition)).Normalize;
			}
		}

		/// <summary>
		/// Relative position of the point's nearest place on the segment's line or circle (or on
		/// the parabola, clamped to it), and its distance.
		/// </summary>
		private static double Project(ISegment3D segment, IPoint3D point, out double distance)
		{
			switch (segment.SegmentType)
			{
				case SegmentType.Line:
					{
						var d = Subtract(segment.EndPoint, segment.StartPoint);
						double l2 = d.MagnitudeSquared;
						double t = l2 == 0 ? 0 : Vector3D.DotProduct(Subtract(point, segment.StartPoint), d) / l2;
						distance = Distance(GetLinearPoint(segment.StartPoint, segment.EndPoint, t), point);
						return t;
					}

				case SegmentType.Circle:
					return Arc.Of((IArcSegment3D)segment).Project(point, out distance);
				default:
					{
						var parabola = (IArcSegment3D)segment;
						var lengths = ParabolaLengths(parabola);
						double bestT = 0, best = double.MaxValue;
						for (int i = 0; i <= CurveSteps; i++)
						{
							double dist = Distance(ParabolaPoint(parabola, (double)i / CurveSteps), point);
							if (dist < best)
							{
								best = dist;
								bestT = (double)i / CurveSteps;
							}
						}

						// Refine by golden-section search within one step either side.
						double lo = Math.Max(0, bestT - 1.0 / CurveSteps), hi = Math.Min(1, bestT + 1.0 / CurveSteps);
						for (int k = 0; k < 60; k++)
						{
							double m1 = lo + (hi - lo) * 0.382, m2 = lo + (hi - lo) * 0.618;
							if (Distance(ParabolaPoint(parabola, m1), point) < Distance(ParabolaPoint(parabola, m2), point))
							{
								hi = m2;
							}
							else
							{
								lo = m1;
							}
						}

						double tp = (lo + hi) / 2;
						distance = Distance(ParabolaPoint(parabola, tp), point);
						return ParabolaRelative(lengths, tp);
					}
			}
		}

		private static IPoint3D ParabolaPoint(IArcSegment3D p, double t)
		{
			double a = (1 - t) * (1 - 2 * t), b = 4 * t * (1 - t), c = t * (2 * t - 1);
			IPoint3D s = p.StartPoint, m = p.IntermedPoint, e = p.EndPoint;
			return new Point3D(a * s.X + b * m.X + c * e.X, a * s.Y + b * m.Y + c * e.Y, a * s.Z + b * m.Z + c * e.Z);
		}

		private static Vector3D ParabolaTangent(IArcSegment3D p, double t)
		{
			double a = 4 * t - 3, b = 4 - 8 * t, c = 4 * t - 1;
			IPoint3D s = p.StartPoint, m = p.IntermedPoint, e = p.EndPoint;
			return new Vector3D(a * s.X + b * m.X + c * e.X, a * s.Y + b * m.Y + c * e.Y, a * s.Z + b * m.Z + c * e.Z);
		}

		private static Vector3D ParabolaSecondDerivative(IArcSegment3D p)
		{
			IPoint3D s = p.StartPoint, m = p.IntermedPoint, e = p.EndPoint;
			return new Vector3D(4 * (s.X - 2 * m.X + e.X), 4 * (s.Y - 2 * m.Y + e.Y), 4 * (s.Z - 2 * m.Z + e.Z));
		}

		/// <summary>Cumulative length at parameter i / CurveSteps (Simpson's rule on each step).</summary>
		private static double[] ParabolaLengths(IArcSegment3D p)
		{
			var lengths = new double[CurveSteps + 1];
			double h = 1.0 / CurveSteps;
			for (int i = 1; i <= CurveSteps; i++)
			{
				double t0 = (i - 1) * h;
				lengths[i] = lengths[i - 1] + h / 6 * (ParabolaTangent(p, t0).Magnitude + 4 * ParabolaTangent(p, t0 + h / 2).Magnitude + ParabolaTangent(p, t0 + h).Magnitude);
			}

			return lengths;
		}

		private static double ParabolaParameter(IArcSegment3D p, double relativePosition)
		{
			var lengths = ParabolaLengths(p);
			double total = lengths[CurveSteps];
			if (total == 0)
			{
				return relativePosition;
			}

			double target = relativePosition * total;
			if (target <= 0)
			{
				return target / total;
			}

			for (int i = 1; i <= CurveSteps; i++)
			{
				if (lengths[i] >= target)
				{
					double f = (target - lengths[i - 1]) / (lengths[i] - lengths[i - 1]);
					return (i - 1 + f) / CurveSteps;
				}
			}

			return 1 + (target - total) / total;
		}

		private static double ParabolaRelative(double[] lengths, double t)
		{
			double total = lengths[CurveSteps];
			if (total == 0)
			{
				return t;
			}

			double x = t * CurveSteps;
			int i = Math.Min(CurveSteps - 1, Math.Max(0, (int)Math.Floor(x)));
			double l = lengths[i] + (x - i) * (lengths[i + 1] - lengths[i]);
			return l / total;
		}

		/// <summary>
		/// The circle of an arc through its three points: centre, radius, the unit normal about
		/// which the arc turns (right-hand rule), and the swept angle.
		/// </summary>
		private sealed class Arc
		{
			public IPoint3D Centre;
			public double Radius;
			public Vector3D Normal;
			public Vector3D StartRadius;
			public double Angle;

			public static Arc Of(IArcSegment3D segment)
			{
				var a = segment.StartPoint;
				var ab = Subtract(segment.IntermedPoint, a);
				var ac = Subtract(segment.EndPoint, a);
				var n = ab * ac;
				double n2 = n.MagnitudeSquared;
				if (n2 == 0)
				{
					throw new InvalidOperationException("The three points of the arc lie on one line.");
				}

				// Centre = a + ((|ab|^2 ac - |ac|^2 ab) x n) / (2 |n|^2) ... written with the
				// standard circumcentre formula.
				var toCentre = ((n * ab) * ac.MagnitudeSquared + (ac * n) * ab.MagnitudeSquared) * (1 / (2 * n2));
				var centre = Add(a, toCentre);
				var arc = new Arc { Centre = centre, Radius = toCentre.Magnitude, Normal = n.Normalize, StartRadius = Subtract(a, centre) };
				arc.Angle = arc.AngleTo(segment.EndPoint);
				if (arc.Angle == 0)
				{
					arc.Angle = 2 * Math.PI;
				}

				return arc;
			}

			/// <summary>Angle from the start about the normal to the point, 0 to 2 pi.</summary>
			public double AngleTo(IPoint3D point)
			{
				var r = Subtract(point, Centre);
				double angle = Math.Atan2(Vector3D.DotProduct(StartRadius * r, Normal), Vector3D.DotProduct(StartRadius, r));
				return angle < 0 ? angle + 2 * Math.PI : angle;
			}

			public IPoint3D PointAt(double relativePosition)
			{
				return Add(Centre, Rotate(StartRadius, Normal, relativePosition * Angle));
			}

			public Vector3D TangentAt(double relativePosition)
			{
				return (Normal * Rotate(StartRadius, Normal, relativePosition * Angle)).Normalize;
			}

			public double Project(IPoint3D point, out double distance)
			{
				var r = Subtract(point, Centre);
				double h = Vector3D.DotProduct(r, Normal);
				var inPlane = r - Normal * h;
				double radial = inPlane.Magnitude - Radius;
				distance = Math.Sqrt(radial * radial + h * h);
				double angle = inPlane.Magnitude == 0 ? 0 : AngleTo(Add(Centre, inPlane));

				// Beyond the end, a place nearer the start (going the other way round) gives a
				// negative position.
				if (angle > Angle && angle - Angle > (2 * Math.PI - angle))
				{
					angle -= 2 * Math.PI;
				}

				return angle / Angle;
			}
		}

		#endregion
	}
}
