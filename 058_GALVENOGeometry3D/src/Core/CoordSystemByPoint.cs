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

		public Point3D Point { get; set; }

		public IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin, IPoint3D next)
		{
			Vector3D axisX = next.Subtract(origin).Normalize;
			Vector3D toPoint = Point.Subtract(origin);
			Vector3D axisZ = (toPoint - axisX * Vector3D.DotProduct(toPoint, axisX)).Normalize;
			return new Matrix44(origin, axisX, axisZ * axisX, axisZ);
		}
	}
}
