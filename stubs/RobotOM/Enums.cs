// Stand-in for the enumerations of the outside analysis program's COM object model (RobotOM):
// only the values the links name. The object types and quit options keep the numbers of the
// program's type library that the link's local declarations carried.
namespace RobotOM
{
	public enum IRobotObjectType
	{
		I_OT_NODE = 0,
		I_OT_BAR = 1,
		I_OT_PANEL = 4,
		I_OT_FINITE_ELEMENT = 5,
		I_OT_GEOMETRY = 6,
		I_OT_FAMILY = 3,
		I_OT_CASE = 2,
		I_OT_OBJECT = -2,
		I_OT_UNDEFINED = -1,
		I_OT_VOLUME = 7,
	}

	public enum IRobotQuitOption
	{
		I_QO_DISCARD_CHANGES = 0,
		I_QO_PROMPT_TO_SAVE_CHANGES = 1,
		I_QO_SAVE_CHANGES = 2,
	}

	public enum IRobotProjectType
	{
		I_PT_FRAME_2D,
		I_PT_TRUSS_2D,
		I_PT_GRILLAGE,
		I_PT_FRAME_3D,
		I_PT_TRUSS_3D,
		I_PT_SHELL,
	}

	public enum IRobotLabelType
	{
		I_LT_SUPPORT,
		I_LT_BAR_SECTION,
		I_LT_BAR_MATERIAL,
		I_LT_BAR_RELEASE,
	}

	public enum IRobotObjectStructuralType
	{
		I_OST_BEAM,
		I_OST_COLUMN,
		I_OST_SIMPLE_BAR,
	}

	/// <summary>Kinds of bar sections: rolled families of the section database and user shapes.</summary>
	public enum IRobotBarSectionShapeType
	{
		I_BSST_UNKNOWN,
		I_BSST_IPE,
		I_BSST_HEA,
		I_BSST_HEB,
		I_BSST_HEM,
		I_BSST_USER_I_BISYM,
		I_BSST_USER_RECT,
		I_BSST_USER_CIRC_FILLED,
		I_BSST_USER_TUBE,
	}

	/// <summary>Dimensions of a bar section (metres) and its angle (degrees).</summary>
	public enum IRobotBarSectionDataValue
	{
		I_BSDV_D,
		I_BSDV_BF,
		I_BSDV_TW,
		I_BSDV_TF,
		I_BSDV_RA,
		I_BSDV_GAMMA,
	}

	public enum IRobotMaterialType
	{
		I_MT_STEEL,
		I_MT_CONCRETE,
		I_MT_TIMBER,
		I_MT_OTHER,
	}

	public enum IRobotCaseNature
	{
		I_CN_PERMANENT,
		I_CN_EXPLOATATION,
		I_CN_WIND,
		I_CN_SNOW,
		I_CN_TEMPERATURE,
		I_CN_ACCIDENTAL,
		I_CN_SEISMIC,
	}

	public enum IRobotCaseType
	{
		I_CT_SIMPLE,
		I_CT_COMBINATION,
	}
}
