using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using GALVENO.Units;

namespace GALVENO.ApplicationSettings.Cost
{
    /// <summary>
    /// A single rate row; the part's totals are summed from the Value entries.
    /// </summary>
    [Serializable]
    public class CostItem
    {
        public string Title { get; set; }

        public double MetaData { get; set; }

        /// <summary>
        /// Value is in currency per kilograms = Sum of these together for used part -> resulting in money 
        /// </summary>
        public double Value { get; set; }
    }

    /// <summary>
    /// Groups a set of cost rows under one header, used here for bolt grades.
    /// </summary>
    [Serializable]
    public class CostSet
    {
        public string HeaderItem { get; set; }

        public List<CostItem> CostItems { get; set; }
    }



    /// <summary>
    /// No defaults are set; the lists stay null until they are assigned or deserialized, so check
    /// for null before iterating.
    /// </summary>
    [Serializable]
    public class CostSettings : ICostSettings
    {
        /// <summary>
        /// Gets or sets if cost calculation is active or not
        /// </summary>
        
        public bool CalculateCost { get; set; }

        /// <summary>
        /// Gets or sets currency which will be next to the value
        /// </summary>
        public string Currency { get; set; }

        public List<CostItem> SteelPartsCost { get; set; }

        public List<CostItem> FilletWeldsCost { get; set; }

        public List<CostItem> ButtWeldsCost { get; set; }

        public List<CostSet> BoltGradesCost { get; set; }

        public bool AssumeDoubleBevelWeldsForThickPlates { get; set; }

        /// <summary>
        /// A percentage estimate of the cost of drilling holes.
        /// </summary>
        public double HoleDrillCostEstimationPercentage { get; set; }

        public double ButtWeldPlateThicknessLowerLimit { get; set; }

        public string DisplayName { get; set; }
        
        public EUnitSystem UnitSystem { get; set; }

        public SettingsType GetSettingsType()
        {
            return SettingsType.Cost;
        }

        public override string ToString()
        {
            return "Cost";
        }
    }
}
