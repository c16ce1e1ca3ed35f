/*
 * Fills a SteelCHN settings object with metric factory defaults, in the same group order as the
 * other standards: materials, analysis, checks, model, cost, design with fire, loads and report.
 * FillMetric runs the base fill first, so the values below replace the base values. Shared values
 * go through the Fill* helpers on CalculationCommon. CHN-only values go to the Calculation tree,
 * which here has analysis and checks objects but no concrete block object.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using PrideZa.ConnectionBasicTypes.Data;
using GALVENO.StructModel.Structure.FireExposure;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;

/// <summary>
/// Steel China (CHN)
/// </summary>
public sealed class FactorySettingsSteelCHN : FactorySettingsSteel<SteelCHN>
{
	/// <inheritdoc />
	protected override void FillMetric(SteelCHN steel)
	{
		// Every assignment below comes after this call, so it overrides the same property from the
		// base fill.
		base.FillMetric(steel);

		// Materials.
		#region Materials

		steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = MprlConstantsCHN.Q345;
		steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstantsCHN.Q345;
		steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstantsCHN.Q345;
		steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstantsCHN.Q345;
		steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstantsCHN.Q345;
		steel.Materials.MaterialDefaults.BoltAssembly = MprlConstantsCHN.M16_8_8AB;
		steel.Materials.MaterialDefaults.WeldGrade = MprlConstantsCHN.E43;
		steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstantsCHN.C25;

		#endregion

		// Setup Analysis.
		#region Analysis

		AnalysisGeneralCHN analysisGeneral = steel.Calculation.Analysis.AnalysisGeneral;
		FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);
		// This is set after FillMetricAnalysisAndChecks, so 0.40 replaces any value the helper
		// wrote to the same common object; swapping the two lines would lose it.
		steel.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance = 0.40;

		// Weld loading and the reinforced concrete flag exist only on the CHN analysis object, not
		// on the common one the helper filled.
		analysisGeneral.WeldLoading = WeldLoadTypeCHN.Simplified_Use_Mode_Of_Internal_Force;
		analysisGeneral.ReinforcedConcrete = false;

		// Concrete block.
		FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);

		#endregion

		// Setup Checks.
		#region Checks

		ChecksCHN checks = steel.Calculation.Checks;
		// The shared check helper fills only the common object; the bolt spacing and edge values
		// below live on the CHN checks object.
		FillCheckSettings(steel.CalculationCommon.Checks);

		checks.DistanceBetweenBolts = 3d;
		checks.BoltToEdgeDistanceParallelToLoad = 2d;
		// Edge distance perpendicular to load differs by bolt type: 1.2 for bearing bolts and 1.5
		// for preloaded bolts, while the value parallel to load is 2.0.
		checks.BoltToEdgeDistancePerpendicularToLoadBearing = 1.2d;
		checks.BoltToEdgeDistancePerpendicularToLoadPreloaded = 1.5d;
		checks.BracedSystem = false;

		#endregion

		// Model.
		#region Model

		ModelGeneral modelGeneral = steel.CalculationCommon.Model.ModelGeneral;
		// The connection and Member_ model objects each get the same three helpers in the same
		// order, so both start with identical model, mesh and solver values.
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
		// The symbol holds a non-ASCII character, so the source file encoding must keep it intact
		// for the string to stay the same.
		cost.CostUserPreferences.CurrencyUnitSymbol = "CN¥";

		// As in the other standards, each list gets one null-keyed entry appended after the base
		// fill; only the amounts and the currency symbol differ.
		cost.CostDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost { SteelGradeId = null, UnitCost = 15.0 });
		cost.CostDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 300.0 });
		cost.CostDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 400.0 });
		cost.CostDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
		cost.CostDefaults.ButtWelds.ThicknessLowerLimit = 0.040;

		// The bolt grade starts with its own new list before its single null-diameter cost is
		// added, and is then appended to the bolt assembly costs.
		BoltGradeCost bg = new BoltGradeCost() { UnitCosts = new List<BoltDiameterCost>() };
		bg.UnitCosts.Add(new BoltDiameterCost() { BoltDiameter = null, UnitCost = 40.0 });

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
		// Only the cleat section constant differs from the CAN and EN design settings; the weld,
		// autodesign and detailing values match them.
		design.General.General.CleatSectionId = MprlConstantsCHN.GB_L_China;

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

		// All three parts use EC3 degradation here, while the CAN fill uses Design for plates and
		// bolts.
		fire.MaterialDegradation.SteelPlates = SteelMaterialDegradationType.EC3;
		fire.MaterialDegradation.Bolts = SteelMaterialDegradationType.EC3;
		fire.MaterialDegradation.Welds = SteelMaterialDegradationType.EC3;

		// Fire protection
		fire.FireProtection.IsFireProtection = true;
		fire.FireProtection.Encasement = FireProtectionEncasementType.Beam35FlangeArea;
		fire.FireProtection.SpecificHeatCp = 1700.0;
		fire.FireProtection.ThicknessDp = 0.03;
		fire.FireProtection.ThermalConductivityLambdaP = 0.2;
		fire.FireProtection.UnitMassRhoP = 800.0;

		#endregion

		// Loads.
		#region Loads

		Loads loads = steel.Loads;
		// These limits are the same 100 and 50 values that the CAN and EN metric fills write.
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
		// The report is filled only by the shared helper.
		FillReport(report);

		#endregion
		#endregion
	}
}
