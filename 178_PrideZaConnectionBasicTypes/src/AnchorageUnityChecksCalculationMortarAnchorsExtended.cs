/*
 * Mortar-layer unity-check decorator that the factory enables for NTA or ACI318M, regardless of
 * ASD.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for mortar anchors extended
	/// </summary>
	public class AnchorageUnityChecksCalculationMortarAnchorsExtended : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Same check and displayed properties as the plain mortar variant; only the enabling
		/// condition in the factory differs.
		/// </summary>
		public AnchorageUnityChecksCalculationMortarAnchorsExtended(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<IAnchorCommonChecks>(i => i.InteractionTensionShearCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckTensionMax)
				, nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShear));
		}
	}
}
