/*
 * Builds the internal isotropic standard linear solid material. The base isotropic constructor
 * runs with the viscosity parameters. Then the optional linear flag and the three viscoelastic
 * constants are read from the input's viscoelastic_properties block.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu isotropic/visco_elastic_standard_linear_solid.
        /// </summary>
        [Serializable]
        public class Material_isotropic_visco_elastic_standard_linear_solid : Material_isotropic_base
        {
            public double eta { get; private set; }
            public double e_modulus_one { get; private set; }
            public double e_modulus_viscosity { get; private set; }
            public bool linear { get; private set; }

            public Material_isotropic_visco_elastic_standard_linear_solid() : base()
            {

            }
            /// <summary>
            /// Konstruktor materiálu isotropic/visco_elastic_standard_linear_solid.
            /// </summary>
            /// <param name="rim">Materiál ze vstupních dat pro řešič.</param>
            /// <param name="i">Index materiálu.</param>
            /// <param name="mvp">Parametry viskozity materiálu.</param>
            public Material_isotropic_visco_elastic_standard_linear_solid(material_isotropic_visco_elastic_standard_linear_solid rim, int i, MaterialViscoParameters mvp)
                : base(rim, i, mvp)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                // Falls back to elasticity_modulus when absent. For example, elasticity_modulus =
                // 30e9 with no e_modulus_one gives e_modulus_one = 30e9.
                e_modulus_one = (rim.viscoelastic_properties.e_modulus_oneSpecified) ? rim.viscoelastic_properties.e_modulus_one : rim.elasticity_modulus;
                // eta and e_modulus_viscosity are read without presence checks.
                eta = rim.viscoelastic_properties.eta;
                e_modulus_viscosity = rim.viscoelastic_properties.e_modulus_viscosity;
            }
        }
    }
}
