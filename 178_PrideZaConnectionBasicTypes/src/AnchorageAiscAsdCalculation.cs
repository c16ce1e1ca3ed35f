/*
 * Decorates an inner anchorage calculation, passing the inner calculation, the executable flag and
 * the hook to the decorator base unchanged.
 */
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageAiscAsdCalculation : AnchorageCalculationDecorator
    {
        /// <summary>
        /// The body is empty, so this layer registers no checks and no view properties of its own.
        /// </summary>
        public AnchorageAiscAsdCalculation(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook)
            : base(anchorsCalculation, isExecutable, hook)
        {
        }
    }
}
