// Stands in for the data items of the host program's section data library (XEP_EsaModelData):
// each is read from an element of an EMD file by the stand-in's XML layer (XEP_EmdXmlFile).
using System.Collections.Generic;
using System.Windows;
using XEP_EsaModelData.EmdData.Inputs;
using XEP_EsaModelData.EmdData.Interface;

namespace XEP_EsaModelData.EmdData.File
{
	public class XEP_EmdSectionDataItem : IXEP_EmdSectionData
	{
		public long ID { get; set; }
	}

	public class XEP_EmdLoadCombiDataItem : IXEP_EmdLoadCombiData
	{
		public long ID { get; set; }
		public int CombiType { get; set; }
		public int Type { get; set; }
		public int ActionType { get; set; }
	}

	public class XEP_EmdBaseInternalForcesDataItem : IXEP_EmdBaseInternalForcesData
	{
		public double N { get; set; }
		public double Vy { get; set; }
		public double Vz { get; set; }
		public double Mx { get; set; }
		public double My { get; set; }
		public double Mz { get; set; }
	}

	public class XEP_EmdConcreteMaterialDataItem : IXEP_EmdConcreteMaterialData
	{
		public string Name { get; set; }
		public double Ecm { get; set; }
		public double G { get; set; }
		public double ThermalExpansion { get; set; }
		public double UnitMass { get; set; }
		public double Poisson { get; set; }
		public double SpecificHeat { get; set; }
		public double ThermalConductivity { get; set; }
		public double fck { get; set; }
		public double fcm { get; set; }
		public double fctm { get; set; }
		public double fctk_05 { get; set; }
		public double fctk_95 { get; set; }
		public double eps_c2 { get; set; }
		public double eps_cu2 { get; set; }
		public double eps_c3 { get; set; }
		public double eps_cu3 { get; set; }
		public double dg { get; set; }
		public double n { get; set; }
		public bool SilicaFume { get; set; }
		public int TypeULSDiagram { get; set; }
		public int CementClass { get; set; }
		public int TypeOfAggregate { get; set; }
	}

	public class XEP_EmdPrestressMaterialDataItem : IXEP_EmdPrestressMaterialData
	{
		public string Name { get; set; }
		public string Type { get; set; }
		public double E { get; set; }
		public double G { get; set; }
		public double ThermalExpansion { get; set; }
		public double UnitMass { get; set; }
		public double Poisson { get; set; }
		public double SpecificHeat { get; set; }
		public double ThermalConductivity { get; set; }
		public double Diameter { get; set; }
		public double Area { get; set; }
		public double fpk { get; set; }
		public double fp01k { get; set; }
		public double eps_uk { get; set; }
		public int SurfaceChar { get; set; }
		public int Production { get; set; }
		public int TypeULSDiagram { get; set; }
	}

	public class XEP_BarIOItem : IXEP_BarIO
	{
		public string RefMaterial { get; set; }
		public double X { get; set; }
		public double Y { get; set; }
		public double D { get; set; }
	}

