// Stands in for the enumerations of the native model API of the outside analysis program
// "ElroLia" (namespace ElroLia): the kinds of materials, cross-sections, load cases, load groups
// and combinations the converter of 017_ElroLiaToIOMLib reads.
namespace ElroLia
{
	/// <summary>Boolean of the native API: false is 0, true is any other value.</summary>
	public enum ELongBoolean
	{
		lbFalse = 0,
		lbTrue = -1,
	}

	/// <summary>Kind of a material.</summary>
	public enum EMaterialType
	{
		EMT_Other,
		EMT_Steel,
		EMT_Concrete,
		EMT_Timber,
		EMT_Aluminium,
		EMT_Material,
	}

	/// <summary>How a steel cross-section is made.</summary>
	public enum ECrossSectionProcess
	{
		ECSOther,
		ECSRolled,
		ECSWelded,
		ECSCut,
		ECSColdFormed,
	}

	/// <summary>Shape kind of a cross-section.</summary>
	public enum ECrossSectionShape
	{
		ECSS_Other,
		ECSS_I,
		ECSS_Rectangular,
		ECSS_Circular,
		ECSS_AsymmetricI,
		ECSS_CircularHollow,
		ECSS_RectangularHollow,
		ECSS_Channel,
		ECSS_Angle,
		ECSS_T,
		ECSS_Double2I,
		ECSS_Box2I,
		ECSS_Pair2Uo,
		ECSS_Pair2Uc,
		ECSS_Pair2Lt,
		ECSS_Pair2Lu,
		ECSS_Pipe,
	}

	/// <summary>Kind of a load case.</summary>
	public enum ELoadCaseType
	{
		LCT_PERMANENT,
		LCT_VARIABLE,
		LCT_MOVING,
		LCT_DYNAMIC,
		LCT_PRESTRESS,
		LCT_TEMPERATURE,
		LCT_SNOW,
		LCT_WIND,
		LCT_SEISMIC,
		LCT_ACCIDENTAL,
	}

	/// <summary>Kind of a load group.</summary>
	public enum ELoadGroupType
	{
		GT_PERMANENT,
		GT_CONSTRUCTIONPERMANENT,
		GT_VARIABLE,
		GT_ACCIDENTAL,
		GT_SEISMIC,
		GT_SEISMICSECONDARY,
		GT_SNOW,
		GT_WIND,
	}

	/// <summary>How the load cases of a group combine.</summary>
	public enum EGroupCombinationType
	{
		GCT_OR,
		GCT_AND,
	}

	/// <summary>Kind of a load combination.</summary>
	public enum ECombinationType
	{
		CT_ULS,
		CT_ULS_SEISMIC,
		CT_ULS_ACCIDENTAL,
		CT_ULS_ALL,
		CT_SLS_CHARACTERISTIC,
		CT_SLS_FREQUENT,
		CT_SLS_QUASIPERMANENT,
	}
}
