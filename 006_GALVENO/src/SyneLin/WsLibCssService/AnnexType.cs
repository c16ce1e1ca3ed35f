namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// National annex of the Eurocode that a check follows; see NationalAnnexCodeExtensions for
	/// the conversion from and to NationalAnnexCode.
	/// </summary>
	public enum AnnexType
	{
		EN = 0,
		Czech = 1,
		Slovak = 2,
		Austria = 3,
		Germany = 4,
		Dutch = 5,
		Belgium = 6,
		British = 7,
		Singapore = 8,
		Poland = 9,
		// the names of the region design (DRD) engine; the same annexes as above keep their numbers
		StandardRecommandation = EN,
		DE_DIN = Germany,
		SK_STN = Slovak,
		UKAnnex = British,
		DanishAnnex = 10,
		SwedishAnnex = 11,
		NorwegianAnnex = 12,
		FinishAnnex = 13,
		NAD_TR = 14,
		/// <summary>No annex chosen.</summary>
		None = 15,
	}
}