	public class XEP_EmdSetupDataItem : IXEP_EmdSetupData
	{
		public double LimCheck { get; set; }
		public double Coeffd { get; set; }
		public double Coeffz { get; set; }
		public int DivisionOfStrain { get; set; }
		public int NumberOfPointsInVerticalCut { get; set; }
		public bool IndirectLoad { get; set; }
		public int CheckMinBarDistance { get; set; }
		public double MinBarDistance { get; set; }
		public int CheckMaxBarTorsion { get; set; }
		public double MaxBarTorsion { get; set; }
		public int Beam_CheckMinPercentage { get; set; }
		public int Beam_CheckMaxPercentage { get; set; }
		public int CheckMinMandrelDiameter { get; set; }
		public int CheckMaxLongSpacingShear { get; set; }
		public int CheckMaxTransvSpacingShear { get; set; }
		public int Stirrups_CheckMinPercentage { get; set; }
		public int Stirrups_CheckMaxPercentage { get; set; }
		public int Column_CheckMinPercentage { get; set; }
		public int Column_CheckMaxPercentage { get; set; }
		public int CheckMinBarDiameter { get; set; }
		public int CheckMinNumBars { get; set; }
		public double MinNumBarsInCircularColumn { get; set; }
		public int CheckMaxLongSpacing { get; set; }
		public int Transverse_CheckMinBarDiameter { get; set; }
		public double MinBarDiameter { get; set; }
		public int CheckMinRatioPrincipalReinf { get; set; }
		public int CheckMaxRatioPrincipalReinf { get; set; }
		public int CheckMintransverseRatioSecondaryReinf { get; set; }
		public double MinTransverseRatioSecondaryReinf { get; set; }
		public int CheckMaxSpacingPrincipalLongitudinalReinf { get; set; }
		public int CheckMaxSpacingSecondaryLongitudinalReinf { get; set; }
		public int CheckMinRatioShearReinf { get; set; }
		public int CheckMaxSpacingShearLinks { get; set; }
		public double MaxSpacingShearLinks { get; set; }
		public int CheckMinRatioVerticalReinf { get; set; }
		public int CheckMaxRatioVerticalReinf { get; set; }
		public int CheckMaxSpacingVerticalReinf { get; set; }
		public int CheckMinRatioHorizontalReinf { get; set; }
		public int CheckMaxSpacingHorizontalReinf { get; set; }
		public int CheckMinRatioReinf { get; set; }
		public int CheckMaxSpacingReinf { get; set; }
		public double MaxSpacingReinfDist { get; set; }
		public bool PreT_CheckMinClearHorizSpacing { get; set; }
		public double PreT_AddonAggregateSizeHoriz { get; set; }
		public double PreT_MultiplicationTendonDiamHoriz { get; set; }
		public double PreT_MinClearHorizSpacing { get; set; }
		public bool PreT_CheckMinClearVertSpacing { get; set; }
		public double PreT_AddonAggregateSizeVert { get; set; }
		public double PreT_MultiplicationTendonDiamVert { get; set; }
		public bool PostT_CheckMinClearHorizSpacing { get; set; }
		public double PostT_AddonAggregateSizeHoriz { get; set; }
		public double PostT_MultiplicationTendonDiamHoriz { get; set; }
		public double PostT_MinClearHorizSpacing { get; set; }
		public bool PostT_CheckMinClearVertSpacing { get; set; }
		public double PostT_AddonAggregateSizeVert { get; set; }
		public double PostT_MultiplicationTendonDiamVert { get; set; }
		public double PostT_MinClearVertSpacing { get; set; }
	}

	public class XEP_EmdSetupNADataItem : IXEP_EmdSetupNAData
	{
		public string NACode { get; set; }
		public double k_8_2_2_k_1 { get; set; }
		public double k_8_2_2_k_2 { get; set; }
		public double A_s_min_1 { get; set; }
		public double A_s_min_2 { get; set; }
		public double A_s_max { get; set; }
		public double ϕ_m_min_1 { get; set; }
		public double ϕ_m_min_2 { get; set; }
		public double s_l_max { get; set; }
		public double s_t_max_1 { get; set; }
		public double s_t_max_2 { get; set; }
		public double ρ_w_min { get; set; }
		public double A_s_min_column_1 { get; set; }
		public double A_s_min_column_2 { get; set; }
		public double A_s_max_column { get; set; }
		public double ϕ_min { get; set; }
		public double s_cl_max_1 { get; set; }
		public double s_cl_max_2 { get; set; }
		public double s_max_slabs_1 { get; set; }
		public double s_max_slabs_2 { get; set; }
		public double sl_max_s_1 { get; set; }
		public double sl_max_s_2 { get; set; }
		public double ρ_w_smin { get; set; }
		public double ρ_min_v { get; set; }
		public double ρ_max_v { get; set; }
		public double sl_max_p_1 { get; set; }
		public double sl_max_p_2 { get; set; }
		public double ρ_min_h_1 { get; set; }
		public double ρ_min_h_2 { get; set; }
		public double s_wl_max { get; set; }
		public double ρ_min_db_1 { get; set; }
		public double ρ_min_db_2 { get; set; }
		public double γ_C_Per_1 { get; set; }
		public double γ_C_Per_2 { get; set; }
		public double γ_SR_Per_1 { get; set; }
		public double γ_SR_Per_2 { get; set; }
		public double γ_SP_Per_1 { get; set; }
		public double γ_SP_Per_2 { get; set; }
		public double γ_P_fav { get; set; }
		public double γ_P_unfav { get; set; }
		public double α_cc { get; set; }
		public double α_ct { get; set; }
		public double X_ε_uk { get; set; }
		public double k { get; set; }
		public double ε_ud_X_ε_uk { get; set; }
		public double θ_0 { get; set; }
		public double k_1 { get; set; }
		public double k_3 { get; set; }
		public double k_5 { get; set; }
		public double k_6 { get; set; }
		public List<double> k_5_10_2_1_1_k_1_lst { get; set; } = new List<double>();
		public double k_5_10_2_1_1_k_2 { get; set; }
		public double k_5_10_3_2_k_7 { get; set; }
		public double k_5_10_3_2_k_8 { get; set; }
		public double r_inf_postten { get; set; }
		public double r_inf_preten { get; set; }
		public double r_sup_postten { get; set; }
		public double r_sup_preten { get; set; }
		public double C_6_2_2_1_k_1 { get; set; }
		public double C_Rd_c { get; set; }
		public double θ_min { get; set; }
		public double θ_max { get; set; }
		public double α_cw { get; set; }
		public double ν_1 { get; set; }
		public double θ_f_min_comp { get; set; }
		public double θ_f_min_tens { get; set; }
		public double θ_f_max_comp { get; set; }
		public double k_6_2_4_6 { get; set; }
		public double EC_1992_1_1_k_1 { get; set; }
		public double EC_1992_1_1_k_2 { get; set; }
		public double k_7_2_5_k_3 { get; set; }
		public double k_7_2_5_k_4 { get; set; }
		public double k_7_2_5_k_5 { get; set; }
		public double k_7_3_4_3_k_3 { get; set; }
		public double k_7_3_4_3_k_4 { get; set; }
		public double αccpl { get; set; }
		public double αctpl { get; set; }
		public double k_12_6_3_2 { get; set; }
		public double EC_1992_2_α_cc { get; set; }
		public double EC_1992_2_α_ct { get; set; }
		public double EC_1992_2_ϕ_min { get; set; }
		public List<double> EC_1992_1_1__w_max_BuildingPrestressed_Quasi_X0_XC1_lst { get; set; } = new List<double>();
		public List<double> EC_1992_1_1_z_dec_lst { get; set; } = new List<double>();
		public List<double> EC_1992_2_w_max_BridgesPrestressed_Quasi_X0_XC1_lst { get; set; } = new List<double>();
		public double EC_1992_2_z_dec { get; set; }
	}

