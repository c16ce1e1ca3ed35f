/*
 * Wraps another anchorage calculation and adds the concrete pull-out resistance check to it. The
 * base constructor runs first, so the hook is notified before the check and view property below
 * are recorded.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCheckTypes;
using System.Linq.Expressions;

namespace PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes
{
    public class AnchorageWashersTensionPulloutCalculation : AnchorageCalculationDecorator
    {
        /// <summary>
        /// AnchorageWashersTensionPulloutCalculation constructor
        /// </summary>
        /// <param name="anchorsCalculation">Decorated anchorage calculation</param>
        /// <param name="isExecutable">Decides if anchorage calculation should be executed</param>
        public AnchorageWashersTensionPulloutCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            // The lambda is never run; the base class takes only the method name and looks up
            // ConcretePullOutResistanceCheck by that name on the calculator passed to
            // ExecuteResistanceChecks.
            var checks = new Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.ConcretePullOutResistanceCheck())
            };
            SetChecks(checks);
            SetViewProperties("ConcretePullOutResistance");
        }
    }
}
