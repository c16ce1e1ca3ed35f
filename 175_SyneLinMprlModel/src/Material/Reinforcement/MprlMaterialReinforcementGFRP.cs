/*
 * Defines a glass-fibre reinforcement material with the FRP country code. It stores Ffk0, Ffk and
 * the ultimate strain EpsufULS as independent values, and it provides a memberwise clone and a
 * fixed property-name list.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;

namespace SyneLin.MprlModel.Material.Reinforcement
{
    public class MprlMaterialReinforcementGFRP : MprlMaterialReinforcement, IMprlMaterialReinforcementGFRP, IPropertyBuild
    {
        public MprlMaterialReinforcementGFRP()
        {
            MaterialType = MaterialType.Reinforcement;
            CountryCode = CountryCode.FRP;
        }

        private double ffk0;
        public double Ffk0
        {
            get { return ffk0; }
            set { ffk0 = value; }
        }

        private double ffk;
        /// <summary>
        /// Held separately from Ffk0. Nothing here computes one from the other.
        /// </summary>
        public double Ffk
        {
            get { return ffk; }
            set { ffk = value; }
        }

        private double epsufULS;
        public double EpsufULS
        {
            get { return epsufULS; }
            set { epsufULS = value; }
        }

        /// <summary>
        /// A shallow memberwise copy. The three double fields are duplicated by value.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        public List<string> PrepareProperty()
        {
            // Returns a new list on each call, with the three fibre-specific values last.
            return new List<string>() { "Name", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity", "Ffk0", "Ffk", "EpsufULS" };
        }

        public bool Rebuild() { return true; }
    }
}
