/*
 * Converts between three country-code enumerations: the application's CountryCode,
 * SyneLin.OpenModel.CountryCode and the library service's CodeType. It also turns codes into
 * display names and flag image URIs. Each conversion is a plain switch, and any value a switch
 * does not list throws NotImplementedException; only the national annex flag lookup falls back to
 * a default image instead. Each method covers a different set of values, so a code that converts
 * one way need not convert back unchanged. The last method builds a label suffix from the edition
 * text that CodeEditionDataHelper returns for an American subcode.
 */
using System;

namespace GALVENO.Common
{
	public static class CountryCodeExtensions
	{
		/// <summary>
		/// Maps each of nine listed OpenModel codes to the CodeType of the same name; an OpenModel
		/// value outside these nine throws NotImplementedException.
		/// </summary>
		public static SyneLin.WsLibCssService.CodeType GetCodeType(this SyneLin.OpenModel.CountryCode codeType)
		{
			switch (codeType)
			{
				case SyneLin.OpenModel.CountryCode.TypeEN:
					return SyneLin.WsLibCssService.CodeType.TypeEN;
				case SyneLin.OpenModel.CountryCode.TypeAISC:
					return SyneLin.WsLibCssService.CodeType.TypeAISC;
				case SyneLin.OpenModel.CountryCode.TypeSIA:
					return SyneLin.WsLibCssService.CodeType.TypeSIA;
				case SyneLin.OpenModel.CountryCode.TypeCSA:
					return SyneLin.WsLibCssService.CodeType.TypeCSA;
				case SyneLin.OpenModel.CountryCode.TypeAS:
					return SyneLin.WsLibCssService.CodeType.TypeAS;
				case SyneLin.OpenModel.CountryCode.TypeSP:
					return SyneLin.WsLibCssService.CodeType.TypeSP;
				case SyneLin.OpenModel.CountryCode.TypeGB:
					return SyneLin.WsLibCssService.CodeType.TypeGB;
				case SyneLin.OpenModel.CountryCode.TypeIS:
					return SyneLin.WsLibCssService.CodeType.TypeIS;
				case SyneLin.OpenModel.CountryCode.TypeHK:
					return SyneLin.WsLibCssService.CodeType.TypeHK;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Covers the same nine codes as the OpenModel-to-CodeType switch, so nothing here produces
		/// TypeAASHTO, TypeBS or Nothing.
		/// </summary>
		public static CountryCode GetCountryCode(this SyneLin.OpenModel.CountryCode codeType)
		{
			// The cases are listed in a different order from the other switches, but order has no
			// effect here because every case label is a distinct constant.
			switch (codeType)
			{
				case SyneLin.OpenModel.CountryCode.TypeEN:
					return CountryCode.TypeEN;
				case SyneLin.OpenModel.CountryCode.TypeIS:
					return CountryCode.TypeIS;
				case SyneLin.OpenModel.CountryCode.TypeSIA:
					return CountryCode.TypeSIA;
				case SyneLin.OpenModel.CountryCode.TypeAISC:
					return CountryCode.TypeAISC;
				case SyneLin.OpenModel.CountryCode.TypeCSA:
					return CountryCode.TypeCSA;
				case SyneLin.OpenModel.CountryCode.TypeAS:
					return CountryCode.TypeAS;
				case SyneLin.OpenModel.CountryCode.TypeSP:
					return CountryCode.TypeSP;
				case SyneLin.OpenModel.CountryCode.TypeGB:
					return CountryCode.TypeGB;
				case SyneLin.OpenModel.CountryCode.TypeHK:
					return CountryCode.TypeHK;
				default:
					throw new NotImplementedException();
			}
		}

        /// <summary>
        /// Reverses GetCountryCode for the nine shared codes and also accepts TypeAASHTO; TypeBS,
        /// Nothing and any other value throw.
        /// </summary>
        public static SyneLin.OpenModel.CountryCode GetOpenModelCountryCode(this CountryCode codeType)
        {
            switch (codeType)
            {
                case CountryCode.TypeEN:
                    return SyneLin.OpenModel.CountryCode.TypeEN;
                case CountryCode.TypeIS:
                    return SyneLin.OpenModel.CountryCode.TypeIS;
                case CountryCode.TypeSIA:
                    return SyneLin.OpenModel.CountryCode.TypeSIA;
                case CountryCode.TypeAISC:
					return SyneLin.OpenModel.CountryCode.TypeAISC;
				case CountryCode.TypeCSA:
                    return SyneLin.OpenModel.CountryCode.TypeCSA;
                case CountryCode.TypeAS:
                    return SyneLin.OpenModel.CountryCode.TypeAS;
                case CountryCode.TypeSP:
                    return SyneLin.OpenModel.CountryCode.TypeSP;
                case CountryCode.TypeGB:
                    return SyneLin.OpenModel.CountryCode.TypeGB;
                case CountryCode.TypeHK:
                    return SyneLin.OpenModel.CountryCode.TypeHK;
                // AASHTO is sent to OpenModel as TypeAISC, so passing the result back through
                // GetCountryCode yields TypeAISC, not TypeAASHTO.
                case CountryCode.TypeAASHTO:
					return SyneLin.OpenModel.CountryCode.TypeAISC;
				default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Unlike the OpenModel path, this switch keeps TypeAASHTO distinct by mapping it to
        /// CodeType.TypeAASHTO; TypeBS and Nothing still throw.
        /// </summary>
        public static SyneLin.WsLibCssService.CodeType GetCodeType(this CountryCode countryCode)
		{
			switch (countryCode)
			{
				case CountryCode.TypeEN:
					return SyneLin.WsLibCssService.CodeType.TypeEN;
				case CountryCode.TypeSIA:
					return SyneLin.WsLibCssService.CodeType.TypeSIA;
				case CountryCode.TypeAISC:
					return SyneLin.WsLibCssService.CodeType.TypeAISC;
				case CountryCode.TypeCSA:
					return SyneLin.WsLibCssService.CodeType.TypeCSA;
				case CountryCode.TypeAS:
					return SyneLin.WsLibCssService.CodeType.TypeAS;
				case CountryCode.TypeSP:
					return SyneLin.WsLibCssService.CodeType.TypeSP;
				case CountryCode.TypeGB:
					return SyneLin.WsLibCssService.CodeType.TypeGB;
				case CountryCode.TypeIS:
					return SyneLin.WsLibCssService.CodeType.TypeIS;
				case CountryCode.TypeHK:
					return SyneLin.WsLibCssService.CodeType.TypeHK;
                case CountryCode.TypeAASHTO:
					return SyneLin.WsLibCssService.CodeType.TypeAASHTO;

				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// This is the only method here that accepts TypeBS and Nothing. BS gets its own name, and
		/// Nothing returns an empty string instead of throwing, so a caller can show a blank label
		/// for an unset code.
		/// </summary>
		public static string GetCodeName(this CountryCode code)
		{
			switch (code)
			{
				case CountryCode.TypeEN:
					return "EN";
				case CountryCode.TypeSIA:
					return "SIA";
				case CountryCode.TypeBS:
					return "BS";
				case CountryCode.TypeAISC:
					return "AISC";
				case CountryCode.TypeCSA:
					return "CSA";
				case CountryCode.TypeAS:
					return "AS";
				case CountryCode.TypeSP:
					return "SP";
				case CountryCode.TypeGB:
					return "GB";
				case CountryCode.TypeIS:
					return "IS";
				// The HK code is displayed as "HKG", not as the text after "Type" in its enum
				// name.
				case CountryCode.TypeHK:
					return "HKG";
				case CountryCode.TypeAASHTO:
					return "AASHTO";
				case CountryCode.Nothing:
					return string.Empty;
				default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Each flag is a WPF pack URI to an image in the Images/Flag folder of the SyneLin.WsBase
		/// assembly. TypeBS and Nothing have no image and throw, whereas GetCodeName accepts both.
		/// </summary>
		public static Uri GetCodeFlag(this CountryCode code)
		{
			switch (code)
			{
				case CountryCode.TypeEN:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/eu.png");
				case CountryCode.TypeSIA:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/ch.png");

				case CountryCode.TypeCSA:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/ca.png");
				case CountryCode.TypeAISC:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/us.png");
				case CountryCode.TypeAS:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/au.png");
				case CountryCode.TypeSP:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/ru.png");
				case CountryCode.TypeGB:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/cn.png");
				case CountryCode.TypeIS:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/in.png");
				case CountryCode.TypeHK:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/hk.png");
                // AASHTO reuses the same image file as AISC.
                case CountryCode.TypeAASHTO:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/us.png");
					default:
					throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Gets the national annex flag.
		/// </summary>
		/// <param name="code">The code.</param>
		/// <returns>path to icon</returns>
		public static Uri GetNationalAnnexFlag(this GALVENO.Services.Setup.NationalAnnexCode code)
		{
			switch (code)
			{
				case GALVENO.Services.Setup.NationalAnnexCode.EuroCode:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/eu.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Austria:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/AT.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Belgium:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/BE.png");
				case GALVENO.Services.Setup.NationalAnnexCode.UnitedKingdom:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/GB.png");
				case GALVENO.Services.Setup.NationalAnnexCode.CzechRepublic:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/CZ.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Netherlands:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/NL.png");
				case GALVENO.Services.Setup.NationalAnnexCode.France:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/FR.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Germany:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/DE.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Poland:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/PL.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Singapore:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/SG.png");
				case GALVENO.Services.Setup.NationalAnnexCode.Slovakia:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/SK.png");
				// Unlisted annexes fall back to the same image as EuroCode instead of throwing,
				// which is the only lenient default among these lookups.
				default:
					return new Uri("pack://application:,,,/SyneLin.WsBase;component/Images/Flag/eu.png");
			}
		}

		/// <summary>
		/// The subcode's edition text to append to a code label (" - AISC 360-16 (LRFD)"); a subcode
		/// without an edition text gives an empty string.
		/// </summary>
		public static string GetAmericanSubcodeSpecification(this GALVENO.StructModel.CodeEditions.AmericanSubcode americanSubcode)
		{
			string edition = GALVENO.CodeEditionDataHelper.GetCodeEditionString(americanSubcode);
			// A null edition and an empty edition both give an empty string, so no bare " - "
			// separator is ever appended.
			return string.IsNullOrEmpty(edition) ? string.Empty : " - " + edition;
		}
    }
}
