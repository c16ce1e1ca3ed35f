/*
 * Sets up an anchorage calculation decorator for washer tension blowout. The constructor hands the
 * wrapped calculation, executable flag and hook to the base class, then registers the side-face
 * blowout resistance check.
 */
using System.Linq.Expressions;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes
{
    public class AnchorageWashersTensionBlowoutCalculation : AnchorageCalculationDecorator
    {
        public AnchorageWashersTensionBlowoutCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            SetChecks(new Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.ConcreteSideFaceBlowOutResistanceCheck())
            });
            // The name matches the ConcreteEdgeFailureResistance property of IAnchorCheckResData.
            SetViewProperties(new[]
            {
                "ConcreteEdgeFailureResistance"
            });
        }
    }
}
