/*
 * Groups design settings into general and fire parts. The general part nests three Shared classes:
 * autodesign targets for welds and bolts, bolt detailing distances, and general design choices.
 * The fire part nests curve, material degradation and fire protection settings, none of which
 * carries a KeyPrefix.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.StructModel.Structure.FireExposure;
using PrideZa.SharedSettings.Attributes;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public class Design
    {
        public DesignGeneral General { get; set; }
        public Fire Fire { get; set; }
    }

    public class DesignGeneral
    {
        public DesignGeneralGeneral General { get; set; }
        public Autodesign Autodesign { get; set; }
        public BoltsDetailing BoltsDetailing { get; set; }
    }

    /// <summary>
    /// Holds a temperature calculation mode beside three nested groups. Each nested group is a
    /// reference that stays null until set.
    /// </summary>
    public class Fire
    {
        public FireDesignCalculationMode TemperatureCalculation { get; set; }
        public FireCurve FireCurve { get; set; }
        public MaterialDegradation MaterialDegradation { get; set; }
        public FireProtection FireProtection { get; set; }
    }

    public class FireCurve
    {
        public FireResistanceClassType FireResistanceClass { get; set; }
        public FireCurveType FireCurveType { get; set; }
        public double AlphaC { get; set; }
        public double EpsM { get; set; }
        public double EpsF { get; set; }
    }

    public class FireProtection
    {
        public bool IsFireProtection { get; set; }
        public FireProtectionEncasementType Encasement { get; set; }
        public double SpecificHeatCp { get; set; }
        public double ThicknessDp { get; set; }
        public double ThermalConductivityLambdaP { get; set; }
        public double UnitMassRhoP { get; set; }
    }

    public class MaterialDegradation
    {
        public SteelMaterialDegradationType SteelPlates { get; set; }
        public SteelMaterialDegradationType Bolts { get; set; }
        public SteelMaterialDegradationType Welds { get; set; }
    }

    /// <summary>
    /// Bolt and weld utilization targets are separate doubles, kept next to a weld overstrength
    /// factor and the weld autodesign method.
    /// </summary>
    [KeyPrefix("Shared")]
    public class Autodesign
    {
        public WeldAutodesignMethod WeldsAutodesignMethod { get; set; }
        public double WeldsOverstrengthFactor { get; set; }
        public double WeldsTargetCapacityUtilization { get; set; }
        public double BoltsTargetCapacityUtilization { get; set; }
    }

    [KeyPrefix("Shared")]
    public class BoltsDetailing
    {
        public double EndDistance { get; set; }
        public double EdgeDistance { get; set; }
        public double Spacing { get; set; }
        public double WallDistance { get; set; }
    }

    /// <summary>
    /// MaxNumberOfFinplateBoltRows is an int. CleatSectionId points to an item through a table and
    /// item Guid pair, the same way the material defaults do.
    /// </summary>
    [KeyPrefix("Shared")]
    public class DesignGeneralGeneral
    {
        public WeldSizeType WeldSizeIndicationMethod { get; set; }
        public double BeamResistancePercentageForPreDesign { get; set; }
        public ManufacturingPreference ManufacturingPreference { get; set; }
        public int MaxNumberOfFinplateBoltRows { get; set; }
        public MprlItemIdentifier CleatSectionId { get; set; }
    }
}
