/*
 * Pure translation with identity axes; the origin is either the given vector or a direction scaled
 * to the given length through GetVector.
 */
using System.Windows;

namespace GALVENO.GiCL2D
{
    public class Translation2D : Transformation2D
    {
        public Translation2D(Vector vek)
        {
            this.SetUnit();
            this.SetOrigin(vek.X, vek.Y);
        }

        public Translation2D(Direction d, double length)
        {
            this.SetUnit();
            Vector vector = d.GetVector(length);
            this.SetOrigin(vector.X, vector.Y);
        }
    }
}
