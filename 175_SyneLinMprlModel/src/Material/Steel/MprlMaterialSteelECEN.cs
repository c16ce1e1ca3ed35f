/*
 * Defines Eurocode steel, marked Serializable, with the EN country code. It stores fy and fu, a
 * second pair fy40 and fu40, two GammaOV factors and a strength string. All of them are
 * independent fields with no initializer.
 */
using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Steel
{
    [Serializable]
    public class MprlMaterialSteelECEN : MprlMaterialSteel, IMprlMaterialSteelECEN, IPropertyBuild
    {
        public MprlMaterialSteelECEN()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.EN;
        }

        private double mfy;
        private double mfu;
        private double mfy40;
        private double mfu40;
        /// <summary>
        /// Both GammaOV factors default to 0 because they have no initializer.
        /// </summary>
        private double mGammaOVfy;
        private double mGammaOVfu;
        /// <summary>
        /// Left null until it is assigned.
        /// </summary>
        private string mMaterialStrength;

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

        public double fy40
        {
            get { return mfy40; }
            set { mfy40 = value; }
        }

        public double fu40
        {
            get { return mfu40; }
            set { mfu40 = value; }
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
            get { return mMaterialStrength; }
            set { mMaterialStrength = value; }
        }

        public List<string> PrepareProperty()
        {
            // The GammaOV factors and MaterialStrengthList are not among these names.
            return new List<string>() { "Name", "fy", "fu", "fy40", "fu40", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
