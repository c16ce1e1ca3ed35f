/*
 * Decorates an inner anchorage calculation with two stand-off checks, tensile and compression
 * capacity, and adds only the tension resistance column.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageStandOffTensionCalculation : AnchorageCalculationDecorator
    {
        public AnchorageStandOffTensionCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // The flags are the opposite of the stand-off compression layer's: the tensile check
            // gets false and the compression check gets true, with the tensile check first in the
            // array.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IStandOffAnchorCommonChecks>(i => i.StandOffTensileCapacityCheck(false)),
                GetMethodInfo<IStandOffAnchorCommonChecks>(i => i.StandOffCompressionCapacity(true))
            });
            // Only one column is added, even though two checks are registered above.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltTensionResistance) });
        }
    }
}
