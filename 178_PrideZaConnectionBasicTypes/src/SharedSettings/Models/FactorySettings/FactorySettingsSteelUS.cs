/*
 * Fills the US steel factory defaults for two unit systems by overriding the base class fill
 * hooks. The metric fill runs the base fill first. It then sets US material grades, code factors,
 * analysis and check options, model, mesh and solver settings for the connection and member
 * branches, cost tables, design, seismic, fire, load limits and report settings. The imperial fill
 * runs its own base fill and then changes only a few values. It writes them as inch, lb/ft³, kip
 * and kip·ft amounts converted to SI by the UnitsExtensions helpers, so the stored numbers stay in
 * meters, kg/m³, newtons and newton-meters.
 */
using SyneLin.OpenModel.CrossSection;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Converters;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class <see cref="FactorySettingsSteelUS"/> implements properties for Steel US.
    /// </summary>
    public sealed class FactorySettingsSteelUS : FactorySettingsSteel<SteelUS>
    {
        /// <inheritdoc />
        protected override void FillMetric(SteelUS steel)
        {
            // Runs first so every assignment below replaces any value the base fill set for the
            // same property; moving it lower would let base values win.
            base.FillMetric(steel);

            steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections = MprlConstantsUS.A992;
            steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstantsUS.A572Gr50;
            steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstantsUS.A572Gr50;
            steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstantsUS.A572Gr50;
            steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstantsUS.A1085GrA;
            steel.Materials.MaterialDefaults.BoltAssembly = MprlConstantsUS._5to8A325;
            steel.Materials.MaterialDefaults.WeldGrade = MprlConstantsUS.E70xx;
            steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstantsUS._4000psi;

            // The shared helper fills the CalculationCommon branch, while the three US-specific
            // values that follow go to the separate Calculation branch held in analysisGeneral.
            var analysisGeneral = steel.Calculation.Analysis.AnalysisGeneral;
            FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);
            analysisGeneral.ConcreteBreakoutResistance = ConeBreakoutCheckType.AISC360_22;
            analysisGeneral.BaseMetalCapacityAtFusionFace = false;
            analysisGeneral.DeformationAtBoltHoleAtServiceLoadIsDesignConsideration = true;

            // Both factor sets are filled: the LRFD values here lie between 0.65 and 1, and the
            // ASD values between 1.50 and 2.
            var codeFactors = steel.Calculation.Analysis.CodeFactors;
            codeFactors.LRFD.TensileAndShearStrengthBolts = 0.75;
            codeFactors.LRFD.CombinedTensileAndShearStrengthBolts = 0.75;
            codeFactors.LRFD.BearingAtBoltHoles = 0.75;
            codeFactors.LRFD.FilletWelds = 0.75;
            codeFactors.LRFD.MaterialResistanceFactor = 0.90;
            codeFactors.LRFD.SlipResistantJoint = 1;
            codeFactors.LRFD.StrengthReductionFactorForAnchorsInTension = 0.70;
            codeFactors.LRFD.StrengthReductionFactorForAnchorsInShear = 0.65;
            codeFactors.ASD.TensileAndShearStrengthBolts = 2;
            codeFactors.ASD.CombinedTensileAndShearStrengthBolts = 2;
            codeFactors.ASD.BearingAtBoltHoles = 2;
            codeFactors.ASD.FilletWelds = 2;
            codeFactors.ASD.MaterialSafetyFactor = 1.67;
            codeFactors.ASD.SlipResistantJoint = 1.50;

            // Same split as above: the common helper fills
            // CalculationCommon.Analysis.ConcreteBlock, and only the two lines below touch the
            // Calculation copy.
            var concreteBlock = steel.Calculation.Analysis.ConcreteBlock;
            FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);
            concreteBlock.ConcreteLoadedAreaStressCutOff = 0.1; 
            concreteBlock.CrackedConcrete = true;

            // FillCheckSettings works on CalculationCommon.Checks, while the bolt distance and
            // anchor pitch go to Calculation.Checks.
            var checks = steel.Calculation.Checks;
            FillCheckSettings(steel.CalculationCommon.Checks);
            checks.DistanceBetweenBolts = 2.66;
            checks.AnchorDetailingMinimumPitch = 4;

            //Model
            var modelGeneral = steel.CalculationCommon.Model.ModelGeneral;
            // The connection branch and its Member_ counterpart go through the same helpers, so
            // ModelGeneral, Mesh and Solver start equal to Member_ModelGeneral, Member_Mesh and
            // Member_Solver; a value meant for one branch only has to be set after these calls.
            FillModelSettings(modelGeneral);

            var memberModelGeneral = steel.CalculationCommon.Model.Member_ModelGeneral;
            FillModelSettings(memberModelGeneral);

            var mesh = steel.CalculationCommon.Model.Mesh;
            FillMeshSettings(mesh);

            var memberMesh = steel.CalculationCommon.Model.Member_Mesh;
            FillMeshSettings(memberMesh);

            var solver = steel.CalculationCommon.Model.Solver;
            FillSolverSettings(solver);

            var memberSolver = steel.CalculationCommon.Model.Member_Solver;
            FillSolverSettings(memberSolver);

            //Cost
            var cost = steel.Cost;
            // Cost calculation is switched on, and the symbol is only a display label; the amounts
            // below are plain numbers.
            cost.CostUserPreferences.CalculateCost = true;
            cost.CostUserPreferences.CurrencyUnitSymbol = "US$";
            // Each cost table receives one entry whose key is null. The keys are grade, plate
            // thickness and bolt diameter, and the unit costs are 2.5, 45, 60 and 6.
            cost.CostDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost()
            {
                SteelGradeId = null,
                UnitCost = 2.5
            });
            cost.CostDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost()
            {
                PlateThickness = null,  
                UnitCost = 45
            });
            cost.CostDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost()
            {
                PlateThickness = null,  // valid for all steel plate thicknesses
                UnitCost = 60
            });
            cost.CostDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
            // 1.5625 in becomes 1.5625 × 0.0254 = 0.0396875 m, so this limit is stored in meters
            // even though it is set in the metric fill.
            cost.CostDefaults.ButtWelds.ThicknessLowerLimit = 1.5625.InchToMeter();
            // Bolt costs are two-level: a grade entry whose own UnitCosts list is created here
            // holds the diameter entries, and that list has to exist before the Add below.
            BoltGradeCost boltGradeCost = new BoltGradeCost()
            {
                UnitCosts = new System.Collections.Generic.List<BoltDiameterCost>()
            };
            boltGradeCost.UnitCosts.Add(new BoltDiameterCost
            {
                BoltDiameter = null,  // valid for all bolt diameters
                UnitCost = 6
            });
            cost.CostDefaults.BoltAssemblies.UnitCosts.Add(boltGradeCost);
            // Hole drilling has no cost table of its own and is priced from the bolt assembly
            // price through this 0.30 value.
            cost.CostDefaults.HoleDrilling.PercOfBoltAssemblyPrice = 0.30;

            //Design
            var analysisGeneralDesign = steel.Design;
            // Throat is the metric choice; FillImperial switches this same property to Size.
            analysisGeneralDesign.General.General.WeldSizeIndicationMethod = GALVENO.ApplicationSettings.PreDesign.WeldSizeType.Throat;
            analysisGeneralDesign.General.General.BeamResistancePercentageForPreDesign = 0.40;
            analysisGeneralDesign.General.General.ManufacturingPreference = GALVENO.ApplicationSettings.PreDesign.ManufacturingPreference.Gas;
            analysisGeneralDesign.General.General.MaxNumberOfFinplateBoltRows = 2;
            analysisGeneralDesign.General.General.CleatSectionId = MprlConstantsUS.LAISC14_1;
            analysisGeneralDesign.General.Autodesign.WeldsAutodesignMethod = WeldAutodesignMethod.FullStrength;
            analysisGeneralDesign.General.Autodesign.WeldsOverstrengthFactor = 1.40;
            analysisGeneralDesign.General.Autodesign.WeldsTargetCapacityUtilization = 0.90;
            analysisGeneralDesign.General.Autodesign.BoltsTargetCapacityUtilization = 0.90;
            // These four detailing values are plain numbers with no unit conversion applied,
            // unlike the thickness limit above.
            analysisGeneralDesign.General.BoltsDetailing.EndDistance = 2;
            analysisGeneralDesign.General.BoltsDetailing.EdgeDistance = 2;
            analysisGeneralDesign.General.BoltsDetailing.Spacing = 3.00;
            analysisGeneralDesign.General.BoltsDetailing.WallDistance = 2.30;

            //Seismicity
            var seismicity = steel.Seismicity;
            seismicity.PrequalifiedConnection = true;
            seismicity.FrameSystem = MomentFrameSystem.Intermediate;
            seismicity.ConnectionType = PrequalifiedConnectionType.BoltedUnstiffenedExtendedEndPlate_4E;

            //Fire
            var fire = steel.Design.Fire;
            // The protection thickness of 0.0250 and density of 800 set here are replaced in
            // FillImperial by 1 in and 50 lb/ft³.
            fire.TemperatureCalculation = GALVENO.StructModel.Structure.FireExposure.FireDesignCalculationMode.ISO;
            fire.FireCurve.FireResistanceClass = GALVENO.StructModel.Structure.FireExposure.FireResistanceClassType.Class60;
            fire.FireCurve.FireCurveType = GALVENO.StructModel.Structure.FireExposure.FireCurveType.HC;
            fire.FireCurve.AlphaC = 25.0;
            fire.FireCurve.EpsM = 0.7;
            fire.FireCurve.EpsF = 1.0;
            fire.MaterialDegradation.SteelPlates = GALVENO.StructModel.Structure.FireExposure.SteelMaterialDegradationType.EC;
            fire.MaterialDegradation.Bolts = GALVENO.StructModel.Structure.FireExposure.SteelMaterialDegradationType.EC;
            fire.MaterialDegradation.Welds = GALVENO.StructModel.Structure.FireExposure.SteelMaterialDegradationType.None;
            fire.FireProtection.IsFireProtection = true;
            fire.FireProtection.Encasement = GALVENO.StructModel.Structure.FireExposure.FireProtectionEncasementType.Box;
            fire.FireProtection.SpecificHeatCp = 1700;
            fire.FireProtection.ThicknessDp = 0.0250;
            fire.FireProtection.ThermalConductivityLambdaP = 0.2;
            fire.FireProtection.UnitMassRhoP = 800;

            //Loads
            var loads = steel.Loads;
            // Metric limits are 100 for the three forces and 50 for the three moments;
            // FillImperial writes kip and kip·ft amounts that convert back to nearly the same
            // numbers.
            loads.LoadExtremesLimits.N_limit = 100;
            loads.LoadExtremesLimits.Vy_limit = 100;
            loads.LoadExtremesLimits.Vz_limit = 100;
            loads.LoadExtremesLimits.Mx_limit = 50;
            loads.LoadExtremesLimits.My_limit = 50;
            loads.LoadExtremesLimits.Mz_limit = 50;

            // Outputs
            var reportSection = steel.Outputs.Report;
            // Report settings come last and are set only through the shared FillReport helper.
            FillReport(reportSection);
        }

        /// <inheritdoc />
        protected override void FillImperial(SteelUS steel)
        {
            // After the base imperial fill, this override changes only the weld size indication,
            // the fire protection thickness and density, and the six load limits.
            base.FillImperial(steel);

            var analysisGeneralDesign = steel.Design;
            analysisGeneralDesign.General.General.WeldSizeIndicationMethod = GALVENO.ApplicationSettings.PreDesign.WeldSizeType.Size;

            var fire = steel.Design.Fire;
            // 1.0 in × 0.0254 = 0.0254 m, and below 50 lb/ft³ × 16.018463374 ≈ 800.92 kg/m³, close
            // to the metric 0.0250 and 800.
            fire.FireProtection.ThicknessDp = 1.0.InchToMeter();
            fire.FireProtection.UnitMassRhoP = 50.0.LbPerCuFtToKgPerM3();

            //Loads
            var loads = steel.Loads;
            // 0.0224809 kip × 4448.2216 ≈ 100.0 N, the same force limit the metric fill stores.
            loads.LoadExtremesLimits.N_limit = 0.0224809.KipToNewton();
            loads.LoadExtremesLimits.Vy_limit = 0.0224809.KipToNewton();
            loads.LoadExtremesLimits.Vz_limit = 0.0224809.KipToNewton();
            // 0.0368781061 kip·ft × 1355.8179483 ≈ 50.0 N·m, matching the metric moment limit of
            // 50.
            loads.LoadExtremesLimits.Mx_limit = 0.0368781061.KipFtToNewtonMeter();
            loads.LoadExtremesLimits.My_limit = 0.0368781061.KipFtToNewtonMeter();
            loads.LoadExtremesLimits.Mz_limit = 0.0368781061.KipFtToNewtonMeter();
        }

    }
}
