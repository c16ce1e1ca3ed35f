namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Intersections of a plane (given by its normal and a point) with lines.
	/// </summary>
	public static class PlaneIntersectionOperation
	{
		/// <summary>
		/// Intersects the line segment p1-p2 with the plane through p0 with normal n. On a hit,
		/// intersection gets the point and t its relative position on the segment (0 at p1, 1 at
		/// p2): Inside when t lies on the segment (within the tolerance), Outside when only the
		/// extended line meets the plane. Parallel and InPlane leave the ref arguments untouched.
		/// </summary>
		public static PlaneIntersectionResult GetPlaneIntersection(IPoint3D p1, IPoint3D p2, Vector3D n, IPoint3D p0, ref IPoint3D intersection, ref double t, double tolerance)
		{
			Vector3D direction = GeomOperation.Subtract(p2, p1);
			double denominator = GeomOperation.DotProduct(n, direction);
			double distance = GeomOperation.DotProduct(n, GeomOperation.Subtract(p0, p1));
			double scale = n.Magnitude * direction.Magnitude;
			if (System.Math.Abs(denominator) <= tolerance * scale)
			{
				return System.Math.Abs(distance) <= tolerance * n.Magnitude ? PlaneIntersectionResult.InPlane : PlaneIntersectionResult.Parallel;
			}

			t = distance / denominator;
			intersection = new Point3D(p1.X + (t * direction.DirectionX), p1.Y + (t * direction.DirectionY), p1.Z + (t * direction.DirectionZ));
			double lengthTolerance = direction.Magnitude > 0 ? tolerance / direction.Magnitude : tolerance;
			return (t >= -lengthTolerance && t <= 1 + lengthTolerance) ? PlaneIntersectionResult.Inside : PlaneIntersectionResult.Outside;
		}
	}
}
