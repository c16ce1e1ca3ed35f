using System.Linq;
using System.Xml.Serialization;
using System;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.Material
{
    /// <summary>
    /// ObecnŠ materißl skl materißl betonu a betonßŃsk² oceli a tŠhla
    /// </summary>
    public class MaterialGeneral : MaterialBase, IMaterial
    {

        /// <summary>
        /// A new instance always starts with the generic concrete-like defaults.
        /// </summary>
        public MaterialGeneral()
        {
            SetDefaultMatGeneralProperties();
        }
        /// <summary>
        /// If country code is not determined, we use general material and the corresponding properties from this method.
        /// </summary>
        /// <param name="position"></param>
        protected override void SetDefaultPropertiesFromCode(int position)
        {
            // The position argument is ignored; every position gives the same defaults.
            SetDefaultMatGeneralProperties();
        }

        private void SetDefaultMatGeneralProperties()
        {
            // Values are consistent with G = E / (2 * (1 + Poisson)): 32.8e9 / 2.4 is about
            // 13.667e9. Change E, G and Poisson together to keep that relation.
            UnitMass = 2500;
            E = 32800000000;
            G = 13667000000;
            Poisson = Convert.ToDouble(0.2);
            SpecificHeat = Convert.ToDouble(0.6);
            ThermalExpansion = Convert.ToDouble(0.00001);
            ThermalConductivity = Convert.ToDouble(45);
        }
    }
}
