namespace GALVENO.Geometry3D
{
	/// <summary>
	/// The geometry of one reinforcement bar: its polyline, the polyline it was made from (bars
	/// made from the same one share one mesh) and the coordinate system that places it.
	/// </summary>
	public interface IRebarGeometry
	{
		IPolyLine3D Geometry { get; }

		IPolyLine3D GeometryOriginal { get; }

		IMatrix44 CoordinateSystem { get; }
	}
}
