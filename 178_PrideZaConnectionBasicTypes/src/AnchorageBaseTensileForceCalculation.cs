/*
 * Decorates an inner anchorage calculation so that the anchor tension force column is shown, with
 * no check registered.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageBaseTensileForceCalculation : AnchorageCalculationDecorator
    {
        public AnchorageBaseTensileForceCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // SetChecks is never called, so this layer adds only the BoltTensionForce column name.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltTensionForce) });
        }
    }
}
