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
	}
}
