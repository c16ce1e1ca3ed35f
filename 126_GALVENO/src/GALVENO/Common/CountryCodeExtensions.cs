/*
 * Translates between the CodeType and CountryCode enums and turns a CountryCode, NationalAnnexCode
 * or AmericanSubcode into a display name or a WPF pack URI of an image resource. GetCodeName for a
 * CodeType goes through GetCountryCode and then the CountryCode overload, so the two mappings must
 * stay in step. The switch-based methods throw NotImplementedException for a value without a case,
 * except GetNationalAnnexFlag, which falls back to the EU flag. Adding an enum member therefore
 * means adding cases here.
 */
using System;
using GALVENO.Services.Setup;
using GALVENO.StructModel.CodeEditions;
using SyneLin.WsLibCssService;

namespace GALVENO.Common
{
    /// <summary>
    /// Class prividing country code functionality
    /// </summary>
    public static class CountryCodeExtensions
    {
        /// <summary>
        /// Gets country code from code type
        /// </summary>
        /// <param name="codeType">Code type</param>
        /// <returns>Country code</returns>
        public static CountryCode GetCountryCode(this CodeType codeType)
        {
            // The nine named pairs here are the exact inverse of those in GetCodeType, so a round
            // trip returns its input. UNKNOWN is the exception: it lands on EUROCODE and comes
            // back as STD_EUROCODE.
            switch (codeType)
            {
                case CodeType.STD_EUROCODE: return CountryCode.EUROCODE;
                case CodeType.STD_SWISS: return CountryCode.SIASIA;
                case CodeType.STD_AMERICAN_LRFD: return CountryCode.AMERICAN;
                case CodeType.STD_CANADIAN: return CountryCode.CANADIAN;
                case CodeType.STD_AUSTRALIAN: return CountryCode.AUSTRALIAN;
                case CodeType.STD_RUSSIAN: return CountryCode.RUSSIAN;
                case CodeType.STD_CHINESE: return CountryCode.CHINESE;
                // STD_INDIAN pairs with CountryCode.SINGAPORE in both directions, and that
                // member's name is "IS" with the in.png flag.
                case CodeType.STD_INDIAN: return CountryCode.SINGAPORE;
                case CodeType.STD_HONG_KONG_CHINA: return CountryCode.HONGKONGCHINA;
                // UNKNOWN falls back to EUROCODE rather than throwing. GetCodeName on an UNKNOWN
                // CodeType therefore gives "EN", never the empty string the CountryCode overload
                // returns for UNKNOWN.
                case CodeType.UNKNOWN: return CountryCode.EUROCODE;
                // Any CodeType member beyond these ten throws.
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets code type from country code
        /// </summary>
        /// <param name="countryCode">Country code</param>
        /// <returns>Code type</returns>
        public static CodeType GetCodeType(this CountryCode countryCode)
        {
            // There is no case for BS or UNKNOWN, so both throw here even though GetCodeName
            // accepts them.
            switch (countryCode)
            {
                case CountryCode.EUROCODE: return CodeType.STD_EUROCODE;
                case CountryCode.SIASIA: return CodeType.STD_SWISS;
                case CountryCode.AMERICAN: return CodeType.STD_AMERICAN_LRFD;
                case CountryCode.CANADIAN: return CodeType.STD_CANADIAN;
                case CountryCode.AUSTRALIAN: return CodeType.STD_AUSTRALIAN;
                case CountryCode.RUSSIAN: return CodeType.STD_RUSSIAN;
                case CountryCode.CHINESE: return CodeType.STD_CHINESE;
                case CountryCode.SINGAPORE: return CodeType.STD_INDIAN;
                case CountryCode.HONGKONGCHINA: return CodeType.STD_HONG_KONG_CHINA;
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets country code name
        /// </summary>
        /// <param name="code">Country code</param>
        /// <param name="subCode">Subcode (in case of US)</param>
        /// <returns>Country code name</returns>
        public static string GetCodeName(this CountryCode code, AmericanSubcode subCode = AmericanSubcode.None)
        {
            // This is the only method here with cases for BS and UNKNOWN. subCode is read only in
            // the AMERICAN branch and is ignored for every other code.
            switch (code)
            {
                case CountryCode.EUROCODE: return "EN";
                case CountryCode.SIASIA: return "SIA";
                // BS has a name but no CodeType counterpart and no flag, so it can be named here
                // but not converted or given a flag.
                case CountryCode.BS: return "BS";
                case CountryCode.AMERICAN:
                    var subcodes = "AISC";
                    // A subcode without a case here, including NONE, leaves the bare "AISC" name,
                    // e.g. LRFD16 gives "AISC - LRFD (2016)".
                    switch (subCode)
                    {
                        case AmericanSubcode.ASD16: subcodes += " - ASD (2016)"; break;
                        case AmericanSubcode.LRFD16: subcodes += " - LRFD (2016)"; break;
                        case AmericanSubcode.ASD10: subcodes += " - ASD (2010)"; break;
                        case AmericanSubcode.LRFD10: subcodes += " - LRFD (2010)"; break;
                    }
                    return subcodes;
                case CountryCode.CANADIAN: return "CSA";
                case CountryCode.AUSTRALIAN: return "AS";
                case CountryCode.RUSSIAN: return "SP";
                case CountryCode.CHINESE: return "GB";
                case CountryCode.SINGAPORE: return "IS";
                case CountryCode.HONGKONGCHINA: return "HKG";
                // UNKNOWN gives an empty name rather than an exception.
                case CountryCode.UNKNOWN: return string.Empty;
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets country code name from code
        /// </summary>
        /// <param name="code">Code type</param>
        /// <param name="subCode">Subcode</param>
        /// <returns>Country code name</returns>
        public static string GetCodeName(this CodeType code, AmericanSubcode subCode = AmericanSubcode.None)
        {
            // Gives the same result as converting first, e.g. STD_CANADIAN maps to CANADIAN and
            // gives "CSA". Any CodeType without a case in GetCountryCode throws before a name is
            // built.
            return code.GetCountryCode().GetCodeName(subCode);
        }

        /// <summary>
        /// Gets country code flag
        /// </summary>
        /// <param name="code">Country code</param>
        /// <returns>Uri of flag</returns>
        public static Uri GetCodeFlag(this CountryCode code)
        {
            // Each URI points at a PNG resource compiled into the SyneLin.WsBase assembly. BS and
            // UNKNOWN have no flag and throw.
            switch (code)
            {
                case CountryCode.EUROCODE: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/eu.png");
                case CountryCode.SIASIA: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/ch.png");
                case CountryCode.CANADIAN: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/ca.png");
                case CountryCode.AMERICAN: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/us.png");
                case CountryCode.AUSTRALIAN: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/au.png");
                case CountryCode.RUSSIAN: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/ru.png");
                case CountryCode.CHINESE: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/cn.png");
                case CountryCode.SINGAPORE: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/in.png");
                case CountryCode.HONGKONGCHINA: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/hk.png");
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Maps a national annex to its flag image. Unlike GetCodeFlag it does not throw for an
        /// unlisted value: CEN and any annex without a case get the EU flag.
        /// </summary>
        public static Uri GetNationalAnnexFlag(this NationalAnnexCode code)
        {
            switch (code)
            {
                case NationalAnnexCode.CEN: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/eu.png");
                case NationalAnnexCode.AT: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/AT.png");
                case NationalAnnexCode.BE: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/BE.png");
                // England uses the GB image and GermanyETCR the DE image, so for these two the
                // enum name and the file name differ.
                case NationalAnnexCode.England: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/GB.png");
                case NationalAnnexCode.CZ: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/CZ.png");
                case NationalAnnexCode.NL: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/NL.png");
                case NationalAnnexCode.FR: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/FR.png");
                case NationalAnnexCode.GermanyETCR: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/DE.png");
                case NationalAnnexCode.PL: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/PL.png");
                case NationalAnnexCode.SG: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/SG.png");
                case NationalAnnexCode.SK: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/SK.png");
                default: return new Uri(@"pack://application:,,,/SyneLin.WsBase;component/Images/Flag/eu.png");
            }
        }

        /// <summary>
        /// Gets the subcode image URI.
        /// </summary>
        /// <param name="americanSubcode">The American subcode.</param>
        /// <exception cref="NotImplementedException"></exception>
        public static Uri GetSubcodeImgUri(this AmericanSubcode americanSubcode)
        {
            // The image shows only the design method: both ASD editions share one image and both
            // LRFD editions another, so the edition cannot be told from it. These images come from
            // the ConModeler assembly, not SyneLin.WsBase like the flags.
            switch (americanSubcode)
            {
                case AmericanSubcode.ASD16:
                    return new System.Uri(@"pack://application:,,,/ConModeler;component/Images/ASD 32x32.png");
                case AmericanSubcode.ASD10:
                    return new System.Uri(@"pack://application:,,,/ConModeler;component/Images/ASD 32x32.png");
                case AmericanSubcode.LRFD16:
                    return new System.Uri(@"pack://application:,,,/ConModeler;component/Images/LRFD 32x32.png");
                case AmericanSubcode.LRFD10:
                    return new System.Uri(@"pack://application:,,,/ConModeler;component/Images/LRFD 32x32.png");

                // None and any other subcode throw; callers must check for a real subcode first.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
