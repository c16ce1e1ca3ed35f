/*
 * Chain decorator for direct-contact unity checks; the factory enables it for direct contact with
 * codes other than NTA and ACI318M when ASD is off.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;

namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The set of unity checks for anchors in direct contact
	/// </summary>
	public class AnchorageUnityChecksCalculationDirectAnchors : Check.Anchorage.AnchorsCalculationTypes.AnchorageCalculationDecorator
	{
		/// <summary>
		/// Registers the common tension–shear interaction check and displays maximum tension and
		/// shear unity checks plus the interaction result; nameof binds each name to its
		/// IAnchorCheckResData property.
		/// </summary>
		public AnchorageUnityChecksCalculationDirectAnchors(IAnchorageCalculation anchorsCalculation, bool isExecutable, IAnchorageCalculationHook hook) : base(anchorsCalculation, isExecutable, hook)
		{
			SetChecks(this.GetMethodInfo<IAnchorCommonChecks>(i => i.InteractionTensionShearCheck()));

			SetViewProperties(nameof(IAnchorCheckResData.UnityCheckTensionMax)
				, nameof(IAnchorCheckResData.UnityCheckShearMax), nameof(IAnchorCheckResData.InteractionTensionShear));
		}
	}
}
