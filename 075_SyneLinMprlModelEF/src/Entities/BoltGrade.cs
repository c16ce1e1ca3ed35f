using System;
using System.ComponentModel.DataAnnotations;
using GALVENO;

namespace SyneLin.MprlModelEF.Entities
{
    /// <summary>
    /// Row of a bolt grade in the library database; the storage gives it as a MaterialBoltGrade.
    /// </summary>
    public class BoltGrade
    {
        [Key]
        public Guid UniqueElementId { get; set; }

        public Guid DatabaseTableUniqueId { get; set; }

        public string Name { get; set; }

        public CountryCode CountryCode { get; set; }

        public double E { get; set; }

        public double G { get; set; }

        public double Poisson { get; set; }

        public double UnitMass { get; set; }

        public double SpecificHeat { get; set; }

        public double ThermalExpansion { get; set; }

        public double ThermalConductivity { get; set; }

        /// <summary>Ultimate strength of the bolt.</summary>
        public double Fub { get; set; }

        /// <summary>Yield strength of the bolt.</summary>
        public double Fyb { get; set; }

        public double Elongation { get; set; }
    }
}
