/*
 * Configures an anchorage calculation decorator for stand-off anchors in tension. The constructor
 * passes the wrapped calculation, the executable flag and the hook to the base, then registers the
 * steel and concrete tension-shear interaction checks and the result properties to show.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Class for calculating Anchorage unity checks
    /// </summary>
    public class AnchorageUnityChecksCalculationStandOffAnchorsInTension : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="anchorsCalculation"></param>
        /// <param name="isExecutable"></param>
        /// <param name="hook"></param>
        public AnchorageUnityChecksCalculationStandOffAnchorsInTension(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            // Each check is given as an expression calling an interface method, so no instance is
            // needed; the steel check comes first here.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<ISteelInteractionChecks>(i => i.InteractionTensionShearSteelCheck()),
                GetMethodInfo<IConcreteInteractionChecks>(i => i.InteractionTensionShearConcreteCheck()),
            });
            // Using nameof keeps these strings in step with IAnchorCheckResData when a property is
            // renamed.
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
