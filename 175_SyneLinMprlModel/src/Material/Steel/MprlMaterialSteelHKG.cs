/*
 * Defines Hong Kong steel, marked Serializable, with the HKG country code. Its strengths are named
 * Ys and Us, and it also holds two GammaOV factors and a strength string. The property-name list
 * exposes the string but not the factors.
 */
using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Steel
{
    [Serializable]
    public class MprlMaterialSteelHKG : MprlMaterialSteel, IMprlMaterialSteelHKG, IPropertyBuild
    {
        public MprlMaterialSteelHKG()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.HKG;
        }

        /// <summary>
        /// Ys and Us stand where the other steel classes use fy and fu, so code reading fy will not
        /// find them here.
        /// </summary>
        private double mYs;
        private double mUs;
        private double mGammaOVfy;
        private double mGammaOVfu;
        private string mMaterialStrength;

        public double Ys
        {
            get { return mYs; }
            set { mYs = value; }
        }

        public double Us
        {
            get { return mUs; }
            set { mUs = value; }
        }

        public string MaterialStrengthList
        {
            get { return mMaterialStrength; }
            set { mMaterialStrength = value; }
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

        public List<string> PrepareProperty()
        {
            // MaterialStrengthList comes last. GammaOVfy and GammaOVfu are left out.
            return new List<string>() { "Name", "Ys", "Us", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity", "MaterialStrengthList" };
        }

        public bool Rebuild() { return true; }
    }
}
