/*
 * Direct-contact unity-check decorator for NTA and ACI318M.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for anchors in direct contact
	/// </summary>
	public class AnchorageUnityChecksCalculationDirectAnchorsExtended : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Its check and displayed properties match the non-extended direct variant exactly; the
		/// two differ only in when the factory's flag enables them, and this one ignores ASD.
		/// </summary>
		public AnchorageUnityChecksCalculationDirectAnchorsExtended(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<IAnchorCommonChecks>(i => i.InteractionTensionShearCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckTensionMax), nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShear));
		}
	}
}
