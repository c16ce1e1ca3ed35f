// Stands in for the codes of the host program's section data library (XEP_EsaModelData): kinds of
// combinations and load cases, tendons, the EMD files, and the material value codes. The numbers
// are the stand-in's; the EMD folders it reads use them.
namespace XEP_EsaModelData.EmdData.Interface
{
	/// <summary>Combination code of a load case or combination (NONE: a load case).</summary>
	public enum EMD_CombiType
	{
		NONE = 0,
		COMBI_C1F = 1,
		COMBI_C2F = 2,
		COMBI_C3 = 3,
		COMBI_C4 = 4,
		COMBI_C5 = 5,
		LT_NAT_FROST = 6,
		LT_NAT_HEAT = 7,
		LT_WS10 = 8,
		LT_CH1 = 9,
		LT_TM20 = 10,
		LT_AT = 11,
		LT_CRM = 12,
	}

	/// <summary>The same combination codes by their kind.</summary>
	public enum XEP_eCombiType
	{
		Ultimate = 1,
		Glob_accident1 = 2,
		Characteristic = 3,
		Frequent = 4,
		Quasipermanent = 5,
		UltimateImposedLoad = 13,
		Extreme1 = 14,
		Extreme2 = 15,
		Glob_quasipermanent = 16,
		Glob_frequent = 17,
		Glob_characteristic = 18,
		Dynamic = 19,
	}

	/// <summary>Kind of a load case.</summary>
	public enum Eval_Type
	{
		EVAL_TYPE_ACT = 0,
		EVAL_TYPE_COMBI = 1,
	}

	/// <summary>Action of a load case.</summary>
	public enum Eval_ActionType
	{
		EVAL_ACTION_TYPE_PERM = 0,
		EVAL_ACTION_TYPE_VAR = 1,
		EVAL_ACTION_TYPE_PREST = 2,
	}

	public enum XEP_eTendonBarType
	{
		Internal,
		External,
	}

	/// <summary>The files of an EMD folder (file name: the name with ".emd").</summary>
	public enum eEMDFiles
	{
		Place,
		Materials,
		CrossSection,
		Reinforcement,
		Load,
		InternalForces,
		SLSInternalForces,
		Setup,
		SetupNA,
		MemberDataFromSetup,
		CheckSettings,
		Tendons,
		TendonGeom,
		TendonStresses,
	}
}

namespace XEP_EsaModelData.EmdData
{
	/// <summary>Codes of the material values.</summary>
	public static class XEP_EmdValues
	{
		public enum ReinfFabrication
		{
			eHotRolled = 0,
			eCold = 1,
		}

		public enum ReinfType
		{
			eBar = 0,
			eCoil = 1,
			eMesh = 2,
			eType46 = 3,
		}

		public enum ReinfDiagramType
		{
			eIncliend = 0,
			eElatic = 1,
			eHorizontal = 2,
		}

		public enum ReinfBarSurface
		{
			ePlain = 0,
			eDeformed = 1,
			ePrestress7wires = 2,
		}
	}
}
