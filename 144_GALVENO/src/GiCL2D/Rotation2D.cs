/*
 * Builds a rotation frame. Row 0 holds the local X axis (cos, sin) of an angle in radians, row 1
 * holds the Y axis 90° further on, and the origin is zero.
 */
using System;

namespace GALVENO.GiCL2D
{
    public class Rotation2D : Transformation2D
    {
        public Rotation2D(double angle)
        {
            this.SetUnit();
            this.myMat[0, 0] = Math.Cos(angle);
            this.myMat[0, 1] = Math.Sin(angle);
            this.myMat[1, 0] = -Math.Sin(angle);
            this.myMat[1, 1] = Math.Cos(angle);
        }

        /// <summary>
        /// Takes the cosine and sine directly, without checking that they belong to one angle.
        /// </summary>
        public Rotation2D(double cos, double sin)
        {
            this.SetUnit();
            this.myMat[0, 0] = cos;
            this.myMat[0, 1] = sin;
            this.myMat[1, 0] = -sin;
            this.myMat[1, 1] = cos;
        }
    }
}
