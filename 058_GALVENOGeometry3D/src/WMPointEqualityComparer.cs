/*
 * Compares WPF 3D points coordinate by coordinate within an adjustable tolerance, which defaults
 * to 1e-10.
 */
namespace GALVENO.Geometry3D
{
    using System.Collections.Generic;
    using WM = System.Windows.Media.Media3D;

    public class WMPointEqualityComparer : IEqualityComparer<WM.Point3D>
    {
        double tolerance = 1E-10;
        public double Tolerance
        {
            get { return tolerance; }
            set { tolerance = value; }
        }

        public bool Equals(WM.Point3D point1, WM.Point3D point2)
        {
            return (System.Math.Abs(point1.X - point2.X) <= tolerance && System.Math.Abs(point1.Y - point2.Y) <= tolerance && System.Math.Abs(point1.Z - point2.Z) <= tolerance);
        }

        public int GetHashCode(WM.Point3D point)
        {
            // A constant hash puts every point in the same bucket, so hashed collections fall back
            // to Equals for each pair.
            return 0; //use Equals instead
        }
    }
}
