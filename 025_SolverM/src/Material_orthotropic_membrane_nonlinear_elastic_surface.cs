/*
 * Converts an input orthotropic nonlinear elastic membrane material into internal form. The weave
 * pattern is mapped through Material.ConvertWeavePattern, and the in-plane moduli,
 * length_height_ratio, specific weight and directional thermal coefficients are copied.
 * Modification scales only the three stiffness values.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu orthotropic/membrane_nonlinear_elastic_surface.
        /// </summary>
        [Serializable]
        public class Material_orthotropic_membrane_nonlinear_elastic_surface : Material
        {
            public Material.e_weave_pattern weave_pattern { get; private set; }
            public double Ex { get; private set; }
            public double Ey { get; private set; }
            public double Gxy { get; private set; }
            public double length_height_ratio { get; private set; }
            public double specific_weight { get; private set; }
            public double thermal_coef_x { get; private set; }
            public double thermal_coef_y { get; private set; }

            public Material_orthotropic_membrane_nonlinear_elastic_surface() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu orthotropic/membrane_nonlinear_elastic_surface.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            public Material_orthotropic_membrane_nonlinear_elastic_surface(material_orthotropic_membrane_nonlinear_elastic_surface rim, int i)
                : base(rim, i)
            {
                // The input enumeration is converted to Material.e_weave_pattern, and the rest are
                // plain copies.
                weave_pattern = Material.ConvertWeavePattern(rim.weave_pattern);
                Ex = rim.elasticity_modulus_x;
                Ey = rim.elasticity_modulus_y;
                Gxy = rim.shear_modulus_xy;
                length_height_ratio = rim.RVE_length_height_ratio;
                specific_weight = rim.specific_weight;
                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;
            }
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
                // All three moduli get the same factor_E_G, so their ratios are preserved. For
                // example, a factor of 0.5 turns Ex = 2.0e9 into 1.0e9. Weight, thermal
                // coefficients and length_height_ratio are not scaled.
                Ex *= m.factor_E_G;
                Ey *= m.factor_E_G;
                Gxy *= m.factor_E_G;
            }
        }
    }
}
