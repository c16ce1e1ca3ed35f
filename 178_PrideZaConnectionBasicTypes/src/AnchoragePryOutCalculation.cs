/*
 * Decorates an inner anchorage calculation with the concrete pry-out shear check and its
 * resistance column.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchoragePryOutCalculation : AnchorageCalculationDecorator 
    {
        public AnchoragePryOutCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // The check comes from IAnchorCommonChecks, the same interface used by the breakout
            // and base shear layers, and takes no arguments.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.ConcreteShearPryOutResistanceCheck())
            });
            // The property name is used as it stands; nameof fails to compile if the property is
            // renamed without this line changing too.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.ConcretePryOutfailureResistance) });
        }
    }
}
