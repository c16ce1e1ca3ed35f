/*
 * Wraps a ReinforcementMaterial and copies its Ratio and Diameter at construction. IsEqual
 * compares against a material by ratio within 1e-6, diameter within 1e-5 and equal Material.Id.
 * The nested comparer instead requires the two wrapped materials to be equal under == and then
 * compares the stored ratios and diameters with the same tolerances.
 */
using GALVENO;
using System.Collections.Generic;
using static AnalysisModelCreator.StructuralAnalysisDispatch;

namespace AnalysisModelCreator
{
    internal class ReinforcementMaterialIdentification
    {
        public ReinforcementMaterialIdentification(ReinforcementMaterial reinforcementMaterial)
        {
            ReinforcementMaterial = reinforcementMaterial;
            Ratio = reinforcementMaterial.Ratio;
            Diameter = reinforcementMaterial.Diameter;
        }

        internal ReinforcementMaterial ReinforcementMaterial { get; }

        internal double Ratio { get; }

        internal double Diameter { get; }

        public bool IsEqual(ReinforcementMaterial x)
        {
            // Two nulls count as the same material, while exactly one null means different.
            if (ReinforcementMaterial == null && x == null) return true;
            if (x == null || ReinforcementMaterial == null) return false;

            return ((x.Ratio.IsEqual(Ratio, 1e-06)
                && x.Diameter.IsEqual(Diameter, 1e-05)
                && x.Material.Id == ReinforcementMaterial.Material.Id));
        }

        internal class EqualityComparer : IEqualityComparer<ReinforcementMaterialIdentification>
        {
            public bool Equals(ReinforcementMaterialIdentification x, ReinforcementMaterialIdentification y)
            {
                if (y == null && x == null) return true;
                if (x == null || y == null) return false;

                return ((x.ReinforcementMaterial == y.ReinforcementMaterial)
                    && x.Ratio.IsEqual(y.Ratio, 1e-06)
                    && x.Diameter.IsEqual(y.Diameter, 1e-05));
            }

            public int GetHashCode(ReinforcementMaterialIdentification obj)
            {
                // Hashes only the wrapped material, so ratio and diameter are left to Equals.
                return obj.ReinforcementMaterial.GetHashCode();
            }
        }
    }
}
