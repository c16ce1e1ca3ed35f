// Stand-in for the enumerations of the CSi analysis programs' API (CSiAPIv1), as the link
// plug-in 155 uses them.
namespace CSiAPIv1
{
	public enum eUnits
	{
		lb_in_F = 1,
		lb_ft_F = 2,
		kip_in_F = 3,
		kip_ft_F = 4,
		kN_mm_C = 5,
		kN_m_C = 6,
		kgf_mm_C = 7,
		kgf_m_C = 8,
		N_mm_C = 9,
		N_m_C = 10,
		Ton_mm_C = 11,
		Ton_m_C = 12,
		kN_cm_C = 13,
		kgf_cm_C = 14,
		N_cm_C = 15,
		Ton_cm_C = 16,
	}

	public enum eItemType
	{
		Objects = 0,
		Group = 1,
		SelectedObjects = 2,
	}

	public enum eItemTypeElm
	{
		ObjectElm = 0,
		Element = 1,
		GroupElm = 2,
		SelectionElm = 3,
	}

	public enum eCNameType
	{
		LoadCase = 0,
		LoadCombo = 1,
	}

	public enum eLoadCaseType
	{
		LinearStatic = 1,
		NonlinearStatic = 2,
		Modal = 3,
		ResponseSpectrum = 4,
		LinearHistory = 5,
		NonlinearHistory = 6,
		LinearDynamic = 7,
		NonlinearDynamic = 8,
		MovingLoad = 9,
		Buckling = 10,
	}

	public enum eLoadPatternType
	{
		Dead = 1,
		SuperDead = 2,
		Live = 3,
		ReduceLive = 4,
		Quake = 5,
		Wind = 6,
		Snow = 7,
		Other = 8,
		Temperature = 10,
		Rooflive = 11,
		Notional = 12,
	}

	public enum eMatType
	{
		Steel = 1,
		Concrete = 2,
		NoDesign = 3,
		Aluminum = 4,
		ColdFormed = 5,
		Rebar = 6,
		Tendon = 7,
	}

	public enum eFramePropType
	{
		I = 1,
		Channel = 2,
		T = 3,
		Angle = 4,
		DblAngle = 5,
		Box = 6,
		Pipe = 7,
		Rectangular = 8,
		Circle = 9,
		General = 10,
		NonPrismatic = 17,
	}
}
