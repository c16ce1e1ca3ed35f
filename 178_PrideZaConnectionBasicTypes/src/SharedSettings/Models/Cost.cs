/*
 * Describes cost settings as a tree. Cost splits into user preferences and defaults. The defaults
 * hold unit price lists for steel parts, fillet welds, butt welds and bolt assemblies, plus a hole
 * drilling price given as a percentage of the bolt assembly price. Price lists are List subclasses
 * whose entries are keyed by grade identifier, plate thickness or bolt diameter. None of these
 * classes carries a KeyPrefix.
 */
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    public class Cost
    {
        public CostUserPreferences CostUserPreferences { get; set; }
        public CostDefaults CostDefaults { get; set; }
    }

    public class CostDefaults
    {
        public SteelParts SteelParts { get; set; }
        public FilletWelds FilletWelds { get; set; }
        public ButtWelds ButtWelds { get; set; }
        public BoltAssemblies BoltAssemblies { get; set; }
        public HoleDrilling HoleDrilling { get; set; }
    }

    public class BoltAssemblies
    {
        public BoltGradeUnitCosts UnitCosts { get; set; }
    }

    public class ButtWelds
    {
        public PlateThicknessWeldUnitCosts UnitCosts { get; set; }
        public bool AssumeDoubleBevelWeld { get; set; }
        public double ThicknessLowerLimit { get; set; }
    }

    public class FilletWelds
    {
        public PlateThicknessWeldUnitCosts UnitCosts { get; set; }
    }

    public class HoleDrilling
    {
        public double PercOfBoltAssemblyPrice { get; set; }
    }

    /// <summary>
    /// BoltDiameter is nullable, so an entry can carry a UnitCost with no diameter.
    /// PlateThicknessWeldCost does the same with PlateThickness.
    /// </summary>
    public class BoltDiameterCost
    {
        public double? BoltDiameter { get; set; }
        public double UnitCost { get; set; }
    }

    public class BoltGradeCost
    {
        public MprlItemIdentifier BoltGradeId { get; set; }
        public System.Collections.Generic.List<BoltDiameterCost> UnitCosts { get; set; }
    }

    /// <summary>
    /// Adds nothing to List; the subclass only gives this price list its own type. A bolt price is
    /// found by grade entry first, then in that grade's list of diameter entries.
    /// </summary>
    public class BoltGradeUnitCosts : System.Collections.Generic.List<BoltGradeCost>
    {
    }

    public class PlateThicknessWeldCost
    {
        public double? PlateThickness { get; set; }
        public double UnitCost { get; set; }
    }

    public class PlateThicknessWeldUnitCosts : System.Collections.Generic.List<PlateThicknessWeldCost>
    {
    }

    public class SteelGradeUnitCost
    {
        public MprlItemIdentifier SteelGradeId { get; set; }
        public double UnitCost { get; set; }
    }

    public class SteelGradeUnitCosts : System.Collections.Generic.List<SteelGradeUnitCost>
    {
    }

    public class SteelParts
    {
        public SteelGradeUnitCosts UnitCosts { get; set; }
    }

    public class CostUserPreferences
    {
        public bool CalculateCost { get; set; }
        public string CurrencyUnitSymbol { get; set; }
    }
}
