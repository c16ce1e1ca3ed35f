using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu soilin.
        /// </summary>
        [Serializable]
        public class Material_soilin : Material
        {
            /// <summary>
            /// Elasticity modulus [Pa]
            /// </summary>
            public double E { get; set; }
            /// <summary>
            /// Poisson's ratio
            /// </summary>
            public double mi { get; set; }
            /// <summary>
            /// Structural strength coefficient
            /// </summary>
            public double m { get; set; } = 0.2;//default value
            /// <summary>
            /// Specific weight [N m^-3]
            /// </summary>
            public double specific_weight { get; set; }
            /// <summary>
            /// Saturated specific weight [N m^-3]
            /// </summary>
            public double saturated_specific_weight { get; set; }


            public Material_soilin() : base()
            {

            }
            /// <summary>
            /// The structural strength coefficient defaults to 0.2 when it is not specified.
            /// </summary>
            public Material_soilin(material_soilin rim, int i)
                : base(rim, i)
            {
                E = rim.elasticity_modulus;
                mi = rim.poisson_ratio;
                if (rim.structural_strength_coefficientSpecified)
                {
                    m = rim.structural_strength_coefficient;
                }
                specific_weight = rim.specific_weight;
                // The saturated weight falls back to the dry specific weight when it is not given.
                saturated_specific_weight = (rim.saturated_specific_weightSpecified) ? rim.saturated_specific_weight : specific_weight;
            }
            /// <summary>
            /// Modification is ignored for this material.
            /// </summary>
            public override void Modify(StructureModification.MaterialModification.MaterialModificationFactor m)
            {
            }
        }
    }
}
