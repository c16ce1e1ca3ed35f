/*
 * Decorates an inner anchorage calculation with the bolt tension resistance check from
 * IAnchorCommonChecks and its resistance column.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageBaseTensionCalculation : AnchorageCalculationDecorator
    {
        public AnchorageBaseTensionCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // The argument false is fixed inside the registered expression, so every instance of
            // this layer registers the same call, always with false.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.BoltTensionResistanceCheck(false))
            });
            // Adds one column, the bolt tension resistance, next to whatever columns the inner
            // calculation supplies.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltTensionResistance) });
        }
    }
}
