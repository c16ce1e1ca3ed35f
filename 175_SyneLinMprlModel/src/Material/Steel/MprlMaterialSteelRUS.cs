/*
 * Defines Russian steel with the RUS country code. It exposes the yield and ultimate strengths as
 * Ryn and Run, and holds GammaM, two GammaOV factors preset to 1.25 and a strength string. The
 * property-name list includes Ryn, Run and GammaM only.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel.Material.RUS;

namespace SyneLin.MprlModel.Material.Steel
{
    public class MprlMaterialSteelRUS : MprlMaterialSteel, IMprlMaterialSteelRUS, IPropertyBuild
    {
        public MprlMaterialSteelRUS()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.RUS;
        }

        private double mfy;
        private double mfu;
        /// <summary>
        /// Defaults to 0 because it has no initializer.
        /// </summary>
        private double gammaM;
        private string mMaterialStrength;
        /// <summary>
        /// Both GammaOV factors start at 1.25 and keep that value unless a caller sets another.
        /// </summary>
        private double mGammaOVfy = 1.25;
        private double mGammaOVfu = 1.25;

        /// <summary>
        /// Run reads and writes mfu. It is declared before Ryn, which uses mfy.
        /// </summary>
        public double Run
        {
            get { return mfu; }
            set { mfu = value; }
        }

        public double Ryn
        {
            get { return mfy; }
            set { mfy = value; }
        }

        public double GammaM
        {
            get { return gammaM; }
            set { gammaM = value; }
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
            return new List<string>() { "Name", "Ryn", "Run", "GammaM", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
