/*
 * Keeps a plane as an origin and a normal, and tests whether a point's offset from the origin is
 * oriented like the normal.
 */
using System.Windows.Media.Media3D;
using GALVENO.Common.WinMediaExtension;

namespace Singletons
{
    internal class OrientedPlane
    {
        Point3D origin;
        Vector3D normal;

        internal OrientedPlane(Point3D origin, Vector3D normal)
        {
            this.origin = origin;
            this.normal = normal;
        }

        internal bool IsSameSide(ref Point3D testedPoint)
        {
            Vector3D testedPointVector3D = testedPoint - origin;
            // Points less than one unit from the origin count as same-side, whatever their
            // direction.
            if (testedPointVector3D.LengthSquared < 1.0d)
                return true;

            return testedPointVector3D.AreSameOriented(ref normal);
        }
    }
}
