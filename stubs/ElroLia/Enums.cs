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
		ELB_False = lbFalse,
		ELB_True = lbTrue,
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
		mtSteel = EMT_Steel,
		mtConcrete = EMT_Concrete,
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
		// the COM API's names (permanent, snow, wind: the kinds above; the others its own)
		G = LCT_PERMANENT,
		S = LCT_SNOW,
		W = LCT_WIND,
		S0 = 100,
		SL,
		Q,
		CMT,
		CQC,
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
		// the COM API's names (dead, live, wind: the kinds above; the others its own)
		LOADGROUP_DEAD = GT_PERMANENT,
		LOADGROUP_LIVE = GT_VARIABLE,
		LOADGROUP_WIND = GT_WIND,
		LOADGROUP_VIBRATION = 100,
		LOADGROUP_TEMPERATUREICE,
		LOADGROUP_GEO,
		LOADGROUP_CRANES,
		LOADGROUP_FIRE,
	}

	/// <summary>How the load cases of a group combine.</summary>
	public enum EGroupCombinationType
	{
		GCT_OR,
		GCT_AND,
		/// <summary>The load cases of the group exclude each other (COM API).</summary>
		MUTEX,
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
		// the COM API's kinds
		ULS = 100,
		SLS,
		ALS,
		SeismicELF,
		SeismicMRS,
		EnvelopeZero,
		EnvelopeULS,
	}

	/// <summary>Kind of a member's lines (COM API).</summary>
	public enum ELineType
	{
		LT_Beam,
		LT_Rib,
		LT_Truss,
		LT_CableLine,
	}

	/// <summary>Kind of a reference of local axes (COM API).</summary>
	public enum EReferenceType
	{
		RT_None,
		RT_VectorRotation,
		RT_PointRotation,
		RT_AngleRotation,
	}

	/// <summary>Shape kind of a cross-section as the COM API gives it.</summary>
	public enum ECrossSectionShapeEx
	{
		cs_Other,
		cs_IT_Tri,
		cs_C_Round_hollow,
		cs_R_Rect,
		cs_Pipe,
		cs_Parallelogram,
		cs_Trapezium,
		cs_Rhombus,
		cs_MyPipe,
	}

	/// <summary>Error codes of the COM API (negative results).</summary>
	public enum EUserError
	{
		/// <summary>No item of the given id or index.</summary>
		UE_NOT_FOUND = -1,
		UE_NODE_NOT_FOUND = UE_NOT_FOUND,
	}
}
