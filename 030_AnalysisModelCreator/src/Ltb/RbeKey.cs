/*
 * Key pairing a node id with an eccentricity, for use in hashed collections with its comparer.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace AnalysisModelCreator.Ltb
{

    internal class RbeKey
    {
        public int NodeId { get; set; }
        public Vector3D Ecc { get; set; }

        internal class Comparer : IEqualityComparer<RbeKey>
        {
            /// <summary>
            /// The 1E-5 default is always replaced, because the only constructor requires a
            /// tolerance.
            /// </summary>
            private double tolerance = 1E-5;

            public Comparer(double tolerance)
            {
                this.tolerance = tolerance;
            }

            /// <summary>
            /// Keys match on an identical node id and on eccentricities equal within the tolerance.
            /// </summary>
            public bool Equals(RbeKey x, RbeKey y)
            {
                return
                    x.NodeId == y.NodeId
                    && GeomOperation.IsEqual(x.Ecc, y.Ecc, tolerance);
            }

            /// <summary>
            /// A constant hash puts every key in one bucket, so lookups rely on Equals.
            /// </summary>
            public int GetHashCode(RbeKey obj)
            {
                return 1;
            }
        }
    }

}
