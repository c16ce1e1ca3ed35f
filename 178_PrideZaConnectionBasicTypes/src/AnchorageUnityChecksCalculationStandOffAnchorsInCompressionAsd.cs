/*
 * Stand-off compression unity-check decorator enabled by the ASD flag with gap contact and rounded
 * axial force at or below zero.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for stand off anchors in compression
	/// </summary>
	public class AnchorageUnityChecksCalculationStandOffAnchorsInCompressionAsd : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Same steel interaction check and two display properties as the non-ASD compression
		/// variant; with SP16 and ASD, the SNIP variant can also be enabled.
		/// </summary>
		public AnchorageUnityChecksCalculationStandOffAnchorsInCompressionAsd(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<ISteelInteractionChecks>(i => i.InteractionTensionShearSteelCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShearSteel));
		}
	}
}
