using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;
using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Virtual surface of the bounding box of the circumscribed box to the assembly
    /// </summary>
    public interface IVirtualSurface
    {
        /// <summary>
        /// All associated plates with the surface
        /// </summary>
        IPlate[] AssociatedPlates { get; }

        /// <summary>
        /// Defines the virtual surface outside from the beam object
        /// </summary>
        Point3D PointOnPlane { get; set; }

        /// <summary>
        /// Normal vector of the virtual surface (oriented outside)
        /// </summary>
        Vector3D NormalVector { get; }

        /// <summary>
        /// Plane through PointOnPlane with NormalVector as its normal.
        /// </summary>
        Plane3D GetPlane();
    }
}
