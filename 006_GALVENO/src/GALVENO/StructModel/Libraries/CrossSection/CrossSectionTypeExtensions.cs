/*
 * Maps a library cross-section type to a CssType category, folding each rolled shape and its Par
 * counterpart into one shared category.
 */
using SyneLin.MprlModel;

namespace GALVENO.StructModel.Libraries.CrossSection
{
	public static class CrossSectionTypeExtensions
	{
		public static CssType GetCssType(this CrossSectionType crossSectionType)
		{
			switch (crossSectionType)
			{
				case CrossSectionType.RolledI:
				case CrossSectionType.RolledIPar:
					return CssType.SectionI;

				case CrossSectionType.RolledU:
				case CrossSectionType.RolledUPar:
					return CssType.SectionU;

				case CrossSectionType.RolledRHS:
				case CrossSectionType.RolledRhsPar:
					return CssType.SectionB;

				case CrossSectionType.RolledT:
				case CrossSectionType.RolledTI:
					return CssType.SectionTRolled;

				case CrossSectionType.RolledAngle:
				case CrossSectionType.RolledLPar:
					return CssType.SectionL;

				case CrossSectionType.RolledCHS:
				case CrossSectionType.CHSPar:
					return CssType.SectionO;

				// O is kept apart from RolledCHS and CHSPar, which map to SectionO instead.
				case CrossSectionType.O:
					return CssType.SectionO_new;

				// Any unlisted type falls back to AllCss rather than throwing.
				default:
					return CssType.AllCss;
			}
		}
	}
}
