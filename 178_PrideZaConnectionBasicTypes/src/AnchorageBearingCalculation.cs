using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// The bearing check comes from IEltezaChecks rather than IAnchorCommonChecks, and no view
    /// properties are set, so no extra columns are shown.
    /// </summary>
    public class AnchorageBearingCalculation : AnchorageCalculationDecorator
    {
        public AnchorageBearingCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IEltezaChecks>(i => i.AnchorBearingResistanceCheck())
            });
        }
    }
}
