/*
 * Decorates an inner anchorage calculation with the stand-off shear capacity check and one shear
 * resistance column.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageStandOffShearCalculation : AnchorageCalculationDecorator
    {
        public AnchorageStandOffShearCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // The check is taken from IStandOffAnchorCommonChecks and takes no arguments.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IStandOffAnchorCommonChecks>(i => i.StandOffShearCapacityCheck())
            });
            // This column reuses BoltShearResistanceAnchor, the same property that the base shear
            // layer shows.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltShearResistanceAnchor) });
        }
    }
}
