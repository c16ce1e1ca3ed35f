/*
 * Decorates an inner anchorage calculation with the concrete cone tension breakout check from
 * IAnchorCommonChecks and adds its resistance column.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageConeTensionBreakoutCalculation : AnchorageCalculationDecorator
    {
        public AnchorageConeTensionBreakoutCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // Exactly one check is registered, and it takes no arguments, unlike the tension
            // layers, which pass a boolean flag.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.ConeTensionBreakoutResistanceCheck())
            });
            // Naming the ConeBreakoutResistance property through nameof keeps the column name in
            // step with the property.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.ConeBreakoutResistance) });
        }
    }
}
