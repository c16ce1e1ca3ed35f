/*
 * Decorates an inner anchorage calculation so that the anchor shear force column is shown, without
 * registering any resistance check of its own.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageBaseShearForceCalculation : AnchorageCalculationDecorator
    {
        public AnchorageBaseShearForceCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
            // Only a view property is set here; since it comes from nameof, it follows any rename
            // of BoltShearForce.
            SetViewProperties(new string[] { nameof(IAnchorCheckResData.BoltShearForce) });
        }
    }
}
