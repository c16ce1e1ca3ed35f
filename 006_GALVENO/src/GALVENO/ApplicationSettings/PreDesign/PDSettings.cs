/*
 * Serializable pre-design settings whose property initializers carry the defaults: resistance
 * percentage 0.5, rounding precisions from 0.005 down to 0.001, bolt end, edge, spacing and wall
 * multipliers of 2, 2, 3 and 2.3, at most 2 fin plate bolt rows, an overstrength factor of 1.4,
 * and weld and bolt target utilization of 0.9. Initializers run inside the constructor, so a
 * property missing from loaded XML keeps its default while stored values overwrite it. The web
 * cleat and flange cleat library ids start with the same GUID. DisplayName starts null, and
 * enum-typed properties, UnitSystem included, start at their zero value.
 */
using System;
using GALVENO.Units;
using System.ComponentModel;
using System.Xml.Serialization;

namespace GALVENO.ApplicationSettings.PreDesign
{
    /// <summary>
    /// Class contains PreDesign settings, this class is used also for loading and saving those settings.
    /// </summary>
    [Serializable]
    public class PDSettings : IPDSettings
    {
        /// <inheritdoc cref="IPDSettings.ResistancePercentage"/>
        public double ResistancePercentage { get; set; } = 0.5;

        /// <inheritdoc cref="IPDSettings.PreferredRounding"/>
        public PreferredRounding PreferredRounding { get; set; }

        /// <inheritdoc cref="IPDSettings.ManufacturingPreference"/>
        public ManufacturingPreference ManufacturingPreference { get; set; }

        /// <inheritdoc cref="IPDSettings.PrecisionRoundingPlate"/>
        public double PrecisionRoundingPlate { get; set; } = 0.005;

        /// <inheritdoc cref="IPDSettings.PrecisionRoundingBoltGrid"/>
        public double PrecisionRoundingBoltGrid { get; set; } = 0.0025;

        /// <inheritdoc cref="IPDSettings.PrecisionRoundingPltThickness"/>
        public double PrecisionRoundingPltThickness { get; set; } = 0.002;

        /// <inheritdoc cref="IPDSettings.PrecisionRoundingWeld"/>
        public double PrecisionRoundingWeld { get; set; } = 0.001;

        /// <inheritdoc cref="IPDSettings.BoltsEndDistanceMultiplier"/>
        public double BoltsEndDistanceMultiplier { get; set; } = 2;

        /// <inheritdoc cref="IPDSettings.BoltsEdgeDistanceMultiplier"/>
        public double BoltsEdgeDistanceMultiplier { get; set; } = 2;

        /// <inheritdoc cref="IPDSettings.BoltsSpacingMultiplier"/>
        public double BoltsSpacingMultiplier { get; set; } = 3;

        /// <inheritdoc cref="IPDSettings.BoltsWallMultiplier"/>
        public double BoltsWallMultiplier { get; set; } = 2.3;

        /// <inheritdoc cref="IPDSettings.MaxNumberOfFinPlateBoltRows"/>
        public int MaxNumberOfFinPlateBoltRows { get; set; } = 2;

        /// <inheritdoc cref="IPDSettings.WebCleatLibraryId"/>
        public Guid WebCleatLibraryId { get; set; } = Guid.Parse("1d72030a-d9d1-4165-98eb-d5deea740a04");

        /// <inheritdoc cref="IPDSettings.FlangeCleatLibraryId"/>
        public Guid FlangeCleatLibraryId { get; set; } = Guid.Parse("1d72030a-d9d1-4165-98eb-d5deea740a04");

        /// <inheritdoc cref="IPDSettings.OverstrengthFactor"/>
        public double OverstrengthFactor { get; set; } = 1.4;

        /// <inheritdoc cref="IPDSettings.TargetUtilizationWeld"/>
        public double TargetUtilizationWeld { get; set; } = 0.9;

        /// <inheritdoc cref="IPDSettings.TargetUtilizationBolt"/>
        public double TargetUtilizationBolt { get; set; } = 0.9;

        /// <inheritdoc />
        public string DisplayName { get; set; }

        /// <inheritdoc />
        public EUnitSystem UnitSystem { get; set; }

        /// <inheritdoc />
        public SettingsType GetSettingsType()
        {
            // The kind is fixed for the class and does not depend on DisplayName or on any stored
            // value.
            return SettingsType.PreDesign;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Returns the fixed label "Pre-design" and ignores DisplayName, so instances with
            // different display names print the same text.
            return "Pre-design";
        }

        /// <inheritdoc cref="IPDSettings.WeldSizeType"/>
        public WeldSizeType WeldSizeType { get; set; }

        /// <inheritdoc cref="IPDSettings.InitialAutodesignType"/>
        public InitialAutodesignType InitialAutodesignType { get; set; }
    }
}
