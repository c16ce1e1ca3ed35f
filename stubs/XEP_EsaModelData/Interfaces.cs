// Stands in for the data interfaces of the host program's section data library
// (XEP_EsaModelData.EmdData.Interface / .Inputs): the values of one section of an EMD folder that
// 099_MellaRia reads - materials, shape, reinforcement, tendons, loads and internal forces, setup.
using System.Collections.Generic;
using System.Windows;

namespace XEP_EsaModelData.EmdData.Interface
{
	/// <summary>A section of the place file.</summary>
	public interface IXEP_EmdSectionData
	{
		long ID { get; }
	}

	/// <summary>A load case (CombiType NONE) or a combination of the load file.</summary>
	public interface IXEP_EmdLoadCombiData
	{
		long ID { get; }
		int CombiType { get; }
		int Type { get; }
		int ActionType { get; }
	}

	/// <summary>Internal forces (N, shear forces, torsion and bending moments).</summary>
	public interface IXEP_EmdBaseInternalForcesData
	{
		double N { get; set; }
		double Vy { get; set; }
		double Vz { get; set; }
		double Mx { get; set; }
		double My { get; set; }
		double Mz { get; set; }
	}

	/// <summary>A named part of the forces of a load case or combination (e.g. "Initial", "OnlyVariable").</summary>
	public interface IXEP_EmdInternalForcesSubCombiData : IXEP_EmdBaseInternalForcesData
	{
		string Name { get; }
	}

	/// <summary>The forces of a load case or combination in the section.</summary>
	public interface IXEP_EmdInternalForcesData
	{
		long ID { get; }
		int IsCritical { get; }
		List<IXEP_EmdInternalForcesSubCombiData> InternalForceSubCombiData { get; }
	}

	/// <summary>The forces of a combination for one SLS set ("Char", "Freq", "Quasi").</summary>
	public interface IXEP_EmdSLSInternalForcesData : IXEP_EmdInternalForcesData
	{
		string Name();
	}

	public interface IXEP_EmdConcreteMaterialData
	{
		string Name { get; }
		double Ecm { get; }
		double G { get; }
		double ThermalExpansion { get; }
		double UnitMass { get; }
		double Poisson { get; }
		double SpecificHeat { get; }
		double ThermalConductivity { get; }
		double fck { get; }
		double fcm { get; }
		double fctm { get; }
		double fctk_05 { get; }
		double fctk_95 { get; }
		double eps_c2 { get; }
		double eps_cu2 { get; }
		double eps_c3 { get; }
		double eps_cu3 { get; }
		double dg { get; }
		double n { get; }
		bool SilicaFume { get; }
		int TypeULSDiagram { get; }
		int CementClass { get; }
		int TypeOfAggregate { get; }
	}

	public interface IXEP_EmdPrestressMaterialData
	{
		string Name { get; }
		string Type { get; }
		double E { get; }
		double G { get; }
		double ThermalExpansion { get; }
		double UnitMass { get; }
		double Poisson { get; }
		double SpecificHeat { get; }
		double ThermalConductivity { get; }
		double Diameter { get; }
		double Area { get; }
		double fpk { get; }
		double fp01k { get; }
		double eps_uk { get; }
		int SurfaceChar { get; }
		int Production { get; }
		int TypeULSDiagram { get; }
	}

	/// <summary>A longitudinal bar of the section.</summary>
	public interface IXEP_BarIO
	{
		string RefMaterial { get; }
		double X { get; }
		double Y { get; }
		double D { get; }
	}

	/// <summary>The stirrups of the section: their shapes (each with its torsion flag) and values.</summary>
	public interface IXEP_StirrupZoneIO
	{
		List<List<Point>> Shapes { get; }
		List<bool> TorsionInfo { get; }
		string RefMaterial { get; }
		int Multiply { get; }
		double StirrupDiameter { get; }
		double Mandrel { get; }
		double Spacing { get; }
	}

	/// <summary>A shape of the cross-section: its outline and openings as closed loops of points.</summary>
	public interface IXEP_ShapeIO
	{
		string RefMaterial { get; }
		IList<Point> Shape { get; }
	}

	public interface IXEP_ShapesIO
	{
		List<IXEP_ShapeIO> Shapes { get; }
	}

