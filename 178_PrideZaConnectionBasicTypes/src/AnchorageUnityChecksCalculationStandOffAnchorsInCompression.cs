/*
 * Stand-off unity-check decorator for a gap with rounded axial force at or below zero, non-SP16
 * code and no ASD.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for stand off anchors in compression
	/// </summary>
	public class AnchorageUnityChecksCalculationStandOffAnchorsInCompression : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Uses the steel-only interaction check and shows no tension maximum, only the shear
		/// maximum and the steel interaction value.
		/// </summary>
		public AnchorageUnityChecksCalculationStandOffAnchorsInCompression(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<ISteelInteractionChecks>(i => i.InteractionTensionShearSteelCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShearSteel));
		}
	}
}
