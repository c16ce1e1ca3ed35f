using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCheckTypes;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// Class for calculating Anchorage unity checks
    /// </summary>
    public class AnchorageUnityChecksCalculationStandOffAnchorsInCompressionSNIP : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="anchorsCalculation"></param>
        /// <param name="isExecutable"></param>
        /// <param name="hook"></param>
        public AnchorageUnityChecksCalculationStandOffAnchorsInCompressionSNIP(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
        {
            // Unlike the tension variants, this set uses the stand-off specific steel interaction
            // check instead of the general steel one, and adds the common tension-shear
            // interaction check.
            SetChecks(new System.Linq.Expressions.Expression[]
            {
                GetMethodInfo<IAnchorCommonChecks>(i => i.InteractionTensionShearCheck()),
                GetMethodInfo<IStandOffAnchorsInteractionChecks>(i => i.StandOffInteractionTensionShearSteelCheck()),
                GetMethodInfo<IConcreteInteractionChecks>(i => i.InteractionTensionShearConcreteCheck()),
            });
            // No tension maximum is listed here; the concrete interaction check set above has
            // its entry.
            SetViewProperties(new string[]
            {
                nameof(IAnchorCheckResData.UnityCheckShearMax),
                nameof(IAnchorCheckResData.InteractionTensionShearSteel),
                nameof(IAnchorCheckResData.InteractionTensionShearConcrete),
            });
        }
    }
}
