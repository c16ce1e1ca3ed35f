/*
 * Decorates an inner anchorage calculation with the stand-off bending capacity check and two
 * display columns: the applied bolt moment and the moment resistance.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageStandOffBendingCalculation : AnchorageCalculationDecorator
    {
        public AnchorageStandOffBendingCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // Stand-off checks come from IStandOffAnchorCommonChecks rather than
            // IAnchorCommonChecks.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IStandOffAnchorCommonChecks>(i => i.StandOffBendingCapacityCheck())
            });
            // The force column is listed before the resistance column.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltMomentForce), nameof(IAnchorCheckResData.MomentResistance) });
        }
    }
}
