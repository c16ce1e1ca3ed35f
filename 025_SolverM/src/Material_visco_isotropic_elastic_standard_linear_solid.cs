/*
 * Holds the standard linear solid viscosity parameters as a Material_visco_parameter tagged with
 * its e_name constant. The linear flag and e_modulus_one are copied only when specified, while eta
 * and e_modulus_viscosity are always read.
 */
using System;
using static SolverMi.XML;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Interní data materiálu visco-isotropic/elastic_standard_linear_solid.
        /// </summary>
        [Serializable]
        public class Material_visco_isotropic_elastic_standard_linear_solid : Material_visco_parameter
        {
            public double eta { get; private set; }
            /// <summary>
            /// Stays NaN when the input omits e_modulus_one. Unlike the isotropic standard linear
            /// solid, there is no fallback to an elasticity modulus.
            /// </summary>
            public double e_modulus_one { get; private set; } = double.NaN;
            public double e_modulus_viscosity { get; private set; }
            public bool linear { get; private set; }

            ///<summary>
            ///Konstruktor materiálu vizco-isotropic/elastic_standard_linear_solid.
            ///</summary>
            ///<param name = "rim">Materiál ze vstupních dat pro řešič.</param> 
            /// <param name="i">Index materiálu.</param>
            public Material_visco_isotropic_elastic_standard_linear_solid(material_visco_isotropic_elastic_standard_linear_solid rim, int i)
                : base(rim, i, e_name.MATERIAL_VISCO_ISOTROPIC_ELASTIC_STANDARD_LINEAR_SOLID)
            {
                if (rim.only_linear_elasticSpecified)
                {
                    linear = rim.only_linear_elastic;
                }
                if (rim.viscoelastic_properties.e_modulus_oneSpecified)
                {
                    e_modulus_one = rim.viscoelastic_properties.e_modulus_one;
                }
                // Read without presence checks, so the input values are always used.
                eta = rim.viscoelastic_properties.eta;
                e_modulus_viscosity = rim.viscoelastic_properties.e_modulus_viscosity;
            }
        }
    }
}
