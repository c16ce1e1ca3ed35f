using WM = System.Windows.Media.Media3D;

namespace GALVENO.Geometry3D
{
	public static partial class GeomOperation
	{
		/// <summary>
		/// The foot of the perpendicular from the point onto the line (the line's point when its
		/// direction is zero).
		/// </summary>
		public static WM.Point3D ProjectToLine(WM.Point3D point, ref StraightLine line)
		{
			WM.Vector3D direction = line.Direction;
			double lengthSquared = direction.LengthSquared;
			if (lengthSquared == 0d)
			{
				return line.Point;
			}
			double t = WM.Vector3D.DotProduct(point - line.Point, direction) / lengthSquared;
			return line.Point + t * direction;
		}
	}
}
