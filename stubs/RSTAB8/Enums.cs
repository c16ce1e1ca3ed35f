// Stands in for the enumerations of the COM API of the outside frame-analysis program RSTAB 8
// (interop namespace RSTAB8) that 003_RSTAB8Support names: design situations of the load
// combinations, load directions and model object kinds. The values are the stand-in's own.
namespace RSTAB8
{
	/// <summary>Design situation of a load combination.</summary>
	public enum DesignSituationType
	{
		DesignSituationType_Unknown = 0,
		DesignSituationType_Accidental_1_2_2001 = 1,
		DesignSituationType_Accidental_1_2_Ch6_6_2001 = 2,
		DesignSituationType_Accidental_600a_2001 = 3,
		DesignSituationType_Accidental_600b_2001 = 4,
		DesignSituationType_Accidental_6_2001 = 5,
		DesignSituationType_Accidental_Dutch_NB_2004_22_NA_2007 = 6,
		DesignSituationType_Accidental_EN_1990_2002 = 7,
		DesignSituationType_Accidental_for_column_removed = 8,
		DesignSituationType_EQU_1_2_2001 = 9,
		DesignSituationType_EQU_1_2_Ch6_6_2001 = 10,
		DesignSituationType_EQU_600a_2001 = 11,
		DesignSituationType_EQU_600b_2001 = 12,
		DesignSituationType_GEO_1_2_2001 = 13,
		DesignSituationType_GEO_1_2_Ch6_6_2001 = 14,
		DesignSituationType_GEO_600a_2001 = 15,
		DesignSituationType_GEO_600b_2001 = 16,
		DesignSituationType_Permanent_1_2_2001 = 17,
		DesignSituationType_Permanent_1_2_Ch6_6_2001 = 18,
		DesignSituationType_Permanent_600a_2001 = 19,
		DesignSituationType_Permanent_600b_2001 = 20,
		DesignSituationType_Permanent_6_10a_EN_1990_2002__1_ = 21,
		DesignSituationType_Permanent_Dutch_NB_2004_11_NA_2007 = 22,
		DesignSituationType_Permanent_Dutch_NB_2004_21_NA_2007 = 23,
		DesignSituationType_SLS = 24,
		DesignSituationType_STR_1_2_2001 = 25,
		DesignSituationType_STR_Seismic_1_2_2001 = 26,
		DesignSituationType_Seismic_1_2_2001 = 27,
		DesignSituationType_Seismic_600a_2001 = 28,
		DesignSituationType_Seismic_600b_2001 = 29,
		DesignSituationType_Seismic_EN_1990_2002 = 30,
		DesignSituationType_Transient_1_2_2001 = 31,
		DesignSituationType_Transient_1_2_Ch6_6_2001 = 32,
		DesignSituationType_Transient_600a_2001 = 33,
		DesignSituationType_Transient_600b_2001 = 34,
		DesignSituationType_Transient_6_10a_2001 = 35,
		DesignSituationType_Transient_6_10b_EN_1990_2002__2_ = 36,
	}

	/// <summary>Direction of a load: local member axes, global axes, displacements and rotations.</summary>
	public enum DirectionType
	{
		DirectionType_DIRECTION_X = 0,
		DirectionType_DIRECTION_Y = 1,
		DirectionType_DIRECTION_Z = 2,
		DirectionType_GLOBAL_X = 3,
		DirectionType_GLOBAL_Y = 4,
		DirectionType_GLOBAL_Z = 5,
		DirectionType_UX = 6,
		DirectionType_UY = 7,
		DirectionType_PHIX = 8,
		DirectionType_PHIY = 9,
		DirectionType_PHIZ = 10,
	}

	/// <summary>Kind of an object of the model.</summary>
	public enum ModelObjectType
	{
		ModelObjectType_Node = 0,
		ModelObjectType_Member = 1,
		ModelObjectType_CrossSection = 2,
		ModelObjectType_Material = 3,
		ModelObjectType_LoadCase = 4,
		ModelObjectType_LoadCombination = 5,
	}
}
