/*
 * Builds the solver's internal record of an isotropic linear elastic material defined by a
 * stiffness matrix. The base Material constructor takes the input record and index first, then the
 * specific weight and thermal expansion coefficient are copied.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/linear_elastic.
        /// </summary>
        [Serializable]
        public class Material_isotropic_linear_elastic_stiffness_matrix : Material
        {
            public double specific_weight { get; private set; }
            public double thermal_coef { get; private set; }


            /// <summary>
            /// Konstruktor materiálu isotropic/linear_elastic.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            public Material_isotropic_linear_elastic_stiffness_matrix(material_isotropic_linear_elastic_stiffness_matrix rim, int i)
                : base(rim, i)
            {
                // Both values are copied without a presence check, so the input value is always
                // used.
                specific_weight = rim.specific_weight;
                thermal_coef = rim.thermal_expansion_coefficient;
            }
            /// <summary>
            /// This override is empty, so modification factors leave this material unchanged.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
            }
        }
    }
}