	public interface IXEP_EmdSetupData
	{
		double LimCheck { get; }
		double Coeffd { get; }
		double Coeffz { get; }
		int DivisionOfStrain { get; }
		int NumberOfPointsInVerticalCut { get; }
		bool IndirectLoad { get; }
		int CheckMinBarDistance { get; }
		double MinBarDistance { get; }
		int CheckMaxBarTorsion { get; }
		double MaxBarTorsion { get; }
		int Beam_CheckMinPercentage { get; }
		int Beam_CheckMaxPercentage { get; }
		int CheckMinMandrelDiameter { get; }
		int CheckMaxLongSpacingShear { get; }
		int CheckMaxTransvSpacingShear { get; }
		int Stirrups_CheckMinPercentage { get; }
		int Stirrups_CheckMaxPercentage { get; }
		int Column_CheckMinPercentage { get; }
		int Column_CheckMaxPercentage { get; }
		int CheckMinBarDiameter { get; }
		int CheckMinNumBars { get; }
		double MinNumBarsInCircularColumn { get; }
		int CheckMaxLongSpacing { get; }
		int Transverse_CheckMinBarDiameter { get; }
		double MinBarDiameter { get; }
		int CheckMinRatioPrincipalReinf { get; }
		int CheckMaxRatioPrincipalReinf { get; }
		int CheckMintransverseRatioSecondaryReinf { get; }
		double MinTransverseRatioSecondaryReinf { get; }
		int CheckMaxSpacingPrincipalLongitudinalReinf { get; }
		int CheckMaxSpacingSecondaryLongitudinalReinf { get; }
		int CheckMinRatioShearReinf { get; }
		int CheckMaxSpacingShearLinks { get; }
		double MaxSpacingShearLinks { get; }
		int CheckMinRatioVerticalReinf { get; }
		int CheckMaxRatioVerticalReinf { get; }
		int CheckMaxSpacingVerticalReinf { get; }
		int CheckMinRatioHorizontalReinf { get; }
		int CheckMaxSpacingHorizontalReinf { get; }
		int CheckMinRatioReinf { get; }
		int CheckMaxSpacingReinf { get; }
		double MaxSpacingReinfDist { get; }
		bool PreT_CheckMinClearHorizSpacing { get; }
		double PreT_AddonAggregateSizeHoriz { get; }
		double PreT_MultiplicationTendonDiamHoriz { get; }
		double PreT_MinClearHorizSpacing { get; }
		bool PreT_CheckMinClearVertSpacing { get; }
		double PreT_AddonAggregateSizeVert { get; }
		double PreT_MultiplicationTendonDiamVert { get; }
		bool PostT_CheckMinClearHorizSpacing { get; }
		double PostT_AddonAggregateSizeHoriz { get; }
		double PostT_MultiplicationTendonDiamHoriz { get; }
		double PostT_MinClearHorizSpacing { get; }
		bool PostT_CheckMinClearVertSpacing { get; }
		double PostT_AddonAggregateSizeVert { get; }
		double PostT_MultiplicationTendonDiamVert { get; }
		double PostT_MinClearVertSpacing { get; }
	}

