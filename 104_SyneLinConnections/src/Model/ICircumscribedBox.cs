using GALVENO.Geometry3D;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;


namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Circumscribed box on the parts of the assembly
    /// </summary>
	public interface ICircumscribedBox
    {
        /// <summary>
        /// Top -Z box's surface
        /// </summary>
		IVirtualSurface TopSurface { get; }

        /// <summary>
        /// Botton +Z box's surface
        /// </summary>
        IVirtualSurface BottomSurface { get; }

        /// <summary>
        /// Left -X +Y box's surface
        /// </summary>
        IVirtualSurface LeftSurface { get; }

        /// <summary>
        /// Right +X -Y box's surface
        /// </summary>
        IVirtualSurface RightSurface { get; }

        /// <summary>
        /// Front -X +X box's surface
        /// </summary>
        IVirtualSurface FrontSurface { get; }

        /// <summary>
        /// Back +x -X box's surface
        /// </summary>
        IVirtualSurface BackSurface { get; }

        /// <summary>
        /// Width of the box in Y direction
        /// </summary>
        double Width { get; }

        /// <summary>
        /// Heigh of the box in Z direction
        /// </summary>
        double Height { get; }

        /// <summary>
        /// Length of the box in X direction
        /// </summary>
        double Length { get; }

        /// <summary>
        /// Minimum value of the x, y and z in local coordinate system
        /// </summary>
        IPoint3D MinimumValue { get; }

        /// <summary>
        /// Maximum value of the x, y and z in local coordinate system
        /// </summary>
        IPoint3D MaximumValue { get; }

        /// <summary>
        /// Intersection with the box. One of the points is inside box
        /// </summary>
        /// <param name="point">The first point of the ray</param>
        /// <param name="direction">Direction of the ray</param>
        /// <returns></returns>
        IVirtualSurface[] GetIntersectedSurfaces(Point3D point, Vector3D direction);

        /// <summary>
        /// Intersection with the box. One of the points is inside box
        /// </summary>
        /// <param name="ray">The ray</param>
        /// <returns></returns>
        IVirtualSurface[] GetIntersectedSurfaces(StraightLine ray);

        /// <summary>
        /// The translate the surface in defined vector
        /// </summary>
        /// <param name="vect">Translation vector</param>
        void Translate(Vector3D vect);
    }
}
