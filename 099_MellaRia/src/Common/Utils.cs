/*
 * Small helpers used while mapping EMD data. Extension methods copy or sum the six internal-force
 * components, compare doubles and points within a tolerance, replace null or NaN with a default,
 * and divide without failing on a zero denominator. GeomHelper tests whether a point list forms a
 * closed contour and converts a point list into a 2D polyline.
 */
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using XEP_CommonLibrary.Math;
using XEP_EsaModelData;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Common
{
    public static class Extensions
    {
        /// <summary>
        /// Returns a new ResultOfInternalForces. The EMD shear components Vy and Vz become Qy and
        /// Qz, and the other four components keep their names.
        /// </summary>
        public static ResultOfInternalForces CopyForces(this IXEP_EmdBaseInternalForcesData internalForces)
        {
            return new ResultOfInternalForces {
                N = internalForces.N,
                Qy = internalForces.Vy,
                Qz = internalForces.Vz,
                Mx = internalForces.Mx,
                My = internalForces.My,
                Mz = internalForces.Mz
            };
        }

        /// <summary>
        /// Adds each component of addForces into forces in place, and leaves addForces unchanged.
        /// </summary>
        public static void AddForces(this IXEP_EmdBaseInternalForcesData forces, IXEP_EmdBaseInternalForcesData addForces)
        {
            forces.N += addForces.N;
            forces.Vy += addForces.Vy;
            forces.Vz += addForces.Vz;
            forces.Mx += addForces.Mx;
            forces.My += addForces.My;
            forces.Mz += addForces.Mz;
        }

        /// <summary>
        /// The tolerance is inclusive. With the default 1e-6, 1.0 and 1.0000005 count as equal.
        /// </summary>
        public static bool IsEqual(this double val, double compVal, double precision = 1e-6)
        {
            return Math.Abs(val - compVal) <= precision;
        }

        public static bool IsEqual(this Point pnt, Point pntCmp, double precision = 1e-6)
        {
            // X and Y are compared separately through CompareDouble, and both must match for the
            // result to be true.
            return pnt.X.CompareDouble(pntCmp.X, precision) && pnt.Y.CompareDouble(pntCmp.Y, precision);
        }

        public static double GetNullableValue(this double? val, double defaultVal = 0)
        {
            // Both null and NaN yield defaultVal.
            return val.HasValue && !double.IsNaN(val.Value) ? val.Value : defaultVal;
        }

        public static double GetNaNValue(this double val, double defaultVal = 0)
        {
            return !double.IsNaN(val) ? val : defaultVal;
        }

        public static double SafeRatio(this double numerator, double denominator)
        {
            // A denominator within 1e-6 of zero returns 0 instead of a huge or infinite quotient.
            // For example, 5.SafeRatio(0) gives 0.
            return denominator.IsEqual(0) == false ? numerator / denominator : 0;
        }

        public static double SafeUCRatio(this double? numerator, double? denominator)
        {
            if (numerator == null || denominator == null)
                return 0;
            // A negative ratio is reported as 3 rather than its own value. For example, -2 over 4
            // gives 3, while 2 over 4 gives 0.5. A null on either side gives 0.
            if (SafeRatio((double)numerator, (double)denominator) < 0)
                return 3;
            return SafeRatio((double)numerator, (double)denominator);
        }
    }

    public class GeomHelper
    {
        internal static bool IsClosedContour(List<Point> lst)
        {
            // Fewer than three points cannot form a closed contour. Otherwise the contour is
            // closed when the first point equals the last by Point.Equals, which compares the
            // coordinates exactly.
            if (lst.Count < 3)
                return false;
            return lst[0].Equals(lst[lst.Count - 1]);
        }

        internal static PolyLine2D GetPolyLine2D(List<Point> lst)
        {
            var polyLine2D = new PolyLine2D();

            // With fewer than two points, an empty polyline with no start point is returned.
            if (lst.Count < 2)
                return polyLine2D;

            // The first point becomes the start point, and each later point adds a straight
            // segment ending there, so three points give two segments.
            polyLine2D.StartPoint = new Point2D() { X = lst[0].X, Y = lst[0].Y };
            foreach (var pnt in lst.Skip(1))
            {
                var seg = new LineSegment2D
                {
                    EndPoint = new Point2D()
                    {
                        X = pnt.X,
                        Y = pnt.Y
                    }
                };
                polyLine2D.Segments.Add(seg);
            }
            return polyLine2D;
        }
    }
}
