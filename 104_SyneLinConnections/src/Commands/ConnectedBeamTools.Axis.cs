using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Commands
{
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// The member's axis: the line through the origin of its local system along its local x.
		/// </summary>
		public static StraightLine GetAxis(this IConnectedBeam beam)
		{
			IMatrix44 lcs = beam.LCS;
			return new StraightLine(lcs.Origin.ToMediaPoint(), GeomOperation.ToMediaVector(lcs.AxisX));
		}

		/// <summary>
		/// The cross product a × b.
		/// </summary>
		public static System.Windows.Media.Media3D.Vector3D Cross(this System.Windows.Media.Media3D.Vector3D a, System.Windows.Media.Media3D.Vector3D b)
		{
			return System.Windows.Media.Media3D.Vector3D.CrossProduct(a, b);
		}
	}
}
