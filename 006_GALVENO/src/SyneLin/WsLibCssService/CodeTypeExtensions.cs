using System;
using AnalysisModel;
using SyneLin.OpenModel;
using GALVENO;
using GALVENO.Common;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// Extensions written in C#, not part of the OpenModel
	/// </summary>
	public static class CodeTypeExtensions
	{
		/// <summary>
		/// Goes through GetCountryCode, so it throws for any value that method rejects, and Unknown
		/// yields the EN name.
		/// </summary>
		public static string GetCodeName(this CodeType code)
		{
			return GetCountryCode(code).GetCodeName();
		}

		/// <summary>
		/// Constersion from SharedProject CountryCode to OpenModel CodeType
		/// </summary>
		public static CodeType ToCodeType(this GALVENO.CountryCode countryCode)
		{
			// Unlisted country codes fall back to EN1993 instead of throwing, so this is not a
			// strict inverse of GetCountryCode.
			switch (countryCode)
			{
				case GALVENO.CountryCode.EN:
					return CodeType.EN1993;
				case GALVENO.CountryCode.SIA:
					return CodeType.SIA263;
				case GALVENO.CountryCode.AISC:
					return CodeType.AISC360;
				case GALVENO.CountryCode.CAN:
					return CodeType.CAN;
				case GALVENO.CountryCode.SNIP:
					return CodeType.RUS_SNIP;
				case GALVENO.CountryCode.SP:
					return CodeType.RUS_SP;
				case GALVENO.CountryCode.GB50017:
					return CodeType.CHN_GB50017;
				case GALVENO.CountryCode.AUS:
					return CodeType.AUS;
				case GALVENO.CountryCode.CM66:
					return CodeType.CM66;
				case GALVENO.CountryCode.SANS:
					return CodeType.SANS;
				default:
					return CodeType.EN1993;
			}
		}

		/// <summary>
		/// Conversion from OpenModel to SharedProject CountryCode
		/// </summary>
		public static GALVENO.CountryCode GetCountryCode(this CodeType codeType)
		{
			// Any CodeType value without a case here throws NotImplementedException, so a new
			// value must be added here before it is converted.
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
				case CodeType.SANS:
					return GALVENO.CountryCode.SANS;
				// Unknown is mapped to EN so that models without a design code still convert.
				case CodeType.Unknown:
					return GALVENO.CountryCode.EN;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Conversion from CodeType to OpenModel CountryCode
		/// </summary>
		public static SyneLin.OpenModel.CountryCode GetIomCountryCode(this CodeType codeType)
		{
			// Unknown maps to EN as in GetCountryCode; unlisted values throw with the code named
			// in the message.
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
				// SANS gets a country code here, while ToOpenModelCountryCode in CodeTypeHelper
				// returns None for it.
				case CodeType.SANS:
					return SyneLin.OpenModel.CountryCode.AISC;
				case CodeType.Unknown:
					return SyneLin.OpenModel.CountryCode.EN;
				default:
					throw new NotImplementedException($"CodeType {codeType} is not implemented.");
			}
		}

		/// <summary>
		/// Indicates whether weld has single value for throat thickness, so fillet welds can be represented any size
		/// </summary>
		/// <param name="codeType"></param>
		/// <returns></returns>
		public static bool UsesThroatThicknessOfFilletWeld(this CodeType codeType)
		{
			// Every known value must sit in one of the two groups; a CodeType value added later
			// throws until it is placed in one.
			switch (codeType)
			{
				case CodeType.EN1993:
				case CodeType.SIA263:
				case CodeType.CHN_GB50017:
				case CodeType.AUS:
				case CodeType.CM66:
				// Unknown is grouped with EN1993, matching the EN fallback in the conversions.
				case CodeType.Unknown:
					return true;
				case CodeType.AISC360:
				case CodeType.CAN:
				case CodeType.RUS_SNIP:
				case CodeType.RUS_SP:
				case CodeType.SANS:
					return false;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Indicates whether the auto weld override can be used for the final weld size
		/// </summary>
		public static bool UsesAutomaticWeld(this CodeType codeType)
		{
			// Only these two codes return true; Unknown returns false even though it converts to
			// EN elsewhere.
			return (codeType == CodeType.EN1993) || (codeType == CodeType.AUS);
		}

		/// <summary>
		/// True for countries where Hooked anchors are not designed.
		/// The flag is defined in the settings. The default value depends on the design code. The default is true for EN code and AISC/CAN codes. The flag is not available for the other countries.
		/// </summary>
		public static bool IsHookedAnchorEnabled(this CodeType codeType)
		{
			// Developer mode has no effect on this flag, unlike the other anchor flags.
			return codeType switch
			{
				CodeType.EN1993 => true,
				CodeType.AISC360 => true,
				CodeType.SANS => true,
				_ => false,
			};
		}

		/// <summary>
		/// True for countries where Anchor with heads are not designed.
		/// The flag is defined in the settings. The default is true for EN, AISC /CAN codes and CM66.
		/// </summary>
		public static bool IsHeadedStudAnchorEnabled(this CodeType codeType, bool isDeveloperModeActive)
		{
			// RUS_SNIP is enabled only in developer mode; every other code outside the three
			// listed stays false in any mode.
			return (codeType switch
			{
				CodeType.EN1993 => true,
				CodeType.AISC360 => true,
				CodeType.SANS => true,
				_ => false,
			}) || (isDeveloperModeActive && codeType == CodeType.RUS_SNIP);
		}

		/// <summary>
		/// True for countries where anchors with ends are not designed.
		/// The flag is defined in the settings. The default is true for EN, AISC /CAN code codes. The flag is not available for the other countries.
		/// </summary>
		public static bool IsReinforcementAnchorEnabled(this CodeType codeType, bool isDeveloperModeActive)
		{
			// Same rule as for headed stud anchors: three codes always, RUS_SNIP only in developer
			// mode.
			return (codeType switch
			{
				CodeType.EN1993 => true,
				CodeType.AISC360 => true,
				CodeType.SANS => true,
				_ => false,
			}) || (isDeveloperModeActive && codeType == CodeType.RUS_SNIP);
		}

		/// <summary>
		/// True for countries where general anchors are not designed.
		/// The flag is defined in the settings. The default is true for EN code and AISC/CAN codes.
		/// </summary>
		public static bool IsGeneralAnchorEnabled(this CodeType codeType, bool isDeveloperModeActive)
		{
			// Developer mode enables this for every code, including Unknown.
			return (codeType == CodeType.EN1993) || (codeType == CodeType.AISC360) || (codeType == CodeType.SANS) || isDeveloperModeActive;
		}

		/// <summary>
		/// True for countries where the checks of anchors are supported.
		/// </summary>
		public static bool IsCheckOfAnchorsImplemented(this CodeType codeType)
		{
			// SIA263, CM66, Unknown and any value added later fall to default and return false, so
			// no exception is thrown here.
			switch (codeType)
			{
				case CodeType.EN1993:
				case CodeType.AISC360:
				case CodeType.CAN:
				case CodeType.RUS_SNIP:
				case CodeType.RUS_SP:
				case CodeType.CHN_GB50017:
				case CodeType.AUS:
				case CodeType.SANS:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// True for countries with the supported detail checks
		/// </summary>
		public static bool IsDetailLinkEnabled(this CodeType codeType)
		{
			// Uses the same set of codes as ShouldPJPWeldBeEnabled; the two are kept separately,
			// so changing one leaves the other as it is.
			return (codeType == CodeType.EN1993) || (codeType == CodeType.AISC360) || (codeType == CodeType.CAN)
				|| (codeType == CodeType.RUS_SNIP) || (codeType == CodeType.SANS);
		}

		/// <summary>
		/// True for countries with the supported anchor bearchplate weld sizing. PJP is Partial Joint Penetration
		/// </summary>
		public static bool ShouldPJPWeldBeEnabled(this CodeType codeType)
		{
			return (codeType == CodeType.EN1993) || (codeType == CodeType.AISC360) || (codeType == CodeType.CAN)
				|| (codeType == CodeType.RUS_SNIP) || (codeType == CodeType.SANS);
		}

		/// <summary>
		/// True for countries with the supported design of prequalified connections (SMRF)
		/// </summary>
		public static bool IsPrequalifiedConnectionEnabled(this CodeType codeType)
		{
			// Only these two codes return true; all other codes, including Unknown, give false.
			return (codeType == CodeType.AISC360) || (codeType == CodeType.SANS);
		}
	}
}
