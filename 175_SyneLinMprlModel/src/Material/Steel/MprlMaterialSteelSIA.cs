/*
 * Defines steel for the SIA country code with four independent strengths: fy, fu, fy40 and fu40.
 * It returns a property-name list that contains all four after Name.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel.Material.IS;

namespace SyneLin.MprlModel.Material.Steel
{
    public class MprlMaterialSteelSIA : MprlMaterialSteel, IMprlMaterialSteelSIA, IPropertyBuild
    {
        public MprlMaterialSteelSIA()
        {
            MaterialType = MaterialType.Steel;
            CountryCode = CountryCode.SIA;
        }

        private double mfy;
        private double mfu;
        private double mfy40;
        private double mfu40;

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

        public List<string> PrepareProperty()
        {
            // Returns a new list on each call, with the four strengths placed before the base
            // properties.
            return new List<string>() { "Name", "fy", "fu", "fy40", "fu40", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }

        public bool Rebuild() { return true; }
    }
}
