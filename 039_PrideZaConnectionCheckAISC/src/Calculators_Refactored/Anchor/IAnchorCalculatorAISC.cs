using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
    /// <summary>
    /// The anchor checks of the American code that the anchorage types run (by name) on an anchor:
    /// steel and concrete strengths, lever arm shear, bearing, stand-off anchors and the interactions.
    /// </summary>
    public interface IAnchorCalculatorAISC : IAnchorCalculator, IAnchorCommonChecks, IStandOffAnchorCommonChecks, ISteelInteractionChecks, IConcreteInteractionChecks, IEltezaChecks, ILeverArmChecks
    {
    }
}
