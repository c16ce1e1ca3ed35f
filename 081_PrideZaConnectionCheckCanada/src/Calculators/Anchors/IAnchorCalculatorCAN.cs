using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionCheckCanada.Calculators.Anchors
{
    /// <summary>
    /// The anchor checks to the Canadian code: the common anchor checks, the stand-off checks and
    /// the steel and concrete tension-shear interactions, which the anchorage decorators call.
    /// </summary>
    public interface IAnchorCalculatorCAN : IAnchorCalculator, IAnchorCommonChecks, IStandOffAnchorCommonChecks, ISteelInteractionChecks, IConcreteInteractionChecks
    {
    }
}
