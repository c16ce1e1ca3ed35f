/*
 * Configures the stand-off-anchors-in-tension decorator for the Asd case. The constructor forwards
 * its arguments to the base, then registers a single check and the properties to view.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Class for calculating Anchorage unity checks
    /// </summary>
    public class AnchorageUnityChecksCalculationStandOffAnchorsInTensionAsd : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="anchorsCalculation"></param>
        /// <param name="isExecutable"></param>
        /// <param name="hook"></param>
        public AnchorageUnityChecksCalculationStandOffAnchorsInTensionAsd(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            // Only the steel tension-shear interaction check is registered; the concrete one used
            // by the other tension variants is left out.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<ISteelInteractionChecks>(i => i.InteractionTensionShearSteelCheck())
            });
            // Matches the single check: InteractionTensionShearConcrete is omitted, while the
            // tension and shear maxima stay.
            SetViewProperties(new string[]
            {
                nameof(IAnchorCheckResData.UnityCheckTensionMax),
                nameof(IAnchorCheckResData.UnityCheckShearMax),
                nameof(IAnchorCheckResData.InteractionTensionShearSteel),
            });
        }
    }
}
