namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A local coordinate system given by a point that, with the item's axis (local X), spans the
	/// local XZ plane: local Z points from the axis towards the point.
	/// </summary>
	public class CoordSystemByPoint : ICoordSystem
	{
		public CoordSystemByPoint()
		{
		}

		public CoordSystemByPoint(Point3D point)
		{
			Point = point;
		}

		/// <summary>
		/// The point and the local plane it names: with Plane.XY local Y points from the axis
		/// towards the point, with the other planes local Z does.
		/// </summary>
		public CoordSystemByPoint(Point3D point, Plane plane)
		{
			Point = point;
			Plane = plane;
		}

		public Point3D Point { get; set; }

		public Plane Plane { get; set; } = Plane.ZX;

		public IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin, IPoint3D next)
		{
			Vector3D axisX = next.Subtract(origin).Normalize;
			Vector3D toPoint = Point.Subtract(origin);
			Vector3D toward = (toPoint - axisX * Vector3D.DotProduct(toPoint, axisX)).Normalize;
			if (Plane == Plane.XY)
			{
				return new Matrix44(origin, axisX, toward, axisX * toward);
			}
			return new Matrix44(origin, axisX, toward * axisX, toward);
		}
	}
}
