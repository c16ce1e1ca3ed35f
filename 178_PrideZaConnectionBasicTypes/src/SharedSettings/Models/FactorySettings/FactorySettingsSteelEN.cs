/*
 * Fills a SteelEN settings object with factory defaults for metric and imperial units. FillMetric
 * runs the base fill and then sets materials, analysis with partial factors and concrete block,
 * checks, model, cost, design with fire, loads and report. Shared values go through the Fill*
 * helpers on CalculationCommon, and EN-only values go to the Calculation tree. FillImperial runs
 * the base imperial fill and then changes only weld size indication, two fire protection values
 * and the load limits. Those limits are given in US units whose conversions work out to the metric
 * numbers.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using PrideZa.ConnectionBasicTypes.Data;
using CI.Mathematics;
using GALVENO.StructModel.Structure.FireExposure;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;

/// <summary>
/// Steel Europe (EN)
/// </summary>
public sealed class FactorySettingsSteelEN : FactorySettingsSteel<SteelEN>
{
	/// <inheritdoc />
	protected override void FillMetric(SteelEN steel)
	{
		// Every value set below overrides the base fill because this call comes first.
		base.FillMetric(steel);

		// Materials.
		#region Materials

		steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = MprlConstantsEN.S355;
		steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstantsEN.S355;
		steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstantsEN.S355;
		steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstantsEN.S355;
		steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstantsEN.S355;
		steel.Materials.MaterialDefaults.BoltAssembly = MprlConstantsEN.M16_8_8;
		steel.Materials.MaterialDefaults.WeldGrade = MprlConstantsEN.WeldS355;
		steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstantsEN.C25_30;

		#endregion

		// Setup Analysis.
		#region Analysis

		AnalysisGeneralEN analysisGeneral = steel.Calculation.Analysis.AnalysisGeneral;
		// The helper fills the common AnalysisGeneral; the cone breakout type and pretension
		// factor that follow are EN-only and go to the object held in analysisGeneral.
		FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);

		analysisGeneral.ConcreteBreakoutResistance = ConeBreakoutCheckType.IndividualAnchors;
		analysisGeneral.PretensionForceFactorK = 0.7;

		// Code factors.
		CodeFactorsEN codeFactors = steel.Calculation.Analysis.CodeFactors;
		// All eight partial factors are set explicitly, including GammaMfi and GammaMu, so none
		// keeps a value from the base fill.
		codeFactors.GammaM0 = 1.0;
		codeFactors.GammaM1 = 1.0;
		codeFactors.GammaM2 = 1.25;
		codeFactors.GammaC = 1.5;
		codeFactors.GammaInst = 1.2;
		codeFactors.GammaM3 = 1.25;
		codeFactors.GammaMfi = 1.0;
		codeFactors.GammaMu = 1.1;

		// Concrete block.
		ConcreteBlockEN concreteBlock = steel.Calculation.Analysis.ConcreteBlock;
		FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);

		// This is written after FillMetricConcreteBlock, so 0.25 replaces whatever the helper put
		// on the common block; the other block values go to the EN-specific object.
		steel.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete = 0.25;
		concreteBlock.JointCoefficientBettaj = 0.67;

		// sets the effectiveness of the equilibrium shape of the rebar mesh under the anchors due to the load spread area under the anchor plate
		concreteBlock.EffectiveAreaInfluenceOfMeshSize = 0.1;
		concreteBlock.AlphaCc = 1.0;

		concreteBlock.CrackedConcrete = true;

		#endregion

		// Setup Checks.
		#region Checks

		ChecksEN checks = steel.Calculation.Checks;
		FillCheckSettings(steel.CalculationCommon.Checks);

		checks.DistanceBetweenBolts = 2.2;
		checks.DistanceBetweenBoltsAndEdge = 1.2;
		checks.AnchorDetailingMinimumPitch = 4.0;
		// The angle is given in degrees and converted, so the stored value is in radians: 26.565°
		// becomes about 0.4636 rad.
		checks.LoadDistributionAngleOfConcreteBlock = Conversions.DegreesToRadians(26.565);

		checks.DecreasingNRdsOfAnchorsCutThread = 0.85;

		checks.BracedSystem = false;
		// Two bolt checks are switched on, alpha_b in bearing and the beta_p influence in FvRd,
		// while BracedSystem is off as in the CHN fill.
		checks.BearingCheckWithAlphaB = true;
		checks.ApplyBetapInfluenceInFvRd = true;

		checks.FatigueSectionOffset = 1.5;
		#endregion

		// Model.
		#region Model

		ModelGeneral modelGeneral = steel.CalculationCommon.Model.ModelGeneral;
		// The connection and Member_ model objects are filled by the same helpers, so they start
		// identical.
		FillModelSettings(modelGeneral);

		ModelGeneral member_ModelGeneral = steel.CalculationCommon.Model.Member_ModelGeneral;
		FillModelSettings(member_ModelGeneral);

		Mesh mesh = steel.CalculationCommon.Model.Mesh;
		FillMeshSettings(mesh);

		Mesh member_Mesh = steel.CalculationCommon.Model.Member_Mesh;
		FillMeshSettings(member_Mesh);

		Solver solver = steel.CalculationCommon.Model.Solver;
		FillSolverSettings(solver);

		Solver member_Solver = steel.CalculationCommon.Model.Member_Solver;
		FillSolverSettings(member_Solver);

		#endregion

		// Cost.
		#region Cost

		Cost cost = steel.Cost;
		cost.CostUserPreferences.CalculateCost = true;
		// The euro sign is non-ASCII, so the file encoding must keep it for the symbol to stay the
		// same.
		cost.CostUserPreferences.CurrencyUnitSymbol = "€";

		cost.CostDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost { SteelGradeId = null, UnitCost = 2.0 });
		cost.CostDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 40.0 });
		cost.CostDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 50.0 });
		cost.CostDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
		cost.CostDefaults.ButtWelds.ThicknessLowerLimit = 0.040;

		// Unlike the CAN and CHN fills, this initializer also sets BoltGradeId to null explicitly;
		// the entry still carries one null-diameter cost.
		BoltGradeCost bg = new BoltGradeCost() { BoltGradeId = null, UnitCosts = new List<BoltDiameterCost>() };
		bg.UnitCosts.Add(new BoltDiameterCost() { BoltDiameter = null, UnitCost = 5.0 });

		cost.CostDefaults.BoltAssemblies.UnitCosts.Add(bg);
		cost.CostDefaults.HoleDrilling.PercOfBoltAssemblyPrice = 0.3;

		#endregion

		// Design.
		#region Design

		Design design = steel.Design;
		design.General.General.WeldSizeIndicationMethod = WeldSizeType.OnLeg;
		design.General.General.BeamResistancePercentageForPreDesign = 0.4;
		design.General.General.ManufacturingPreference = ManufacturingPreference.ShopWeldFieldBolt;
		design.General.General.MaxNumberOfFinplateBoltRows = 2;
		// Weld, autodesign and bolt detailing values match the other standards; only the cleat
		// section constant is EN-specific.
		design.General.General.CleatSectionId = MprlConstantsEN.L;

		design.General.Autodesign.WeldsAutodesignMethod = WeldAutodesignMethod.FullStrength;
		design.General.Autodesign.WeldsOverstrengthFactor = 1.40;
		design.General.Autodesign.WeldsTargetCapacityUtilization = 0.90;
		design.General.Autodesign.BoltsTargetCapacityUtilization = 0.90;

		design.General.BoltsDetailing.EndDistance = 2;
		design.General.BoltsDetailing.EdgeDistance = 2;
		design.General.BoltsDetailing.Spacing = 3;
		design.General.BoltsDetailing.WallDistance = 2.3;

		#region Fire

		// Calculation of temperature.
		Fire fire = steel.Design.Fire;
		fire.TemperatureCalculation = FireDesignCalculationMode.FireExposedSimple;

		// Exposure curve.
		fire.FireCurve.FireResistanceClass = FireResistanceClassType.R90;
		fire.FireCurve.FireCurveType = FireCurveType.Iso834;
		fire.FireCurve.AlphaC = 25;
		fire.FireCurve.EpsM = 0.7;
		fire.FireCurve.EpsF = 1.0;

		fire.MaterialDegradation.SteelPlates = SteelMaterialDegradationType.EC3;
		fire.MaterialDegradation.Bolts = SteelMaterialDegradationType.EC3;
		fire.MaterialDegradation.Welds = SteelMaterialDegradationType.EC3;

		// Fire protection
		fire.FireProtection.IsFireProtection = true;
		fire.FireProtection.Encasement = FireProtectionEncasementType.Beam35FlangeArea;
		// These are SI values. The imperial fill replaces thickness and density using
		// inch-to-metre and lb/ft³-to-kg/m³ conversions, which places 0.03 in metres (30 mm) and
		// 800.0 in kg/m³.
		fire.FireProtection.SpecificHeatCp = 1700.0;
		fire.FireProtection.ThicknessDp = 0.03;
		fire.FireProtection.ThermalConductivityLambdaP = 0.2;
		fire.FireProtection.UnitMassRhoP = 800.0;

		#endregion

		// Loads.
		#region Loads

		Loads loads = steel.Loads;
		// The imperial fill below replaces these six limits with converted kip and kip-ft values.
		loads.LoadExtremesLimits.N_limit = 100;
		loads.LoadExtremesLimits.Vy_limit = 100;
		loads.LoadExtremesLimits.Vz_limit = 100;

		loads.LoadExtremesLimits.Mx_limit = 50;
		loads.LoadExtremesLimits.My_limit = 50;
		loads.LoadExtremesLimits.Mz_limit = 50;

		#endregion

		// Output.
		#region Output

		Report report = steel.Outputs.Report;
		// Report settings come only from the shared helper.
		FillReport(report);

		#endregion
		#endregion
	}

	/// <inheritdoc />
	protected override void FillImperial(SteelEN steel)
	{
		// Only the properties set after this call differ from the base imperial fill; this
		// override does not run FillMetric, so every EN metric value above is absent from it.
		base.FillImperial(steel);

		// The imperial fill indicates weld size on the throat, while the metric fill uses the leg.
		steel.Design.General.General.WeldSizeIndicationMethod = WeldSizeType.Throat;

		Fire fire = steel.Design.Fire;
		fire.FireProtection.ThicknessDp = UnitsExtensions.InchToMeter(1.1875);
		fire.FireProtection.UnitMassRhoP = UnitsExtensions.LbPerCuFtToKgPerM3(50.0);

		Loads loads = steel.Loads;
		// At about 4448.22 N per kip, 0.0224809 kip comes to about 100 N, the metric force limit.
		loads.LoadExtremesLimits.N_limit = UnitsExtensions.KipToNewton(0.0224809);
		loads.LoadExtremesLimits.Vy_limit = UnitsExtensions.KipToNewton(0.0224809);
		loads.LoadExtremesLimits.Vz_limit = UnitsExtensions.KipToNewton(0.0224809);

		// At about 1355.82 N·m per kip-ft, 0.0368781061 kip-ft comes to about 50 N·m, the metric
		// moment limit.
		loads.LoadExtremesLimits.Mx_limit = UnitsExtensions.KipFtToNewtonMeter(0.0368781061);
		loads.LoadExtremesLimits.My_limit = UnitsExtensions.KipFtToNewtonMeter(0.0368781061);
		loads.LoadExtremesLimits.Mz_limit = UnitsExtensions.KipFtToNewtonMeter(0.0368781061);
	}
}
