/*
 * Converts between NationalAnnexCode and the service library's AnnexType by matching names one to
 * one. French has no AnnexType counterpart and throws with its own message. Any other value
 * without a case, in either direction, throws NotImplementedException. For every mapped code, a
 * round trip from code to annex and back returns the starting value.
 */
using SyneLin.WsLibCssService;
using System;
using System.Linq;

namespace GALVENO.Services.Setup
{
	public static class NationalAnnexCodeExtensions
	{
		/// <summary>
		/// Throws for French and for any member not listed, so adding an annex needs a case in both
		/// methods.
		/// </summary>
		public static AnnexType GetAnnexType(this NationalAnnexCode code)
		{
			switch (code)
			{
				case NationalAnnexCode.EN:
					return AnnexType.EN;
				case NationalAnnexCode.Czech:
					return AnnexType.Czech;
				case NationalAnnexCode.Slovak:
					return AnnexType.Slovak;
				case NationalAnnexCode.Austria:
					return AnnexType.Austria;
				case NationalAnnexCode.Germany:
					return AnnexType.Germany;
				case NationalAnnexCode.Dutch:
					return AnnexType.Dutch;
				case NationalAnnexCode.Belgium:
					return AnnexType.Belgium;
				case NationalAnnexCode.French:
					throw new NotImplementedException("NationalAnnexCode.French doesn't exist in AnnexType");
				case NationalAnnexCode.British:
					return AnnexType.British;
				case NationalAnnexCode.Singapore:
					return AnnexType.Singapore;
				case NationalAnnexCode.Poland:
					return AnnexType.Poland;

				default:
					throw new NotImplementedException("Not implemented conversion from NationalAnnexCode to AnnexType.");
			}
		}

		/// <summary>
		/// Example: AnnexType.Dutch gives NationalAnnexCode.Dutch, which GetAnnexType turns back
		/// into AnnexType.Dutch.
		/// </summary>
		public static NationalAnnexCode GetNationalAnnexCode(this AnnexType annexType)
		{
			switch (annexType)
			{
				case AnnexType.EN:
					return NationalAnnexCode.EN;
				case AnnexType.Czech:
					return NationalAnnexCode.Czech;
				case AnnexType.Slovak:
					return NationalAnnexCode.Slovak;
				case AnnexType.Austria:
					return NationalAnnexCode.Austria;
				case AnnexType.Germany:
					return NationalAnnexCode.Germany;
				case AnnexType.Dutch:
					return NationalAnnexCode.Dutch;
				case AnnexType.Belgium:
					return NationalAnnexCode.Belgium;
				case AnnexType.British:
					return NationalAnnexCode.British;
				case AnnexType.Singapore:
					return NationalAnnexCode.Singapore;
				case AnnexType.Poland:
					return NationalAnnexCode.Poland;

				default:
					throw new NotImplementedException("Not implemented conversion from AnnexType to NationalAnnexCode.");
			}
		}
	}
}
