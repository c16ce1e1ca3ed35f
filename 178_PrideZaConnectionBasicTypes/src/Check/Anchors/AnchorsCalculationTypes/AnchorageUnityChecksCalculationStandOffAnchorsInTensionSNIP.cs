/*
 * Wraps another anchorage calculation and adds two stand-off anchor interaction checks, steel then
 * concrete. The base class invokes them by method name, in array order, after the wrapped
 * calculation has run its own checks. The two view properties are kept only when the calculation
 * was created as executable; otherwise the list stays empty.
 */
using System.Linq.Expressions;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCheckTypes;

namespace PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes
{
    public class AnchorageUnityChecksCalculationStandOffAnchorsInTensionSNIP : AnchorageCalculationDecorator
    {
        public AnchorageUnityChecksCalculationStandOffAnchorsInTensionSNIP(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            var checks = new Expression[]
            {
                GetMethodInfo<IStandOffAnchorsInteractionChecks>(i => i.StandOffInteractionTensionShearSteelCheck()),
                GetMethodInfo<IStandOffAnchorsInteractionChecks>(i => i.StandOffInteractionTensionShearConcreteCheck())
            };
            SetChecks(checks);
            SetViewProperties("InteractionTensionShearSteel", "InteractionTensionShearConcrete");
        }
    }
}
