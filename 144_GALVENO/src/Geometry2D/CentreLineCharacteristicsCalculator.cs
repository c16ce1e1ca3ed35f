/*
 * Computes the section characteristics of a thin-walled section from its centre line and a
 * constant wall thickness t, treating each polyline segment as a strip of area length*t. It makes
 * three passes over the segments. Area and static moments give the centroid. The line shifted to
 * the centroid gives the second moments and the torsion constant. The line rotated to principal
 * axes gives the shear centre, which is rotated back and returned as x0 and y0.
 */
using System;
using System.Linq;
using GALVENO.Geometry2D.Characteristics;
using System.Windows;

namespace GALVENO.Geometry2D
{
    public static class CentreLineCharacteristicsCalculator
    {
        public static Characteristics.Characteristics Calculate(IPolygon2D centreLine, double t)
        {
            // With fewer than two points there is no segment, so the default value is returned
            // before anything is divided by A.
            if(centreLine.Count < 2) return default(Characteristics.Characteristics);
            //plocha
            double A = 0, Sx = 0, Sy = 0;
            //staticke momenty
            for (int i = centreLine.Count - 2; i >= 0; i--)
            {
                //stred segmentu
                Point centre = (centreLine[i + 1] + (centreLine[i] - centreLine[i + 1]) / 2);
                //plocha
                double a = ((centreLine[i] - centreLine[i + 1]).Length) * t;
                //staticky moment
                double sx = a * centre.Y;
                double sy = a * centre.X;
                //soucet
                A += a;
                Sx += sx;
                Sy += sy;
            }
            //stred
            Vector centreG = new Vector(Sy / A, Sx / A);
            //presunuti linie k tezisti
            var cl = centreLine.Select(p => p + (-1 * centreG)).ToArray();
            //momenty setrvacnosti k tezisti
            double Ix = 0, Iy = 0, Ixy = 0, It = 0;
            for (int i = cl.Length - 2; i >= 0; i--)
            {
                //stred segmentu
                Point centre = cl[i + 1] + (cl[i] - cl[i + 1]) / 2;
                double length = (cl[i] - cl[i + 1]).Length;

                // Each strip adds its own moment about its midpoint (projected length squared over
                // 12) plus the parallel-axis term from its midpoint, which is already measured
                // from the centroid.
                double ix = length * t * ((cl[i].Y-cl[i+1].Y)*(cl[i].Y - cl[i + 1].Y) / 12 + centre.Y * centre.Y);
                double iy = length * t * ((cl[i].X - cl[i + 1].X) * (cl[i].X - cl[i + 1].X) / 12 + centre.X * centre.X);
                double ixy = length * t * ((cl[i].Y - cl[i + 1].Y) * (cl[i].X - cl[i + 1].X) / 12 + centre.Y * centre.X);
                double it = (length * t * t*t);

                Ix += ix;
                Iy += iy;
                Ixy += ixy;
                It += it;
            }
            // The open-section torsion constant is the sum of length*t^3 divided by 3.
            It = It / 3;

            //hlavni momenty setrvacnosti
            double temp = (Ix - Iy);
            // The principal moments are the mean of Ix and Iy plus or minus the radius of the Mohr
            // circle.
            double Imax = ((Ix + Iy) / 2) + 0.5 * Math.Sqrt(temp * temp + 4 * (Ixy* Ixy));
            double Imin = ((Ix + Iy) / 2) - 0.5 * Math.Sqrt(temp * temp + 4 * (Ixy * Ixy));
            //natoceni
            double alfa = 0;
            // The tolerance scales with area, e.g. A = 200 gives 0.002. When Ixy is near zero and
            // Ix is near Iy, every direction is principal, so alfa stays 0 instead of taking an
            // arbitrary atan2 angle.
            double tr = A / 100000.0;
            if (!Ixy.IsZero(tr) || !Ix.IsEqual(Iy, tr))
            {
                alfa = Math.Atan2(-2 * Ixy, (Ix - Iy)) / 2;
            }

            System.Windows.Media.Matrix m = new System.Windows.Media.Matrix();
            // Matrix.Rotate takes degrees, hence the conversion from radians. Transform rewrites
            // cl in place, so the next loop works in principal axes.
            m.Rotate(-alfa * 180 / Math.PI);
            //transform
            m.Transform(cl);

            //staticke momenty asymetrickeho tvaru
            double dSx = 0, dSy = 0, Yv = 0;

            Vector wcentre = centreG;

            // The segments are walked from the last point to the first because Yv carries the
            // accumulated sector coordinate from one segment into the next.
            for (int i = cl.Length - 2; i >= 0; i--)
            {
                //stred segmentu
                Point centre = cl[i + 1] + (cl[i] - cl[i + 1]) / 2;
                double length = (cl[i] - cl[i + 1]).Length;
                double a = length * t;
                //tecny vektor
                Vector tau = cl[i] - cl[i + 1];
                Vector tau1 = new Vector(-tau.Y, tau.X);

                // The normal dotted with the offset, divided by length, is the distance from
                // wcentre to the segment line, so kos*length is the sector-coordinate increment
                // along this segment.
                double kos = ((tau1.X * (wcentre.X - cl[i + 1].X) + tau1.Y * (wcentre.Y - cl[i + 1].Y))) / length;
                double yi = Yv + kos * length;
                double yh = ((yi + Yv) / 2);
                // The coordinate varies linearly along the strip, which gives the /12 term; its
                // mean yh times the midpoint gives the rest.
                double dsx = a * (((yi - Yv) * (cl[i].Y - cl[i + 1].Y) / 12) + (yh * centre.Y));
                double dsy = a * (((yi - Yv) * (cl[i].X - cl[i + 1].X) / 12) + (yh * centre.X));
                dSx += dsx;
                dSy += dsy;
                Yv = yi;
            }
            // The shear centre in principal axes is the sector static moments divided by the
            // principal moments.
            double ZW = wcentre.X + dSx / Imax;
            double YW = wcentre.Y - dSy / Imin;

            Vector transVector = new Vector(ZW, YW);
            // The inverse rotation maps the shear centre back to the input axes.
            m.Invert();
            Vector result = m.Transform(transVector);
            return new Characteristics.Characteristics() { A = A, Ix = Ix, Iy = Iy, Ixy = Ixy, It= It, x0 = result.X, y0 = result.Y };
        }
    }
}
