/*
 * Key for a physical type made of cross-section, phase, eccentricity and prestressing tendon
 * points. Its nested comparer matches keys that agree within tolerances.
 */
using GALVENO;
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace AnalysisModelCreator.Ltb
{
    internal class LtbPhysicalTypeKey
    {
        public object Css { get; set; }
        public int Phase { get; set; }
        public Vector3D Ecc { get; set; }
        public IList<PreTendonPoint> PreTendonPoints { get; set; } = new List<PreTendonPoint>();
        public class Comparer :
          IEqualityComparer<LtbPhysicalTypeKey>
        {
            private double tolerance = 1E-4;
            public Comparer(double tolerance = 1E-4)
            {
                this.tolerance = tolerance;
            }

            /// <summary>
            /// Keys match only when phase and section are equal, eccentricities agree within the
            /// constructor tolerance and both tendon lists have the same length. The lists are then
            /// compared pair by pair in order, with points within a fixed 1E-4 and initial strains
            /// within 1E-8, so equal points listed in another order do not match.
            /// </summary>
            bool IEqualityComparer<LtbPhysicalTypeKey>.Equals(LtbPhysicalTypeKey x, LtbPhysicalTypeKey y)
            {
                if (x.Phase == y.Phase &&
                    x.Css.Equals(y.Css) &&
                    GeomOperation.IsEqual(x.Ecc, y.Ecc, tolerance) &&
                    x.PreTendonPoints.Count == y.PreTendonPoints.Count
                    )
                {
                    for (var i = 0; i < x.PreTendonPoints.Count; i++)
                    {
                        var xpoint = x.PreTendonPoints[i];
                        var ypoint = y.PreTendonPoints[i];

                        if (!xpoint.TenPoint.IsEqualWithTolerance(ypoint.TenPoint, 1E-4) || !xpoint.InitialStrain.IsEqual(ypoint.InitialStrain, 1E-8))
                            return false;
                    }

                    return true;
                }
                return false;
            }

            /// <summary>
            /// Every key hashes to 0, so hashed collections using this comparer decide each match
            /// through the tolerance-based Equals alone.
            /// </summary>
            int IEqualityComparer<LtbPhysicalTypeKey>.GetHashCode(LtbPhysicalTypeKey obj)
            {
                return 0;
            }
        }
    }
}
