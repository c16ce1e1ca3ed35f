/*
 * Produces standard clause references. One method looks a key up in a resource manager and fills
 * that text's placeholders, while the others return fixed reference strings.
 */
using System;
using System.Resources;

namespace PrideZa.Connections.PresentationLogic.Formulas
{
	public static class CodeReferencesHelper
	{
		public static string GetCodeReferenceString(ResourceManager codeReferenceManager, String codeReferenceString, params string[] translatedSpecifications)
		{
			if (codeReferenceManager != null && !String.IsNullOrEmpty(codeReferenceString))
			{
				String codeReference = codeReferenceManager.GetString(codeReferenceString);
				if (codeReference != null)
				{
					// The resource text is a composite format string, and each {n} placeholder
					// takes the n-th translated specification; a placeholder with no matching
					// argument makes String.Format throw FormatException.
					return String.Format(codeReference, translatedSpecifications);
				}
			}
			// A null manager, an empty key or a key missing from the resources all yield an empty
			// string, never null.
			return String.Empty;
		}

		public static string GetHollowSectionReductionPRESTANDARD()
		{
			return $"FprEN 1993-1-8:2023 – {PrideZa.SteelCommon.PresentationLogic.Properties.Resources.Table} 9.1";
		}

		public static string GetUnprotectedInternalSteelwork()
		{
			return "EN 1993-1-2 – 4.2.5.1";
		}

		public static string GetBracedSystemStiffness()
		{
			return "EN 1993-1-8 – 5.2.2.5";
		}

		public static string GetLocalDeformationLimit()
		{
			return "CIDECT DG 1, 3 – 1.1";
		}
	}
}
