/*
 * Defines Canadian steel with the CAN country code. It holds fy, fu, the ratios Ry and Rt, both
 * preset to 1.1, and a typed MaterialStrength list that the constructor creates empty. It also
 * returns a property-name list that includes Ry and Rt.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Steel
{
    public class MprlMaterialSteelCAN : MprlMaterialSteel, IMprlMaterialSteelCAN, IPropertyBuild
    {
        public MprlMaterialSteelCAN()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.CAN;
            // An empty list instead of null, so entries can be added with no null check.
            MaterialStrengthList = new List<MaterialStrength>();
        }

        private double mfy;
        private double mfu;
        private IList<MaterialStrength> mMaterialStrength;
        /// <summary>
        /// Both ratios start at 1.1. For example, with fy 350e6 a caller would read an unmodified
        /// Ry of 1.1.
        /// </summary>
        private double mRy = 1.1;
        private double mRt = 1.1;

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

        public double Ry
        {
            get { return mRy; }
            set { mRy = value; }
        }

        public double Rt
        {
            get { return mRt; }
            set { mRt = value; }
        }

        public IList<MaterialStrength> MaterialStrengthList
        {
            get { return mMaterialStrength; }
            set { mMaterialStrength = value; }
        }

        public List<string> PrepareProperty()
        {
            // Ry and Rt are listed straight after fy and fu. MaterialStrengthList is not listed.
            return new List<string>() { "Name", "fy", "fu", "Ry", "Rt", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }
        public bool Rebuild() { return true; }
    }
}
