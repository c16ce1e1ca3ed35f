/*
 * Stores a 3D line segment as two endpoints; Reverse swaps them in place.
 */
using WM = System.Windows.Media.Media3D;

namespace GALVENO.Geometry3D
{
    using System.Diagnostics;

    [DebuggerDisplay("{P1}; {P2}")]
    public struct Line3D
    {
        public WM.Point3D P1, P2;

        public Line3D(WM.Point3D p1, WM.Point3D p2)
        {
            this.P1 = p1;
            this.P2 = p2;
        }

        /// <summary>
        /// Because Line3D is a struct, this changes only the copy it is called on.
        /// </summary>
        public void Reverse()
        {
            var tmp = P1;
            P1 = P2;
            P2 = tmp;
        }
    }
}
