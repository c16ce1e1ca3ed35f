/*
 * Decorates an inner anchorage calculation with the concrete shear breakout check from
 * IAnchorCommonChecks and adds its resistance column for display.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageShearBreakOutCalculation : AnchorageCalculationDecorator
    {
        /// <summary>
        /// The inner calculation, the flag and the hook go to the base first, and then this layer's
        /// check and column are registered.
        /// </summary>
        public AnchorageShearBreakOutCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // set checks
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.ConcreteShearBreakOutResistanceCheck())
            });
            // A single column is added, named through nameof after
            // ConcreteShearBreakOutResistance.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.ConcreteShearBreakOutResistance) });
        }
    }
}
