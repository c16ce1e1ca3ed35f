/*
 * Defines Australian steel with fy, fu and two factors, PhiOMFy and PhiOMFu, which both start at
 * 1.3. Strength data is kept as a plain string rather than a typed list.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel.Material.AS;

namespace SyneLin.MprlModel.Material.Steel
{
    public class MprlMaterialSteelAUS : MprlMaterialSteel, IMprlMaterialSteelAUS, IPropertyBuild
    {
        public MprlMaterialSteelAUS()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.AUS;
        }

        private double mfy;
        private double mfu;
        /// <summary>
        /// The default 1.3 holds until a caller sets a value. The fu factor below has the same
        /// default.
        /// </summary>
        private double mPhiOmFy = 1.3;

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

        public double PhiOMFy
        {
            get { return mPhiOmFy; }
            set { mPhiOmFy = value; }
        }

        private double mPhiOmFu = 1.3;

        public double PhiOMFu
        {
            get { return mPhiOmFu; }
            set { mPhiOmFu = value; }
        }

        /// <summary>
        /// Left null until it is set, because nothing in the constructor assigns it.
        /// </summary>
        private string mMaterialStrength;

        public string MaterialStrengthList
        {
            get { return mMaterialStrength; }
            set { mMaterialStrength = value; }
        }

        public List<string> PrepareProperty()
        {
            // Lists both 1.3 factors. MaterialStrengthList does not appear.
            return new List<string>() { "Name", "fy", "fu", "PhiOMFy", "PhiOMFu", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
