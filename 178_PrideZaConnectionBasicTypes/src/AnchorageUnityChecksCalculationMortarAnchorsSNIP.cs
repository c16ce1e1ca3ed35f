/*
 * Mortar-layer unity-check decorator that the factory enables only under SP16 with mortar contact.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for mortar anchors SNIP
	/// </summary>
	public class AnchorageUnityChecksCalculationMortarAnchorsSNIP : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Registers the same interaction check and three display properties as the other mortar
		/// variants, regardless of ASD.
		/// </summary>
		public AnchorageUnityChecksCalculationMortarAnchorsSNIP(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<IAnchorCommonChecks>(i => i.InteractionTensionShearCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckTensionMax)
				, nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShear));
		}
	}
}
