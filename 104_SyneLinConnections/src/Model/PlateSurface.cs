using GALVENO.Geometry3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// A plane of a plate (its centre plane or one of its faces) that knows the plate it lies on.
	/// </summary>
	public partial class PlateSurface : Plane3D
	{
		public PlateSurface(IPlate parent, Point3D pointOnPlane, Vector3D normalVector) : base(pointOnPlane, normalVector)
		{
			Parent = parent;
		}

		/// <summary>
		/// The plate this surface belongs to.
		/// </summary>
		public IPlate Parent { get; }
	}
}