	public class XEP_MemberDataFromSetupDataItem : IXEP_MemberDataFromSetupData
	{
		public int Method { get; set; }
		public double Theta { get; set; }
		public double AngleOfCompressionStrut { get; set; }
		public int TypeStrengthForCrackingForces { get; set; }
		public double MaxTotalDeflection1D { get; set; }
		public double MaxAdditionalDeflection1D { get; set; }
	}

	public class XEP_CorrosionAttackItem : IXEP_CorrosionAttack
	{
		public int Carbonation { get; set; }
		public int Chlorides { get; set; }
		public int ChloridesFromSea { get; set; }
		public int FreezeThaw { get; set; }
		public int Chemical { get; set; }
	}

	public class XEP_CreepSetupDataItem : IXEP_CreepSetupData
	{
		public double RH { get; set; }
		public double Phi { get; set; }
		public int TypePhi { get; set; }
	}

	public class XEP_EmdCheckSettingsDataItem : IXEP_EmdCheckSettingsData
	{
		public int CapacityNM { get; set; }
		public int ShearAndTorsionVT { get; set; }
		public int InteractionNMVT { get; set; }
		public int CrackWidth { get; set; }
		public int StressLimitationConReinf { get; set; }
		public int StressLimitationPrestress { get; set; }
		public int DetailingProvision { get; set; }
	}

	public class XEP_TendonBarIOItem : IXEP_TendonBarIO
	{
		public long SectionID { get; set; }
		public int TendonSectionID { get; set; }
		public string TendonLink { get; set; }
		public double X { get; set; }
		public double Y { get; set; }
	}

	public class XEP_TendonGeomDataItem : IXEP_TendonGeomData
	{
		public string RefMaterial { get; set; }
		public int NumElemnsInTendon { get; set; }
		public int NumTendonsInGroup { get; set; }
		public XEP_eTendonBarType TendonType { get; set; }
		public int DuctMaterial { get; set; }
		public double D { get; set; }
	}

	public class XEP_TendonStressDataItem : IXEP_TendonStressData
	{
		public int SectionID { get; set; }
		public long LcID { get; set; }
		public double FinalStress { get; set; }
	}

	public class XEP_EmdReinforcementMaterialDataItem : IXEP_EmdReinforcementMaterialData
	{
		public string Name { get; set; }
		public double Es { get; set; }
		public double G { get; set; }
		public double ThermalExpansion { get; set; }
		public double UnitMass { get; set; }
		public double Poisson { get; set; }
		public double SpecificHeat { get; set; }
		public double ThermalConductivity { get; set; }
		public double fyk { get; set; }
		public double k { get; set; }
		public double eps_uk { get; set; }
		public double ftk { get; set; }
		public int BarSurface { get; set; }
		public string Class { get; set; }
		public int Reinforcement_Type { get; set; }
		public int Fabrication { get; set; }
		public int TypeULSDiagram { get; set; }
	}

}
