/*
 * Identifies a cross-section together with an eccentricity. The comparer matches the same section
 * reference with eccentricities equal within 1E-5, and its constant hash leaves every match to
 * Equals.
 */
using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace AnalysisModelCreator.Ltb
{
    internal class CssIdent
    {
        public object Css { get; set; }
        public Vector3D Ecc { get; set; }
    }

    internal class CssIdentComparer : IEqualityComparer<CssIdent>
    {
        public bool Equals(CssIdent x, CssIdent y)
        {
            return x.Css == y.Css &&
                GeomOperation.IsEqual(x.Ecc, y.Ecc, 1E-5);
        }

        public int GetHashCode(CssIdent obj)
        {
            return 1;
        }
    }
}
