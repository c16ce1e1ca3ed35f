/*
 * Defines Chinese steel with defaults already in place: fy 235e6, fu and f 245e6, and both factors
 * 1.3. It also holds a preset strength table stored as a JSON string. All of these are plain
 * fields that the constructor does not touch, so every new instance starts with the same values.
 */
using GALVENO;
using GALVENO.DataModel;
using System.Collections.Generic;

namespace SyneLin.MprlModel.Material.Steel
{
    public class MprlMaterialSteelCHN : MprlMaterialSteel, IMprlMaterialSteelCHN, IPropertyBuild
    {
        public MprlMaterialSteelCHN()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.CHN;
        }

        private double mfy = 235e6;
        private double mfu = 245e6;
        /// <summary>
        /// f is separate from fu, although both start at 245e6. Changing one does not change the
        /// other.
        /// </summary>
        private double mf = 245e6;
        private double mPhiOmFy = 1.3;
        private double mPhiOmFu = 1.3;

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

        public double f
        {
            get { return mf; }
            set { mf = value; }
        }

        public double PhiOMFy
        {
            get { return mPhiOmFy; }
            set { mPhiOmFy = value; }
        }

        public double PhiOMFu
        {
            get { return mPhiOmFu; }
            set { mPhiOmFu = value; }
        }

        /// <summary>
        /// A JSON object whose List holds five bands, each with MaxThickness, Fy and Fu.
        /// MaxThickness rises through 0.008, 0.012, 0.05 and 0.08 and ends at Infinity. Fy falls
        /// from 280e6 to 230e6, while Fu stays at 410e6. Infinity is not valid in standard JSON, so
        /// the reader has to accept it.
        /// </summary>
        private string mMaterialStrength = @"{""List"":[{ ""MaxThickness"":0.008, ""Fy"":280000000, ""Fu"":410000000}, { ""MaxThickness"":0.012, ""Fy"":260000000, ""Fu"":410000000}, { ""MaxThickness"":0.05, ""Fy"":250000000, ""Fu"":410000000}, {""MaxThickness"":0.08, ""Fy"":240000000, ""Fu"":410000000}, {""MaxThickness"":Infinity, ""Fy"":230000000, ""Fu"":410000000}]}";

        public string MaterialStrengthList
        {
            get { return mMaterialStrength; }
            set { mMaterialStrength = value; }
        }

        public List<string> PrepareProperty()
        {
            // Lists f and both factors. The JSON strength table is not included.
            return new List<string>() { "Name", "fy", "fu", "f", "PhiOMFy", "PhiOMFu", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
