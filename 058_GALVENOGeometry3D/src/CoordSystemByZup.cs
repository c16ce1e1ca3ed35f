namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A local coordinate system whose local X runs from the origin towards the next point and
	/// whose local Z points up, as near to global Z as it can: local Y = global Z x local X (global
	/// Y when local X is vertical), local Z = local X x local Y.
	/// </summary>
	public class CoordSystemByZup : ICoordSystem
	{
		public IMatrix44 GetCoordinateSystemMatrix(IPoint3D origin, IPoint3D next)
		{
			return GeomOperation.GetLCSMatrix(origin, next);
		}
	}
}
