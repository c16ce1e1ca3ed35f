namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A local coordinate system given by the directions of its three axes; the same at every point.
	/// </summary>
	public class CoordSystemByVector : ICoordSystemByVector
	{
		public CoordSystemByVector()
			: this(new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1))
		{
		}

		public CoordSystemByVector(Vector3D axisX, Vector3D axisY, Vector3D axisZ)
		{
			AxisX = axisX;
			AxisY = axisY;
			AxisZ = axisZ;
		}

		public Vector3D AxisX { get; set; }

		public Vector3D AxisY { get; set; }

		public Vector3D AxisZ { get; set; }

		public IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin)
		{
			return new Matrix44(origin ?? new Point3D(), AxisX, AxisY, AxisZ);
		}

		public IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin, IPoint3D next)
		{
			return GetCoordinateSystemMatrix(origin);
		}
	}
}
