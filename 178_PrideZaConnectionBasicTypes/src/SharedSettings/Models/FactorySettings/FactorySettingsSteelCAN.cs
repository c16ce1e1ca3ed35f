/*
 * Fills a SteelCAN settings object with metric factory defaults. FillMetric runs the base fill
 * first and then writes each group in turn: material grades, analysis with code factors and
 * concrete block, checks, model, cost, design with fire, loads and report. Values shared by all
 * standards go through the protected Fill* helpers on the CalculationCommon tree. CAN-only values
 * are written straight to the Calculation tree. Every nested group is dereferenced without a null
 * check, so each must already exist on the object passed in.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;
using System.Collections.Generic;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using CI.Mathematics;
using PrideZa.ConnectionBasicTypes.Data;
using GALVENO.StructModel.Structure.FireExposure;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;

/// <summary>
/// Steel Canada (CAN)
/// </summary>
public sealed class FactorySettingsSteelCAN : FactorySettingsSteel<SteelCAN>
{
	/// <inheritdoc />
	protected override void FillMetric(SteelCAN steel)
	{
		// This runs before any assignment here, so each value set below replaces whatever the base
		// fill wrote to the same property; moving it to the end would undo these defaults.
		base.FillMetric(steel);

		// Materials.
		#region Materials

		steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = MprlConstantsCAN._300W;
		// Open rolled sections, plates, angles, channels and hollow sections all get the same
		// grade, so changing the default grade takes one edit per line.
		steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstantsCAN._300W;
		steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstantsCAN._300W;
		steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstantsCAN._300W;
		steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstantsCAN._300W;
		steel.Materials.MaterialDefaults.BoltAssembly = MprlConstantsCAN._16A325M;
		steel.Materials.MaterialDefaults.WeldGrade = MprlConstantsCAN.E49xx;
		steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstantsCAN._4000psi;

		#endregion

		// Setup Analysis.
		#region Analysis

		AnalysisGeneralCAN analysisGeneral = steel.Calculation.Analysis.AnalysisGeneral;
		// The helper receives only the common AnalysisGeneral, a different object from the
		// analysisGeneral local fetched above; the two CAN-only settings that follow are written
		// to the Calculation tree.
		FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);

		analysisGeneral.ConcreteBreakoutResistance = ConeBreakoutCheckType.IndividualAnchors;
		analysisGeneral.BaseMetalCapacityAtFusionFace = false;

		// Code factors.
		CodeFactorsCAN codeFactors = steel.Calculation.Analysis.CodeFactors;
		// The steel, bolt and weld factors are stored as plain numbers below 1, for example 0.67
		// for welds, with no conversion applied.
		codeFactors.StructuralSteelPhi = 0.9;
		codeFactors.BoltsPhib = 0.8;
		codeFactors.WeldPhiw = 0.67;

		// Concrete block.
		ConcreteBlockCAN concreteBlock = steel.Calculation.Analysis.ConcreteBlock;
		// Only the common block goes through the shared helper; CrackedConcrete on the next line
		// is the one CAN-specific block value set here.
		FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);

		concreteBlock.CrackedConcrete = true;
		#endregion

		// Setup Checks.
		#region Checks

		ChecksCAN checks = steel.Calculation.Checks;
		FillCheckSettings(steel.CalculationCommon.Checks);

		checks.DistanceBetweenBolts = 2.7;
		checks.AnchorDetailingMinimumPitch = 4;

		#endregion

		// Model.
		#region Model

		ModelGeneral modelGeneral = steel.CalculationCommon.Model.ModelGeneral;
		// The connection model and the Member_ model each have their own general, mesh and solver
		// objects, and each pair goes through the same helper. Both therefore start identical, and
		// a CAN-only change must be made to both if both should change.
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
		cost.CostUserPreferences.CurrencyUnitSymbol = "CA$";

		// Each Add appends one entry with a null key (grade, plate thickness or bolt diameter) to
		// whatever the base fill left in the list; running FillMetric twice on the same object
		// leaves two such entries.
		cost.CostDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost { SteelGradeId = null, UnitCost = 3.0 });
		cost.CostDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 60.0 });
		cost.CostDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 75.0 });
		cost.CostDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
		cost.CostDefaults.ButtWelds.ThicknessLowerLimit = 0.040;

		// The bolt grade entry is given a fresh list in its initializer, so the Add on the next
		// line always has a list to append to.
		BoltGradeCost bg = new BoltGradeCost() { UnitCosts = new List<BoltDiameterCost>() };
		bg.UnitCosts.Add(new BoltDiameterCost() { BoltDiameter = null, UnitCost = 7.0 });

		cost.CostDefaults.BoltAssemblies.UnitCosts.Add(bg);
		cost.CostDefaults.HoleDrilling.PercOfBoltAssemblyPrice = 0.3;

		#endregion

		// Design.
		#region Design

		Design design = steel.Design;
		// Weld size is indicated on the leg here; the EN imperial fill switches the same property
		// to Throat.
		design.General.General.WeldSizeIndicationMethod = WeldSizeType.OnLeg;
		design.General.General.BeamResistancePercentageForPreDesign = 0.4;
		design.General.General.ManufacturingPreference = ManufacturingPreference.ShopWeldFieldBolt;
		design.General.General.MaxNumberOfFinplateBoltRows = 2;
		design.General.General.CleatSectionId = MprlConstantsCAN.LAISC14_1;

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

		// Plates and bolts use the Design degradation type while welds use EC3; the CHN and EN
		// fills use EC3 for all three.
		fire.MaterialDegradation.SteelPlates = SteelMaterialDegradationType.Design;
		fire.MaterialDegradation.Bolts = SteelMaterialDegradationType.Design;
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
		// Force limits are 100 and moment limits 50. The EN imperial fill converts kip values that
		// work out to these same numbers, so they are read as newtons and newton-metres.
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
		// Report settings come only from the shared helper, with no CAN-specific change after it.
		FillReport(report);

		#endregion
		#endregion
	}
}
