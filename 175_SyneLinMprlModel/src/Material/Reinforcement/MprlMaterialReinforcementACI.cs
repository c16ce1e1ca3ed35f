/*
 * Defines ACI reinforcing steel as a reinforcement material with the US country code. It holds
 * yield strength Fy, ultimate strength Fu and ultimate strain Epssu, and it supplies a memberwise
 * clone and a fixed list of property names.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Reinforcement
{
    public class MprlMaterialReinforcementACI : MprlMaterialReinforcement, IMprlMaterialReinforcementACI, IPropertyBuild
    {
        public MprlMaterialReinforcementACI()
        {
            MaterialType = MaterialType.Reinforcement;
            CountryCode = CountryCode.US;
        }

        private double fy;
        public double Fy
        {
            get { return fy; }
            set { fy = value; }
        }

        private double fu;
        public double Fu
        {
            get { return fu; }
            set { fu = value; }
        }

        private double epssu;
        public double Epssu
        {
            get { return epssu; }
            set { epssu = value; }
        }

        /// <summary>
        /// MemberwiseClone returns a shallow copy. Value fields such as fy are duplicated, while
        /// any reference-type fields would stay shared with the original.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        public List<string> PrepareProperty()
        {
            // Returns a new list on each call. The names are ordered with the base properties
            // first and Fy, Fu and Epssu last.
            return new List<string>() { "Name", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity", "Fy", "Fu", "Epssu" };
        }
        public bool Rebuild() { return true; }
    }
}
