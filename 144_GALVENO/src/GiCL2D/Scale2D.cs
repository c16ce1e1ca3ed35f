/*
 * Uniform scaling: both diagonal axis entries equal scale, with zero origin.
 */
namespace GALVENO.GiCL2D
{
    public class Scale2D : Transformation2D
    {
        public Scale2D(double scale)
        {
            this.SetScale(scale);
        }
    }
}
