/*
 * Configures the extended decorator for stand-off anchors in tension. After forwarding its
 * arguments to the base, it registers both interaction checks and the same four view properties as
 * the plain tension variant.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Class for calculating Anchorage unity checks
    /// </summary>
    public class AnchorageUnityChecksCalculationStandOffAnchorsInTensionExtended : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="anchorsCalculation"></param>
        /// <param name="isExecutable"></param>
        /// <param name="hook"></param>
        public AnchorageUnityChecksCalculationStandOffAnchorsInTensionExtended(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            // The concrete interaction check is listed before the steel one, the reverse of the
            // plain tension variant's order.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IConcreteInteractionChecks>(i => i.InteractionTensionShearConcreteCheck()),
                GetMethodInfo<ISteelInteractionChecks>(i => i.InteractionTensionShearSteelCheck())
            });
            // The view properties are the same as in the plain tension variant, so the two differ
            // only in check order.
            SetViewProperties(new string[]
            {
                nameof(IAnchorCheckResData.UnityCheckTensionMax),
                nameof(IAnchorCheckResData.UnityCheckShearMax),
                nameof(IAnchorCheckResData.InteractionTensionShearSteel),
                nameof(IAnchorCheckResData.InteractionTensionShearConcrete),
            });
        }
    }
}