	/// <summary>The values of the national annex (Eurocode 2) the section is checked to.</summary>
	public interface IXEP_EmdSetupNAData
	{
		string NACode { get; }
		double k_8_2_2_k_1 { get; }
		double k_8_2_2_k_2 { get; }
		double A_s_min_1 { get; }
		double A_s_min_2 { get; }
		double A_s_max { get; }
		double ϕ_m_min_1 { get; }
		double ϕ_m_min_2 { get; }
		double s_l_max { get; }
		double s_t_max_1 { get; }
		double s_t_max_2 { get; }
		double ρ_w_min { get; }
		double A_s_min_column_1 { get; }
		double A_s_min_column_2 { get; }
		double A_s_max_column { get; }
		double ϕ_min { get; }
		double s_cl_max_1 { get; }
		double s_cl_max_2 { get; }
		double s_max_slabs_1 { get; }
		double s_max_slabs_2 { get; }
		double sl_max_s_1 { get; }
		double sl_max_s_2 { get; }
		double ρ_w_smin { get; }
		double ρ_min_v { get; }
		double ρ_max_v { get; }
		double sl_max_p_1 { get; }
		double sl_max_p_2 { get; }
		double ρ_min_h_1 { get; }
		double ρ_min_h_2 { get; }
		double s_wl_max { get; }
		double ρ_min_db_1 { get; }
		double ρ_min_db_2 { get; }
		double γ_C_Per_1 { get; }
		double γ_C_Per_2 { get; }
		double γ_SR_Per_1 { get; }
		double γ_SR_Per_2 { get; }
		double γ_SP_Per_1 { get; }
		double γ_SP_Per_2 { get; }
		double γ_P_fav { get; }
		double γ_P_unfav { get; }
		double α_cc { get; }
		double α_ct { get; }
		double X_ε_uk { get; }
		double k { get; }
		double ε_ud_X_ε_uk { get; }
		double θ_0 { get; }
		double k_1 { get; }
		double k_3 { get; }
		double k_5 { get; }
		double k_6 { get; }
		List<double> k_5_10_2_1_1_k_1_lst { get; }
		double k_5_10_2_1_1_k_2 { get; }
		double k_5_10_3_2_k_7 { get; }
		double k_5_10_3_2_k_8 { get; }
		double r_inf_postten { get; }
		double r_inf_preten { get; }
		double r_sup_postten { get; }
		double r_sup_preten { get; }
		double C_6_2_2_1_k_1 { get; }
		double C_Rd_c { get; }
		double θ_min { get; }
		double θ_max { get; }
		double α_cw { get; }
		double ν_1 { get; }
		double θ_f_min_comp { get; }
		double θ_f_min_tens { get; }
		double θ_f_max_comp { get; }
		double k_6_2_4_6 { get; }
		double EC_1992_1_1_k_1 { get; }
		double EC_1992_1_1_k_2 { get; }
		double k_7_2_5_k_3 { get; }
		double k_7_2_5_k_4 { get; }
		double k_7_2_5_k_5 { get; }
		double k_7_3_4_3_k_3 { get; }
		double k_7_3_4_3_k_4 { get; }
		double αccpl { get; }
		double αctpl { get; }
		double k_12_6_3_2 { get; }
		double EC_1992_2_α_cc { get; }
		double EC_1992_2_α_ct { get; }
		double EC_1992_2_ϕ_min { get; }
		List<double> EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst { get; }
		List<double> EC_1992_1_1_z_dec_lst { get; }
		List<double> EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst { get; }
		double EC_1992_2_z_dec { get; }
	}

	/// <summary>The member data the setup gives: check method and its angles, deflection limits.</summary>
	public interface IXEP_MemberDataFromSetupData
	{
		int Method { get; }
		double Theta { get; }
		double AngleOfCompressionStrut { get; }
		int TypeStrengthForCrackingForces { get; }
		double MaxTotalDeflection1D { get; }
		double MaxAdditionalDeflection1D { get; }
	}

	/// <summary>Exposure to corrosion: the class number of each attack (0: none).</summary>
	public interface IXEP_CorrosionAttack
	{
		int Carbonation { get; }
		int Chlorides { get; }
		int ChloridesFromSea { get; }
		int FreezeThaw { get; }
		int Chemical { get; }
	}

	public interface IXEP_CreepSetupData
	{
		double RH { get; }
		double Phi { get; }
		int TypePhi { get; }
	}

	/// <summary>Which checks are asked for (nonzero: asked).</summary>
	public interface IXEP_EmdCheckSettingsData
	{
		int CapacityNM { get; }
		int ShearAndTorsionVT { get; }
		int InteractionNMVT { get; }
		int CrackWidth { get; }
		int StressLimitationConReinf { get; }
		int StressLimitationPrestress { get; }
		int DetailingProvision { get; }
	}

	/// <summary>A tendon passing the section: its place and the folder (link) holding its own data.</summary>
	public interface IXEP_TendonBarIO
	{
		long SectionID { get; }
		int TendonSectionID { get; }
		string TendonLink { get; }
		double X { get; }
		double Y { get; }
	}

	public interface IXEP_TendonGeomData
	{
		string RefMaterial { get; }
		int NumElemnsInTendon { get; }
		int NumTendonsInGroup { get; }
		XEP_eTendonBarType TendonType { get; }
		int DuctMaterial { get; }
		double D { get; }
	}

	/// <summary>Stress of a tendon in one of its sections for a load case or combination.</summary>
	public interface IXEP_TendonStressData
	{
		int SectionID { get; }
		long LcID { get; }
		double FinalStress { get; }
	}
}

namespace XEP_EsaModelData.EmdData.Inputs
{
	public interface IXEP_EmdReinforcementMaterialData
	{
		string Name { get; }
		double Es { get; }
		double G { get; }
		double ThermalExpansion { get; }
		double UnitMass { get; }
		double Poisson { get; }
		double SpecificHeat { get; }
		double ThermalConductivity { get; }
		double fyk { get; }
		double k { get; }
		double eps_uk { get; }
		double ftk { get; }
		int BarSurface { get; }
		string Class { get; }
		int Reinforcement_Type { get; }
		int Fabrication { get; }
		int TypeULSDiagram { get; }
	}
}
