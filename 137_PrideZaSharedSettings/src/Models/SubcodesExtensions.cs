/*
 * Maps the Subcodes enum of this namespace to code-edition enums from other libraries: the Aisc
 * subcodes to AmericanSubcode, the Csa subcodes to CanadianCodeEdition, and the annex subcodes to
 * NationalAnnexCode and back. Each method is a plain switch, and any value it does not list throws
 * NotImplementedException. Calling the wrong converter for a subcode family therefore fails at run
 * time instead of returning a default.
 */
using System;

using SyneLin.WsLibCssService;
using GALVENO.StructModel.CodeEditions;

using CIBasics = PrideZa.SharedSettings.Models;
namespace PrideZa.SharedSettings.Models
{
	/// <summary>
	/// Convert subcodes between casing applications
	/// </summary>
	public static class SubcodesExtensions
	{
		/// <summary>
		/// The six cases pair members with identical names, so the result is the AmericanSubcode
		/// member of the same name.
		/// </summary>
		public static AmericanSubcode GetAmericanCodeEdition(this CIBasics.Subcodes subcode)
		{
			switch (subcode)
			{
				case CIBasics.Subcodes.Aisc36010Asd:
					return AmericanSubcode.Aisc36010Asd;
				case CIBasics.Subcodes.Aisc36016Asd:
					return AmericanSubcode.Aisc36016Asd;
				case CIBasics.Subcodes.Aisc36022Asd:
					return AmericanSubcode.Aisc36022Asd;
				case CIBasics.Subcodes.Aisc36010Lrfd:
					return AmericanSubcode.Aisc36010Lrfd;
				case CIBasics.Subcodes.Aisc36016Lrfd:
					return AmericanSubcode.Aisc36016Lrfd;
				case CIBasics.Subcodes.Aisc36022Lrfd:
					return AmericanSubcode.Aisc36022Lrfd;
			}

			// Reached by every subcode outside the six above, since the switch has no default.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Only CsaS1619 and CsaS1614 are mapped, to Csa20 and Csa16 respectively; every other
		/// subcode throws.
		/// </summary>
		public static CanadianCodeEdition GetCanadianCodeEdition(this CIBasics.Subcodes subcode)
		{
			switch (subcode)
			{
				case CIBasics.Subcodes.CsaS1619:
					return CanadianCodeEdition.Csa20;
				case CIBasics.Subcodes.CsaS1614:
					return CanadianCodeEdition.Csa16;
			}

			throw new NotImplementedException();
		}

		/// <summary>
		/// Ten subcodes map to national annexes, with EuConcrete going to EurocodeRecommended; all
		/// others, including the Aisc and Csa subcodes, throw.
		/// </summary>
		public static GALVENO.Services.Setup.NationalAnnexCode GetEurocodeAnnex(this CIBasics.Subcodes subcode)
		{
			switch (subcode)
			{
				case CIBasics.Subcodes.Austria:
					return GALVENO.Services.Setup.NationalAnnexCode.Austria;
				case CIBasics.Subcodes.EuConcrete:
					return GALVENO.Services.Setup.NationalAnnexCode.EurocodeRecommended;
				case CIBasics.Subcodes.Czechia:
					return GALVENO.Services.Setup.NationalAnnexCode.Czechia;
				case CIBasics.Subcodes.Slovak:
					return GALVENO.Services.Setup.NationalAnnexCode.Slovak;
				case CIBasics.Subcodes.German:
					return GALVENO.Services.Setup.NationalAnnexCode.German;
				case CIBasics.Subcodes.Dutch:
					return GALVENO.Services.Setup.NationalAnnexCode.Dutch;
				case CIBasics.Subcodes.Belgium:
					return GALVENO.Services.Setup.NationalAnnexCode.Belgium;
				case CIBasics.Subcodes.UnitedKingdom:
					return GALVENO.Services.Setup.NationalAnnexCode.UnitedKingdom;
					case CIBasics.Subcodes.Singapore:
						return GALVENO.Services.Setup.NationalAnnexCode.Singapore;
				case CIBasics.Subcodes.Poland:
					return GALVENO.Services.Setup.NationalAnnexCode.Poland;
			}

			throw new NotImplementedException();
		}

		/// <summary>
		/// Inverse of GetEurocodeAnnex over the same ten pairs, so
		/// GetSubcodeFromEurocodeAnnex(GetEurocodeAnnex(s)) returns s for each of them; an annex
		/// code not listed throws.
		/// </summary>
		public static CIBasics.Subcodes GetSubcodeFromEurocodeAnnex(this GALVENO.Services.Setup.NationalAnnexCode annexCode)
		{
			switch (annexCode)
			{
				case GALVENO.Services.Setup.NationalAnnexCode.Austria:
					return CIBasics.Subcodes.Austria;
				case GALVENO.Services.Setup.NationalAnnexCode.EurocodeRecommended:
					return CIBasics.Subcodes.EuConcrete;
				case GALVENO.Services.Setup.NationalAnnexCode.Czechia:
					return CIBasics.Subcodes.Czechia;
				case GALVENO.Services.Setup.NationalAnnexCode.Slovak:
					return CIBasics.Subcodes.Slovak;
				case GALVENO.Services.Setup.NationalAnnexCode.German:
					return CIBasics.Subcodes.German;
				case GALVENO.Services.Setup.NationalAnnexCode.Dutch:
					return CIBasics.Subcodes.Dutch;
				case GALVENO.Services.Setup.NationalAnnexCode.Belgium:
					return CIBasics.Subcodes.Belgium;
				case GALVENO.Services.Setup.NationalAnnexCode.UnitedKingdom:
					return CIBasics.Subcodes.UnitedKingdom;
					case GALVENO.Services.Setup.NationalAnnexCode.Singapore:
						return CIBasics.Subcodes.Singapore;
				case GALVENO.Services.Setup.NationalAnnexCode.Poland:
					return CIBasics.Subcodes.Poland;
			}

			throw new NotImplementedException();
		}
	}
}
