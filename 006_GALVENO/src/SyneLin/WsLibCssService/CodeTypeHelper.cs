/*
 * Converts design-code values between the analysis CodeType, the GALVENO and OpenModel country
 * codes, and the connection design code, and parses design-code strings. Each converter is a
 * switch over the listed codes. The enum converters return a None value for any code they do not
 * list, while the reverse OpenModel converter throws instead. The string overload of
 * ToOpenModelCountryCode falls back to DefaultCodeType, which logs the access and returns EN1993.
 */
using AnalysisModel;
using GALVENO;
using SyneLin.OpenModel;
using PrideZa.BasicTypes;
using System;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// Copy of <see cref="PrideZa.BasicTypes.StructModel.DesignCodes.CodeType"/>. This is DEPRECATED. You can only add new codes to PrideZa.BasicTypes.StructModel.DesignCodes.CodeType and use codesvia <see cref="PrideZa.BasicTypes.StructModel.DesignCodes.CodeTypeParser"/>. It will allow for new design codes to be 
	/// used without breaking any of the services that use it.
	/// </summary>
	public static class CodeTypeHelper
	{
		public static GALVENO.CountryCode ToCountryCode(this CodeType codeType)
		{
			switch (codeType)
			{
				case CodeType.EN1993:
					return GALVENO.CountryCode.EN;
				case CodeType.SIA263:
					return GALVENO.CountryCode.SIA;
				case CodeType.AISC360:
					return GALVENO.CountryCode.AISC;
				case CodeType.CAN:
					return GALVENO.CountryCode.CAN;
				case CodeType.AUS:
					return GALVENO.CountryCode.AUS;
				case CodeType.RUS_SNIP:
					return GALVENO.CountryCode.SNIP;
				case CodeType.RUS_SP:
					return GALVENO.CountryCode.SP;
				case CodeType.CHN_GB50017:
					return GALVENO.CountryCode.GB50017;
				case CodeType.CM66:
					return GALVENO.CountryCode.CM66;
				// Any code not listed above, such as SANS or Unknown, yields None rather than an
				// exception.
				default:
					return GALVENO.CountryCode.None;
			}
		}

		public static SyneLin.OpenModel.CountryCode ToOpenModelCountryCode(this CodeType codeType)
		{
			switch (codeType)
			{
				case CodeType.EN1993:
					return SyneLin.OpenModel.CountryCode.EN;
				case CodeType.SIA263:
					return SyneLin.OpenModel.CountryCode.SIA;
				case CodeType.AISC360:
					return SyneLin.OpenModel.CountryCode.AISC;
				case CodeType.CAN:
					return SyneLin.OpenModel.CountryCode.CAN;
				case CodeType.AUS:
					return SyneLin.OpenModel.CountryCode.AUS;
				case CodeType.RUS_SNIP:
					return SyneLin.OpenModel.CountryCode.SNIP;
				case CodeType.RUS_SP:
					return SyneLin.OpenModel.CountryCode.SP;
				case CodeType.CHN_GB50017:
					return SyneLin.OpenModel.CountryCode.GB50017;
				case CodeType.CM66:
					return SyneLin.OpenModel.CountryCode.CM66;
				// Returning None here means feeding this result to GetCodeTypeBasedOnCountryCode
				// throws NotSupportedException.
				default:
					return SyneLin.OpenModel.CountryCode.None;
			}
		}

		public static SyneLin.OpenModel.CountryCode ToOpenModelCountryCode(string codeType)
		{
			// Enum.TryParse matches member names case-sensitively and returns false for null. For
			// example, "AISC360" gives AISC, while "aisc360" or "Foo" goes to the EN fallback.
			if (!Enum.TryParse<CodeType>(codeType, out CodeType code))
			{
				// Unknown code - return the fallback
				return DefaultCodeType.Get().ToOpenModelCountryCode();
			}
			
			return ToOpenModelCountryCode(code);
		}

		public static CodeType GetCodeTypeBasedOnCountryCode(this SyneLin.OpenModel.CountryCode countryCode)
		{
			switch (countryCode)
			{
				case SyneLin.OpenModel.CountryCode.EN:
					return CodeType.EN1993;
				case SyneLin.OpenModel.CountryCode.SIA:
					return CodeType.SIA263;
				case SyneLin.OpenModel.CountryCode.AISC:
					return CodeType.AISC360;
				case SyneLin.OpenModel.CountryCode.CAN:
					return CodeType.CAN;
				case SyneLin.OpenModel.CountryCode.AUS:
					return CodeType.AUS;
				case SyneLin.OpenModel.CountryCode.SNIP:
					return CodeType.RUS_SNIP;
				case SyneLin.OpenModel.CountryCode.SP:
					return CodeType.RUS_SP;
				case SyneLin.OpenModel.CountryCode.GB50017:
					return CodeType.CHN_GB50017;
				case SyneLin.OpenModel.CountryCode.CM66:
					return CodeType.CM66;
				// None and every unlisted country code end up here and throw.
				default:
					throw new NotSupportedException($"Country code '{countryCode}' is not supported.");
			}
		}

		public static ConnectionDesignCode ToConnectionAnalysisDesignCode(this CodeType analysisCheckType)
		{
			switch (analysisCheckType)
			{
				case CodeType.EN1993:
					return ConnectionDesignCode.EN;
				case CodeType.SIA263:
					return ConnectionDesignCode.SIA;
				case CodeType.AISC360:
					return ConnectionDesignCode.AISC;
				case CodeType.CAN:
					return ConnectionDesignCode.CAN;
				case CodeType.RUS_SNIP:
					return ConnectionDesignCode.RUS;
				case CodeType.RUS_SP:
					// RUS_SNIP and RUS_SP both map to RUS, so the original CodeType cannot be
					// recovered from this result.
					return ConnectionDesignCode.RUS;
				case CodeType.CHN_GB50017:
					return ConnectionDesignCode.CHN;
				case CodeType.AUS:
					return ConnectionDesignCode.AUS;
				case CodeType.CM66:
					return ConnectionDesignCode.HKG;
				// Unlisted codes return None instead of throwing.
				default:
					return ConnectionDesignCode.None;
			}
		}

		public static CodeType ParseCodeType(string designCode)
		{
			// Parsing is delegated to the shared CodeTypeParser, so its rules, not Enum.TryParse,
			// decide which strings are accepted.
			return PrideZa.BasicTypes.StructModel.DesignCodes.CodeTypeParser.ParseCodeType(designCode);
		}

		public static bool TryParseCodeType(string designCode, out CodeType code)
		{
			return PrideZa.BasicTypes.StructModel.DesignCodes.CodeTypeParser.TryParseCodeType(designCode, out code);
		}
	}
}
