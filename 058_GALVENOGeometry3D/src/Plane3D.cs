using System.Diagnostics;
using WM = System.Windows.Media.Media3D;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// An unbounded plane given by a point on it and its normal (WPF 3D point and vector, as the
	/// callers give them through ToMediaPoint and ToMediaVector).
	/// </summary>
	[DebuggerDisplay("Plane {PointOnPlane}; n {NormalVector}")]
	public class Plane3D
	{
		public Plane3D()
		{
			NormalVector = new WM.Vector3D(0, 0, 1);
		}

		public Plane3D(WM.Point3D pointOnPlane, WM.Vector3D normalVector)
		{
			PointOnPlane = pointOnPlane;
			NormalVector = normalVector;
		}

		public WM.Point3D PointOnPlane { get; set; }

		public WM.Vector3D NormalVector { get; set; }

		/// <summary>The same normal as NormalVector.</summary>
		public WM.Vector3D Normal
		{
			get { return NormalVector; }
			set { NormalVector = value; }
		}

		/// <summary>
		/// Distance of the point from the plane, positive on the side the normal points to
		/// (the normal need not be of length 1).
		/// </summary>
		public double GetSignedDistance(WM.Point3D point)
		{
			var n = NormalVector;
			n.Normalize();
			return WM.Vector3D.DotProduct(point - PointOnPlane, n);
		}

		/// <summary>
		/// Intersection of the plane with the line through the point along the direction; null when
		/// they are parallel.
		/// </summary>
		public WM.Point3D? GetIntersection(WM.Point3D point, WM.Vector3D direction)
		{
			double den = WM.Vector3D.DotProduct(NormalVector, direction);
			if (System.Math.Abs(den) < GeomOperation.Epsilon * NormalVector.Length * direction.Length)
			{
				return null;
			}

			double t = WM.Vector3D.DotProduct(PointOnPlane - point, NormalVector) / den;
			return point + t * direction;
		}

		/// <summary>
		/// Intersection of the plane with the line of the segment (not bounded by its end points);
		/// throws when the segment runs parallel to the plane.
		/// </summary>
		public WM.Point3D GetIntersection(ISegment3D segment)
		{
			var line = new StraightLine(segment);
			WM.Point3D? point = GetIntersection(line.Point, line.Direction);
			if (point == null)
			{
				throw new System.InvalidOperationException("The segment is parallel to the plane.");
			}

			return point.Value;
		}

		/// <summary>Projection of the point onto the plane along the normal.</summary>
		public WM.Point3D ProjectPoint(WM.Point3D point)
		{
			var n = NormalVector;
			n.Normalize();
			return point - GetSignedDistance(point) * n;
		}
	}

	/// <summary>
	/// An unbounded straight line through a point along a direction.
	/// </summary>
	[DebuggerDisplay("Line {Point}; d {Direction}")]
	public struct StraightLine
	{
		public StraightLine(WM.Point3D point, WM.Vector3D direction)
		{
			Point = point;
			Direction = direction;
		}

		public StraightLine(ref WM.Point3D point, ref WM.Vector3D direction)
		{
			Point = point;
			Direction = direction;
		}

		/// <summary>The line through two points, directed from the first to the second.</summary>
		public StraightLine(ref WM.Point3D point1, ref WM.Point3D point2)
		{
			Point = point1;
			Direction = point2 - point1;
		}

		/// <summary>The line of a segment, directed from its start to its end.</summary>
		public StraightLine(ISegment3D segment)
		{
			Point = GeomOperation.ToMediaPoint(segment.StartPoint);
			Direction = GeomOperation.ToMediaPoint(segment.EndPoint) - Point;
		}

		public WM.Point3D Point { get; set; }

		public WM.Vector3D Direction { get; set; }

		/// <summary>Distance of the point from the line.</summary>
		public double GetDistance(ref WM.Point3D point)
		{
			var d = Direction;
			d.Normalize();
			return WM.Vector3D.CrossProduct(point - Point, d).Length;
		}

		/// <summary>
		/// Parameter t of the foot of the perpendicular from the point onto the line through
		/// linePoint1 and linePoint2: foot = linePoint1 + t (linePoint2 - linePoint1).
		/// </summary>
		public static double GetParamOnLine(ref WM.Point3D linePoint1, ref WM.Point3D linePoint2, ref WM.Point3D point)
		{
			var d = linePoint2 - linePoint1;
			return WM.Vector3D.DotProduct(point - linePoint1, d) / d.LengthSquared;
		}
	}
}
