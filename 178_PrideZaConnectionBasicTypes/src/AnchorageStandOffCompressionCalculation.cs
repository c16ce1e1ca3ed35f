/*
 * Decorates an inner anchorage calculation with two stand-off checks, tensile and compression
 * capacity, and shows the tension force next to the compression resistance.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageStandOffCompressionCalculation : AnchorageCalculationDecorator
    {
        public AnchorageStandOffCompressionCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // The tensile check is registered with true and the compression check with false,
            // which is the reverse of the flags the stand-off tension layer uses.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IStandOffAnchorCommonChecks>(i => i.StandOffTensileCapacityCheck(true)),
                GetMethodInfo<IStandOffAnchorCommonChecks>(i => i.StandOffCompressionCapacity(false))
            });
            // Force is listed first, followed by the compression resistance.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltTensionForce), nameof(IAnchorCheckResData.CompressionResistance) });
        }
    }
}
