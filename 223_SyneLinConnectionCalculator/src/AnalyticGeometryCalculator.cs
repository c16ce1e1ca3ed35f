using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>
	/// Analytic geometry of the connection checks: vectors of segments and points, angles,
	/// distances, and points and segments flattened into a plane.
	/// </summary>
	public static class AnalyticGeometryCalculator
	{
		/// <summary>
		/// The vector from the start point to the end point of the segment (its chord).
		/// </summary>
		public static Vector3D GetVectorFromSegment(this ISegment3D segment)
		{
			return GetVectorFromPoints(segment.StartPoint, segment.EndPoint);
		}

		/// <summary>
		/// The vector from the first point to the second.
		/// </summary>
		public static Vector3D GetVectorFromPoints(this IPoint3D from, IPoint3D to)
		{
			return new Vector3D(to.X - from.X, to.Y - from.Y, to.Z - from.Z);
		}

		/// <summary>
		/// The angle between two vectors, 0 to pi (in radians, or 0 to 180 in degrees).
		/// </summary>
		public static double GetAngleBetweenVectors(Vector3D a, Vector3D b, bool inDegrees)
		{
			double cos = Vector3D.DotProduct(a, b) / (a.Magnitude * b.Magnitude);
			double angle = Math.Acos(Math.Max(-1, Math.Min(1, cos)));
			return inDegrees ? angle * 180 / Math.PI : angle;
		}

		/// <summary>
		/// The angle (radians, -pi to pi) by which the reference vector turns into the vector about
		/// the Z axis of the coordinate system, positive counter-clockwise; both are taken in the
		/// XY plane of the system.
		/// </summary>
		public static double GetSignedAngleBetweenVectors(Vector3D reference, Vector3D vector, IMatrix44 lcs)
		{
			var r = lcs.TransformToLCS(reference);
			var v = lcs.TransformToLCS(vector);
			return Math.Atan2(r.DirectionX * v.DirectionY - r.DirectionY * v.DirectionX, r.DirectionX * v.DirectionX + r.DirectionY * v.DirectionY);
		}

		public static double Point2PointDistanceIn3D(IPoint3D a, IPoint3D b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y, dz = b.Z - a.Z;
			return Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		/// <summary>
		/// The distance of the points in the XY plane (their Z left out).
		/// </summary>
		public static double Point2PointDistanceIn2D(IPoint3D a, IPoint3D b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>
		/// The distance of the point from the line through a and b; true when the foot of the
		/// perpendicular lies between a and b (the ends included).
		/// </summary>
		public static bool Point2LineProjectionDistanceIn3D(IPoint3D point, IPoint3D a, IPoint3D b, out double distance)
		{
			var ab = GetVectorFromPoints(a, b);
			var ap = GetVectorFromPoints(a, point);
			double l2 = ab.MagnitudeSquared;
			if (l2 == 0)
			{
				distance = ap.Magnitude;
				return false;
			}

			double t = Vector3D.DotProduct(ap, ab) / l2;
			distance = (ap - ab * t).Magnitude;
			return t >= -GeomOperation.Epsilon && t <= 1 + GeomOperation.Epsilon;
		}

		/// <summary>
		/// The distance of the point from each segment (its nearest point on the segment's chord).
		/// </summary>
		public static IDictionary<ISegment3D, double> Point2SegmentsDistances(IPoint3D point, IList<ISegment3D> segments)
		{
			var distances = new Dictionary<ISegment3D, double>();
			foreach (var segment in segments)
			{
				var ab = GetVectorFromSegment(segment);
				var ap = GetVectorFromPoints(segment.StartPoint, point);
				double l2 = ab.MagnitudeSquared;
				double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, Vector3D.DotProduct(ap, ab) / l2));
				distances[segment] = (ap - ab * t).Magnitude;
			}

			return distances;
		}

		/// <summary>
		/// The point moved along the normal into the plane through the origin of the coordinate
		/// system.
		/// </summary>
		public static IPoint3D FlattenPointToPlane(IPoint3D point, Vector3D normal, IMatrix44 lcs)
		{
			var n = normal.Normalize;
			double d = Vector3D.DotProduct(GetVectorFromPoints(lcs.Origin, point), n);
			return new Point3D(point.X - n.DirectionX * d, point.Y - n.DirectionY * d, point.Z - n.DirectionZ * d);
		}

		/// <summary>
		/// The points with their Z set to 0 (new points).
		/// </summary>
		public static IList<IPoint3D> FlattenVertices(IList<IPoint3D> vertices)
		{
			return vertices.Select(v => (IPoint3D)new Point3D(v.X, v.Y, 0)).ToList();
		}

		/// <summary>
		/// Straight segments between the end points of the segments with their Z set to 0 (new
		/// segments, in the same order).
		/// </summary>
		public static IList<ISegment3D> FlattenSegments(this IList<ISegment3D> segments)
		{
			return segments.Select(s => (ISegment3D)new LineSegment3D(new Point3D(s.StartPoint.X, s.StartPoint.Y, 0), new Point3D(s.EndPoint.X, s.EndPoint.Y, 0))).ToList();
		}

		/// <summary>
		/// A point of a plane as a 3D point (Z = 0).
		/// </summary>
		public static IPoint3D ConvertPointToIPoint3D(Point point)
		{
			return new Point3D(point.X, point.Y, 0);
		}

		/// <summary>
		/// The point turned about the origin by the angle (radians, counter-clockwise), in the XY plane.
		/// </summary>
		public static Point TransformPoint(IPoint3D point, double angle)
		{
			double cos = Math.Cos(angle), sin = Math.Sin(angle);
			return new Point(point.X * cos - point.Y * sin, point.X * sin + point.Y * cos);
		}
	}
}
