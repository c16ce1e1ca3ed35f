/*
 * Extension methods that update section characteristics when a section is moved, rotated or
 * mirrored, plus a symmetry test. Transform works on a new object: it copies the values that it
 * does not recompute, applies a shift, and then applies an optional rotation. Mirror negates the
 * moments that change sign under reflection.
 */
using System;
using GALVENO.Geometry2D.Characteristics;

namespace GALVENO.Geometry2D
{
    public static class CharacteristicsHelper
    {
        public static Characteristics.Characteristics Transform(this GALVENO.Geometry2D.Characteristics.Characteristics Ch, double dx, double dy, double angle)
        {
            Characteristics.Characteristics newCh = new Characteristics.Characteristics();
            newCh.A = Ch.A;
            newCh.Av1 = Ch.Av1;
            newCh.Av2 = Ch.Av2;
            newCh.PaintingSurface = Ch.PaintingSurface;
            newCh.x0 = Ch.x0;
            newCh.y0 = Ch.y0;
            newCh.Iw = Ch.Iw;
            newCh.It = Ch.It;
            newCh.Wel1 = Ch.Wel1;
            newCh.Wel2 = Ch.Wel2;
            newCh.Wpl1 = Ch.Wpl1;
            newCh.Wpl2 = Ch.Wpl2;

            // Parallel-axis shift: static moments grow by offset times area, and the inertia terms
            // use the old static moments, so the input need not be about the centroid; e.g. A =
            // 10, Sx = 0, Ix = 5, dy = 2 gives Sx = 20 and Ix = 45.
            newCh.Sx = Ch.Sx + (dy) * (Ch.A);
            newCh.Sy = Ch.Sy + (dx) * (Ch.A);
            newCh.Ix = Ch.Ix + 2 * Ch.Sx * dy + newCh.A * dy * dy;
            newCh.Iy = Ch.Iy + 2 * Ch.Sy * dx + newCh.A * dx * dx;
            newCh.Ixy = Ch.Ixy + dy * Ch.Sy + dx * Ch.Sx + dx * dy * Ch.A;

            // The angle is in radians and rotates the already shifted values. A zero angle skips
            // this block, leaving x0 and y0 as copied.
            if (angle != 0)
            {
                double ca = Math.Cos(angle);
                double cca = ca * ca;
                double sa = Math.Sin(angle);
                double ssa = sa * sa;
                double c2a = Math.Cos(2 * angle);
                double s2a = Math.Sin(2 * angle);

                // Standard axis rotation of the second moments, where s2a equals 2*sin*cos.
                double ix = newCh.Ix * cca + newCh.Iy * ssa - newCh.Ixy * s2a;
                double iy = newCh.Ix * ssa + newCh.Iy * cca + newCh.Ixy * s2a;
                double ixy = (newCh.Ix - newCh.Iy) * 0.5 * s2a + newCh.Ixy * c2a;

                newCh.Ix = ix;
                newCh.Iy = iy;
                newCh.Ixy = ixy;

                double sx = newCh.Sx * ca - newCh.Sy * sa;
                double sy = newCh.Sy * ca + newCh.Sx * sa;

                newCh.Sx = sx;
                newCh.Sy = sy;

                // x0 and y0 are rotated with the same angle as the static moments.
                newCh.x0 = Ch.x0 * ca + Ch.y0 * sa;
                newCh.y0 = -Ch.x0 * sa + Ch.y0 * ca;
            }

            return newCh;
        }

        public static Characteristics.Characteristics Mirror(this GALVENO.Geometry2D.Characteristics.Characteristics Ch, char axis)
        {
            Characteristics.Characteristics newCh = Ch;
            newCh.A = Ch.A;
            // 'x' negates Sx and Ixy; any other character is taken as the other axis, negating Sy
            // and Ixy, while A, Ix and Iy keep their values.
            if(axis=='x')
            {
                newCh.Sx = -1.0 * Ch.Sx;
                newCh.Ixy = -1.0 * Ch.Ixy;
            }
            else
            {
                newCh.Sy = -1.0 * Ch.Sy;
                newCh.Ixy = -1.0 * Ch.Ixy;
            }
            return newCh;
        }

        public static bool IsSymmetric(this ICssCharacteristics characteristics)
        {
            // Symmetry is read from the principal-axis angle Alpha being zero within 1e-9.
            return characteristics.Alpha.IsZero(0.000000001);
        }
    }
}
