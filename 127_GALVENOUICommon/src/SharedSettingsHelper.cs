/*
 * Maps a CountryCode to a default list of cross-section family names, with one fixed list per
 * handled code and an empty list for any other code. The lists are static and returned by
 * reference, so every caller asking for the same code gets the same List instance.
 */
using System.Collections.Generic;

namespace GALVENO.UI.Common
{
	public static class SharedSettingsHelper
	{
		/// <summary>
		/// These are shared static instances: a caller that adds or removes items changes what
		/// later calls to GetDefaultCss return for that code.
		/// </summary>
		private static readonly List<string> ECEN = new List<string> { "HEA", "HEB", "IPE", "HEM", "UAP", "UE", "UNP", "UPE", "L", "RHS", "SHS", "CHS" };
		private static readonly List<string> American = new List<string> { "HP", "HP(Imp)", "S", "S(Imp)", "W", "W(Imp)", "C (AISC 14.1)", "MC (AISC 14.1)", "L (AISC 14.1)", "L(AISC)", "HSS", "HSS(Imp)", "HSS (AISC 14.1)", "Pipe (Imp)" };
		private static readonly List<string> Canada = new List<string> { "HP (CISC TSS 9.2)", "M (CISC TSS 9.2", "S (CISC TSS 9.2)", "W (CISC TSS 9.2)", "WWF (CISC TSS 9.2)", "MC (CISC TSS 9.2)", "C (CISC TSS 9.2)", "L (CISC STT 9.2)", "HA (CISC TSS 9.2)", "HS (CISC TSS 9.2)" };
		private static readonly List<string> AUS = new List<string> { "TFB (AUS)", "UB, UC (AUS)", "UBP (AUS)", "PFC (AUS)", "EA, UA (AUS)", "RHS, SHS (AUS)", "CHS (AUS)" };
		private static readonly List<string> RUS = new List<string> { "ГОСТ 8239-89", "ГОСТ 26020-83", "ГОСТ P 57837-2017", "СТО АСЧМ 20-93", "ГОСТ 8240-97", "ГОСТ 8509-93", "ГОСТ 8510-86*", "ГОСТ 30245-2003", "ГОСТ P 54157-2010", "ТУ 36-2287-80", "ГОСТ 8732-78", "ГОСТ 10704-91", "ГОСТ P 54157-2010", "ГОСТ P 58064-2018", "ГОСТ 82-70" };
		private static readonly List<string> CHN = new List<string> { "HM (China)", "GB-I (China)", "HN (China)", "HT (China)", "HW (China)", "GB-C (China)", "GB-L (China)", "GB-LN (China)", "GB-SSP (China)" };
		private static readonly List<string> IS = new List<string> { "HB (IS 808)", "JB (IS 808)", "LB (IS 808)", "MB (IS 808)", "SC (IS 808)", "WB (IS 808)", "JC (IS 808)", "LC (IS 808)", "MC (IS 808)", "MCP (IS 808)", "AE (IS 808)", "AU (IS 808)", "RHS (IS 4923)", "SHS (IS 4923)", "Tube (IS 1161)" };
		private static readonly List<string> HKG = new List<string> { "UB", "UC" };

		/// <summary>
		/// For example, CountryCode.HongKong yields the two-item list UB, UC, while a code without
		/// a case falls to default.
		/// </summary>
		public static List<string> GetDefaultCss(CountryCode code)
		{
			switch (code)
			{
				case CountryCode.ECN:
					return (ECEN);
				case CountryCode.AmericanAISC:
					return (American);
				case CountryCode.Canada:
					return (Canada);
				case CountryCode.Australia:
					return (AUS);
				case CountryCode.Russia:
					return (RUS);
				case CountryCode.China:
					return (CHN);
				case CountryCode.IndiaIS:
					return (IS);
				case CountryCode.HongKong:
					return (HKG);
				default:
					// A fresh list is created on each call, so mutating it affects no other
					// caller.
					return new List<string>(); 
			}
		}
	}
}
