/*
 * Returns fixed code-reference strings naming the standard behind a fire curve or a material
 * degradation choice, with one method per region and topic; nothing is computed or looked up.
 */
namespace GALVENO.ApplicationSettings.FireDesign
{
	public static class FireDesignHelper
	{
		public static string GetFireCurveTypeCodeReferenceEuropean()
		{
			return "EN 1991-1-2:2004";
		}

		public static string GetFireCurveTypeCodeReferenceAmerican()
		{
			return "ASTM E119";
		}

		public static string GetSteelMaterialDegradationCodeReferenceEuropean()
		{
			return "EN 1993-1-2:2005";
		}

		public static string GetSteelMaterialDegradationCodeReferenceAmerican()
		{
			return "AISC 360-16";
		}

		public static string GetSteelMaterialDegradationCodeReferenceCanadian()
		{
			return "CSA S16-14";
		}

		public static string GetConcreteMaterialDegradationCodeReferenceEuropean()
		{
			return "EN 1992-1-2:2004";
		}
	}
}
