/*
 * Creates the internal orthotropic surface material given by a stiffness matrix. The base Material
 * constructor handles the input record and index, then the specific weight and separate x and y
 * thermal expansion coefficients are copied. The Modify override is empty, so modification factors
 * leave this material untouched.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu orthotropic/linear_elastic_membrane_stiffness_matrix.
        /// </summary>
        [Serializable]
        public class Material_orthotropic_linear_elastic_surface_stiffness_matrix : Material
        {
            public double specific_weight { get; private set; }
            public double thermal_coef_x { get; private set; }
            public double thermal_coef_y { get; private set; }

            public Material_orthotropic_linear_elastic_surface_stiffness_matrix() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu orthotropic/linear_elastic_membrane_stiffness_matrix.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            public Material_orthotropic_linear_elastic_surface_stiffness_matrix(material_orthotropic_linear_elastic_surface_stiffness_matrix rim, int i)
                : base(rim, i)
            {
                // All three values are copied without presence checks or unit conversion.
                specific_weight = rim.specific_weight;
                thermal_coef_x = rim.thermal_expansion_coefficient_x;
                thermal_coef_y = rim.thermal_expansion_coefficient_y;
            }
            /// <summary>
            /// Empty, so modification factors have no effect on this material.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
            }
        }
    }
}
