/*
 * Builds the Indian steel defaults for a metric setup by overriding FillMetric on a SteelIND
 * object that the base factory has already filled. The method follows the same order as the other
 * regional factories: materials, analysis, checks, model, costs, design, fire, loads and report.
 * Inherited helpers fill the shared CalculationCommon blocks, and the regional analysis, code
 * factor and check objects are set directly. Because those direct writes come after the helpers,
 * the regional values are the ones kept.
 */
#pragma warning disable SA1601 // Partial elements should be documented
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
	public sealed class FactorySettingsSteelIND : FactorySettingsSteel<SteelIND>
	{
		protected override void FillMetric(SteelIND steel)
		{
			// Called before any regional assignment so that the writes below replace whatever the
			// base fill set for the same fields.
			base.FillMetric(steel);

			// Materials
			steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = MprlConstants.MprlConstantsIND.E350Fe490;
			// Plates, angles, channels and hollow sections all reuse the grade given to open
			// rolled sections.
			steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstants.MprlConstantsIND.E350Fe490;
			steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstants.MprlConstantsIND.E350Fe490;
			steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstants.MprlConstantsIND.E350Fe490;
			steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstants.MprlConstantsIND.E350Fe490;

			steel.Materials.MaterialDefaults.BoltAssembly = MprlConstants.MprlConstantsIND.M16_8_8;

			// The weld grade gets its own constant rather than reusing the steel grade constant
			// above.
			steel.Materials.MaterialDefaults.WeldGrade = MprlConstants.MprlConstantsIND.WeldE350Fe490;

			steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstants.MprlConstantsIND.M30;

			// analysis
			AnalysisGeneralIND generalAnalysis = steel.Calculation.Analysis.AnalysisGeneral;
			FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);
			// The concrete compression check choice lives on the regional object fetched from
			// steel.Calculation, not on the common block that the previous helper filled.
			generalAnalysis.ConcreteInCompressionCheck = Data.CrtCompCheckIS.ConfinedConcrete;

			CodeFactorsIND codeFactors = steel.Calculation.Analysis.CodeFactors;
			// GammaM0 is 1.10, and the other four factors all share 1.25, so a change to one of
			// those four leaves the rest untouched.
			codeFactors.GammaM0 = 1.10;
			codeFactors.GammaM1 = 1.25;
			codeFactors.GammaMf = 1.25;
			codeFactors.GammaMb = 1.25;
			codeFactors.GammaMw = 1.25;
			FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);

			// Set after FillMetricConcreteBlock so that this 0.45 replaces any friction value the
			// helper wrote.
			steel.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete = 0.45;

			// checks
			ChecksIND checks = steel.Calculation.Checks;
			FillCheckSettings(steel.CalculationCommon.Checks);

			// Unlike the HKG factory, which sets only bolt spacing here, these checks also set the
			// edge distance and a grip length limit of 8 after the shared check helper runs.
			checks.DistanceBetweenBolts = 2.5;
			checks.DistanceBetweenBoltsAndEdge = 1.5;
			checks.BoltMaximumGripLength = 8;
			checks.BracedSystem = false;

			// model
			var connectionModel = steel.CalculationCommon.Model.ModelGeneral;
			// The connection and member models, meshes and solvers are filled in pairs with one
			// helper each, so the two variants start out equal.
			FillModelSettings(connectionModel);
			var memberModel = steel.CalculationCommon.Model.Member_ModelGeneral;
			FillModelSettings(memberModel);

			var connectionMesh = steel.CalculationCommon.Model.Mesh;
			FillMeshSettings(connectionMesh);
			var memberMesh = steel.CalculationCommon.Model.Member_Mesh;
			FillMeshSettings(memberMesh);

			var connectionSolver = steel.CalculationCommon.Model.Solver;
			FillSolverSettings(connectionSolver);
			var memberSolver = steel.CalculationCommon.Model.Member_Solver;
			FillSolverSettings(memberSolver);

			// costs
			Cost cost = steel.Cost;
			cost.CostUserPreferences.CalculateCost = true;
			cost.CostUserPreferences.CurrencyUnitSymbol = "₹";
			// Every cost entry has its key left null and a price in rupees; the magnitudes differ
			// from the HKG factory, but the structure is the same.
			cost.CostDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost() { SteelGradeId = null, UnitCost = 170 });
			cost.CostDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 3400 });
			cost.CostDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 4200 });
			cost.CostDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
			cost.CostDefaults.ButtWelds.ThicknessLowerLimit = 0.04;
			// The bolt grade cost is built with a new inner list, filled with one diameter entry
			// and then appended, so the grade entry is complete before it joins the defaults.
			BoltGradeCost boltGradeCost = new BoltGradeCost() { UnitCosts = new System.Collections.Generic.List<BoltDiameterCost>() };
			boltGradeCost.UnitCosts.Add(new BoltDiameterCost { BoltDiameter = null, UnitCost = 420 });
			cost.CostDefaults.BoltAssemblies.UnitCosts.Add(boltGradeCost);
			cost.CostDefaults.HoleDrilling.PercOfBoltAssemblyPrice = 0.3;

			// design
			Design design = steel.Design;
			design.General.General.WeldSizeIndicationMethod = GALVENO.ApplicationSettings.PreDesign.WeldSizeType.LegAndTroatSize;
			design.General.General.BeamResistancePercentageForPreDesign = 0.4;
			design.General.General.ManufacturingPreference = GALVENO.ApplicationSettings.PreDesign.ManufacturingPreference.Compromise;
			design.General.General.MaxNumberOfFinplateBoltRows = 2;
			// Only the cleat section constant differs from the other regional design defaults; the
			// weld, bolt and detailing values below repeat them.
			design.General.General.CleatSectionId = MprlConstants.MprlConstantsIND.AE_IS_808;

			design.General.Autodesign.WeldsAutodesignMethod = WeldAutodesignMethod.FullStrength;
			design.General.Autodesign.WeldsOverstrengthFactor = 1.40;
			design.General.Autodesign.WeldsTargetCapacityUtilization = 0.9;
			design.General.Autodesign.BoltsTargetCapacityUtilization = 0.9;
			design.General.BoltsDetailing.EndDistance = 2;
			design.General.BoltsDetailing.EdgeDistance = 2;
			design.General.BoltsDetailing.Spacing = 3;
			design.General.BoltsDetailing.WallDistance = 2.3;

			// fire
			Fire fire = steel.Design.Fire;
			// Fire protection is switched on with the encasement type and all four material
			// properties set together, on a natural fire curve with class R120.
			fire.TemperatureCalculation = GALVENO.StructModel.Structure.FireExposure.FireDesignCalculationMode.Standard;

			fire.FireCurve.FireResistanceClass = GALVENO.StructModel.Structure.FireExposure.FireResistanceClassType.R120;
			fire.FireCurve.FireCurveType = GALVENO.StructModel.Structure.FireExposure.FireCurveType.NaturalFire;
			fire.FireCurve.AlphaC = 25;
			fire.FireCurve.EpsM = 0.7;
			fire.FireCurve.EpsF = 1;

			fire.MaterialDegradation.SteelPlates = GALVENO.StructModel.Structure.FireExposure.SteelMaterialDegradationType.EN1993_1_2;
			fire.MaterialDegradation.Bolts = GALVENO.StructModel.Structure.FireExposure.SteelMaterialDegradationType.EN1993_1_2;
			fire.MaterialDegradation.Welds = GALVENO.StructModel.Structure.FireExposure.SteelMaterialDegradationType.EN1993_1_2;

			fire.FireProtection.IsFireProtection = true;
			fire.FireProtection.Encasement = GALVENO.StructModel.Structure.FireExposure.FireProtectionEncasementType.Unhardened;
			fire.FireProtection.SpecificHeatCp = 1700;
			fire.FireProtection.ThicknessDp = 0.03;
			fire.FireProtection.ThermalConductivityLambdaP = 0.2;
			fire.FireProtection.UnitMassRhoP = 800;

			// Loads
			Loads loads = steel.Loads;
			// The three force limits share 100 and the three moment limits share 50.
			loads.LoadExtremesLimits.N_limit = 100;
			loads.LoadExtremesLimits.Vy_limit = 100;
			loads.LoadExtremesLimits.Vz_limit = 100;
			loads.LoadExtremesLimits.Mx_limit = 50;
			loads.LoadExtremesLimits.My_limit = 50;
			loads.LoadExtremesLimits.Mz_limit = 50;

			// Outputs
			Report report = steel.Outputs.Report;
			// The report block is left entirely to the shared helper.
			FillReport(report);
		}
	}
}
