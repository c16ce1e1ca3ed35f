/*
 * Builds the Russian steel defaults for a metric setup by overriding FillMetric on a SteelRU
 * object that the base factory has already filled. The order matches the other regional factories,
 * but more regional fields are set here: preload, friction joint service and anchor factors in
 * analysis, six code factors, and a regional concrete block alongside the common one. Every shared
 * helper runs before the direct assignments to the same block, so values set in this method are
 * the ones kept.
 */
#pragma warning disable SA1601 // Partial elements should be documented
namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
	public sealed class FactorySettingsSteelRU : FactorySettingsSteel<SteelRU>
	{
		protected override void FillMetric(SteelRU steel)
		{
			// Must stay first so that the regional values below overwrite the base fill rather
			// than the reverse.
			base.FillMetric(steel);

			// Materials
			steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = MprlConstants.MprlConstantsRU.C345;
			steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstants.MprlConstantsRU.C345;
			steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstants.MprlConstantsRU.C345;
			steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstants.MprlConstantsRU.C345;
			steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstants.MprlConstantsRU.C345;

			steel.Materials.MaterialDefaults.BoltAssembly = MprlConstants.MprlConstantsRU.M16_8_8B;

			steel.Materials.MaterialDefaults.WeldGrade = MprlConstants.MprlConstantsRU.E50;

			steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstants.MprlConstantsRU.B25;

			// analysis
			AnalysisGeneralRU generalAnalysis = steel.Calculation.Analysis.AnalysisGeneral;
			FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);
			// This friction coefficient for slip resistance is written after
			// FillMetricAnalysisAndChecks on the same common block, so 0.35 replaces any value the
			// helper set; neither of the other factories sets this field.
			steel.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance = 0.35;

			// These three regional analysis fields are set on the object fetched from
			// steel.Calculation, which the common helper above is not passed.
			generalAnalysis.PreloadedBoltsLoadType = Data.PreloadedBoltsLoadTypeSNIP.NotPreloaded;
			generalAnalysis.FrictionJointServiceFactor = Data.FrictionJointServiceFactorSNIP.NTC_;
			generalAnalysis.FactorForAnchorLoadingType = 1.05;

			CodeFactorsRU codeFactors = steel.Calculation.Analysis.CodeFactors;
			// Six code factors: the service factor and both shear installation factors are 1, the
			// concrete factor is 1.5, and both tension installation factors are 1.2.
			codeFactors.ServiceFactorGammaC = 1;
			codeFactors.FactorForConcreteGammaBt = 1.5;
			codeFactors.FactorForAnchorInstalationGammaNp = 1.2;
			codeFactors.FactorForAnchorInstalationGammaNc = 1.2;
			codeFactors.FactorForAnchorInstalationGammaVcp = 1;
			codeFactors.FactorForAnchorInstalationGammaVc = 1;

			// The regional concrete block is fetched before the common one is filled, but the
			// helper only receives the common block, so the pry-out factor and cracked concrete
			// flag set below are outside its reach.
			ConcreteBlockRU concreteBlock = steel.Calculation.Analysis.ConcreteBlock;
			FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);
			// At 0.25, this is lower than the 0.45 used by the HKG and IND factories; it is placed
			// after the helper so that it is not overwritten.
			steel.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete = 0.25;

			concreteBlock.FactorForConcretePryoutFailure = 2;
			concreteBlock.CrackedConcrete = true;

			// checks
			ChecksRU checks = steel.Calculation.Checks;
			FillCheckSettings(steel.CalculationCommon.Checks);

			// The regional checks set the braced flag and an anchor spacing of 6, with no bolt
			// distance values as in the other factories.
			checks.BracedSystem = false;
			checks.DetailingAnchorSpacing = 6;

			// model
			var connectionModel = steel.CalculationCommon.Model.ModelGeneral;
			// Connection and member settings are filled in pairs by the same helpers, so model,
			// mesh and solver start out equal for both.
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
			cost.CostUserPreferences.CurrencyUnitSymbol = "₽";
			// Each cost entry leaves its key null and holds a price in rubles; the layout matches
			// the other factories.
			cost.CostDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost() { SteelGradeId = null, UnitCost = 160 });
			cost.CostDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 3200 });
			cost.CostDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost { PlateThickness = null, UnitCost = 4000 });
			cost.CostDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
			cost.CostDefaults.ButtWelds.ThicknessLowerLimit = 0.04;
			// The grade entry receives a new inner list and one diameter entry before being
			// appended to the bolt assembly costs.
			BoltGradeCost boltGradeCost = new BoltGradeCost() { UnitCosts = new System.Collections.Generic.List<BoltDiameterCost>() };
			boltGradeCost.UnitCosts.Add(new BoltDiameterCost { BoltDiameter = null, UnitCost = 400 });
			cost.CostDefaults.BoltAssemblies.UnitCosts.Add(boltGradeCost);
			cost.CostDefaults.HoleDrilling.PercOfBoltAssemblyPrice = 0.3;

			// design
			Design design = steel.Design;
			design.General.General.WeldSizeIndicationMethod = GALVENO.ApplicationSettings.PreDesign.WeldSizeType.LegAndTroatSize;
			design.General.General.BeamResistancePercentageForPreDesign = 0.4;
			design.General.General.ManufacturingPreference = GALVENO.ApplicationSettings.PreDesign.ManufacturingPreference.Compromise;
			design.General.General.MaxNumberOfFinplateBoltRows = 2;
			// Only this cleat section constant is regional; the remaining design values repeat
			// those of the other factories.
			design.General.General.CleatSectionId = MprlConstants.MprlConstantsRU.ГОСТ_8509_93;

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
			// Fire settings pair a standard temperature calculation with a natural fire curve and
			// class R120, and enable protection together with its encasement properties.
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
			// Forces share a limit of 100 and moments share 50.
			loads.LoadExtremesLimits.N_limit = 100;
			loads.LoadExtremesLimits.Vy_limit = 100;
			loads.LoadExtremesLimits.Vz_limit = 100;
			loads.LoadExtremesLimits.Mx_limit = 50;
			loads.LoadExtremesLimits.My_limit = 50;
			loads.LoadExtremesLimits.Mz_limit = 50;

			// Outputs
			Report report = steel.Outputs.Report;
			// Report defaults come only from the shared helper, so no regional value follows it.
			FillReport(report);
		}
	}
}
