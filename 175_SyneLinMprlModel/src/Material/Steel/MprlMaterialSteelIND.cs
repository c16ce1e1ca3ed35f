/*
 * Defines Indian steel with the IND country code. It holds fy, fu, two GammaOV factors and a
 * strength string, and it exposes all five in its property-name list, placed before the shared
 * base properties.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel.Material.IS;

namespace SyneLin.MprlModel.Material.Steel
{
    public class MprlMaterialSteelIND : MprlMaterialSteel, IMprlMaterialSteelIND, IPropertyBuild
    {
        public MprlMaterialSteelIND()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.IND;
        }

        private double mfy;
        private double mfu;
        private double mGammaOVfy;
        private double mGammaOVfu;
        /// <summary>
        /// Left null until a caller assigns it.
        /// </summary>
        private string myMaterialStrength;

        public double fy
        {
            get { return mfy; }
            set { mfy = value; }
        }

        public double fu
        {
            get { return mfu; }
            set { mfu = value; }
        }

        public double GammaOVfy
        {
            get { return mGammaOVfy; }
            set { mGammaOVfy = value; }
        }

        public double GammaOVfu
        {
            get { return mGammaOVfu; }
            set { mGammaOVfu = value; }
        }

        public string MaterialStrengthList
        {
            get { return myMaterialStrength; }
            set { myMaterialStrength = value; }
        }

        public List<string> PrepareProperty()
        {
            // All of this class's own values come before E, G and the other base names, which
            // differs from the order used by several other steel classes.
            return new List<string>() { "Name", "fy", "fu", "GammaOVfy", "GammaOVfu", "MaterialStrengthList", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
