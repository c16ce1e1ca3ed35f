/*
 * Chain decorator for mortar-layer unity checks; the factory enables it with mortar contact for
 * codes other than NTA, ACI318M and SP16 when ASD is off.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for mortar anchors
	/// </summary>
	public class AnchorageUnityChecksCalculationMortarAnchors : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Registers the common tension–shear interaction check and displays the maximum tension
		/// and shear unity checks with the interaction result.
		/// </summary>
		public AnchorageUnityChecksCalculationMortarAnchors(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<IAnchorCommonChecks>(i => i.InteractionTensionShearCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckTensionMax)
				, nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShear));
		}
	}
}
