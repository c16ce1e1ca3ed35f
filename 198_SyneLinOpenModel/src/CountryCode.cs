namespace SyneLin.OpenModel
{
	/// <summary>
	/// Design code (country) a model is made for.
	/// </summary>
	public enum CountryCode
	{
		None,
		ECEN,
		India,
		SIA,
		American,
		Canada,
		Australia,
		RUS,
		CHN,
		HKG,
		Unknown,
		EN,
		AISC,
		CAN,
		AUS,
		SNIP,
		SP,
		GB50017,
		CM66,
		TypeEN,
		TypeAISC,
		TypeSIA,
		TypeCSA,
		TypeAS,
		TypeSP,
		TypeGB,
		TypeIS,
		TypeHK,
		EU,
		RU_NIIZHB,
		RU_VNIINP,
		Aus,
		USA,
		USA_STRAIGHT,
		Jap,
		PL,
		SA,
		AU,
		CZ,
		DE,
		ES,
		FR,
		NL,
		US,
		China,
		Europe,
		Hongkong,
		Null,
		RU,
	}

	/// <summary>
	/// Which check of concrete cone breakout is made for anchors.
	/// </summary>
	public enum ConeBreakoutCheckType
	{
		None,
		Tension,
		Shear,
		Both,
		Euro,
		AISC360_22,
	}

	/// <summary>
	/// Clause used for the concrete-in-compression check to the Indian code.
	/// </summary>
	public enum CrtCompCheckIS
	{
		IS800_Cl_7_4,
		IS456_Cl_34_4,
	}

	/// <summary>
	/// Which table the reader uses to convert cross-sections of the source program.
	/// </summary>
	public enum CrossSectionConversionTable
	{
		Polygon,
		TORTETRA,
	}
}

namespace SyneLin.OpenModel
{
	/// <summary>
	/// National annex of the Eurocodes.
	/// </summary>
	public enum NationalAnnexCode
	{
		EN_1992,
		ČSN,
		STN_EN_450012005,
		SS_EN_19921_22008_ID_196,
		DIN,
		NBN,
		OENorm,
		PN,
		NEN,
		NF,
	}
}
