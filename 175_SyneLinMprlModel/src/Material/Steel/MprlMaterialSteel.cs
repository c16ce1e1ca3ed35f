/*
 * Defines an abstract steel base and the ASTM steel class, which is marked Serializable and uses
 * the US country code. The ASTM class stores fy, fu, the ratios Ry and Rt, and a typed list of
 * MaterialStrength entries that the constructor creates empty.
 */
using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Steel
{
    public abstract class MprlMaterialSteel : MprlMaterialBase { }

    [Serializable]
    public class MprlMaterialSteelASTM : MprlMaterialSteel, IMprlMaterialSteelASTM, IPropertyBuild
    {
        public MprlMaterialSteelASTM()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.US;
            // Starting with an empty list rather than null lets callers add entries straight away.
            MaterialStrengthList = new List<MaterialStrength>();
        }

        private double mfy;

        public double fy
        {
            get { return mfy; }
            set { mfy = value; }
        }

        private double mfu;

        public double fu
        {
            get { return mfu; }
            set { mfu = value; }
        }

        private IList<MaterialStrength> mMaterialStrength;
        /// <summary>
        /// Ry and Rt have no initializer, so both start at 0.
        /// </summary>
        private double mRy;
        private double mRt;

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
            // Ry, Rt and MaterialStrengthList are not among the listed names.
            return new List<string>() { "Name", "fy", "fu", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
