using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionCheckEN.Calculators.Anchors;

/// <summary>
/// The anchor checks of the European code that the anchorage types run (by name) on an anchor:
/// steel and concrete resistances, lever arm shear, bearing, stand-off anchors and the interactions.
/// </summary>
public interface IAnchorCalculatorEN : IAnchorCalculator, IAnchorCommonChecks, IStandOffAnchorCommonChecks, ISteelInteractionChecks, IConcreteInteractionChecks, IEltezaChecks, ILeverArmChecks
{
}
