using System.Windows.Media.Media3D;

namespace GALVENO.Common
{
	public partial class BoundingBox3D
	{
		/// <summary>
		/// Where the point lies: 1 inside the box, 0 on its boundary (within 1e-9), -1 outside.
		/// </summary>
		public int ContainsPoint(Point3D point)
		{
			const double eps = 1e-9;
			if (point.X < Min.X - eps || point.X > Max.X + eps
				|| point.Y < Min.Y - eps || point.Y > Max.Y + eps
				|| point.Z < Min.Z - eps || point.Z > Max.Z + eps)
			{
				return -1;
			}
			if (point.X < Min.X + eps || point.X > Max.X - eps
				|| point.Y < Min.Y + eps || point.Y > Max.Y - eps
				|| point.Z < Min.Z + eps || point.Z > Max.Z - eps)
			{
				return 0;
			}
			return 1;
		}
	}
}
