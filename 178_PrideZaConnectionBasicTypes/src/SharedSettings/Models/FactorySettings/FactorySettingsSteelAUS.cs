/*
 * Builds the Australian factory default steel settings by overriding FillMetric. It first runs the
 * base fill, then writes materials, analysis, code factors, concrete block, checks, model, mesh,
 * solver, cost, design, fire, load limits and report values into the SteelAUS tree. Shared
 * base-class helpers fill the common sections, and AUS values are written after them so they
 * replace the helper defaults. FillImperial is not overridden and the base version calls the
 * virtual FillMetric, so the Imperial property gives the same values as Metric. Each property read
 * builds and fills a new instance.
 */
using System.Collections.Generic;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Structure.FireExposure;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.MprlConstants;
using PreDesign = GALVENO.ApplicationSettings.PreDesign;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Factory default settings for Australia
    /// </summary>
    public sealed class FactorySettingsSteelAUS : FactorySettingsSteel<SteelAUS>
    {
        #region Metric setup region

        /// <inheritdoc />
        protected override void FillMetric(SteelAUS steel)
        {
            // Runs first so the base project identification and IFC export defaults are in place;
            // every later line only adds to or overrides them.
            base.FillMetric(steel);

            // Materials
            steel.Materials.MaterialDefaults.SteelGradeOpenRolledSections =
                MprlConstantsAUS._3679_1_300;
            // Plates get their own grade identifier, while open rolled sections, angles and
            // channels share the same one.
            steel.Materials.MaterialDefaults.SteelGradePlates = MprlConstantsAUS._3678_250;
            steel.Materials.MaterialDefaults.SteelGradeAngles = MprlConstantsAUS._3679_1_300;
            steel.Materials.MaterialDefaults.SteelGradeChannels = MprlConstantsAUS._3679_1_300;
            steel.Materials.MaterialDefaults.SteelGradeHollowStructuralSections = MprlConstantsAUS.C350;
            steel.Materials.MaterialDefaults.BoltAssembly = MprlConstantsAUS.M16_8_8;
            steel.Materials.MaterialDefaults.WeldGrade = MprlConstantsAUS._490MPa;
            steel.Materials.MaterialDefaults.ConcreteGrade = MprlConstantsAUS.N25;

            // Analysis And Checks Tab
            var analysisAndChecks = steel.Calculation.Analysis.AnalysisGeneral;
            // The shared helper fills the CalculationCommon tree, not the AUS-specific Calculation
            // tree that analysisAndChecks refers to.
            FillMetricAnalysisAndChecks(steel.CalculationCommon.Analysis.AnalysisGeneral);
            // This must follow the helper call, because the helper sets this coefficient to 0.3.
            // Setting it earlier would be overwritten, so the AUS default ends up as 0.35.
            steel.CalculationCommon.Analysis.AnalysisGeneral.FrictionCoefficientInSlipResistance = 0.35;

            // Written to the AUS-specific analysis settings held in analysisAndChecks, which the
            // shared helper does not touch.
            analysisAndChecks.ConcreteBreakoutResistance = ConeBreakoutCheckType.Basic;

            // Code Factors Tab
            var codeFactors = steel.Calculation.Analysis.CodeFactors;
            // Code factors are set only on the AUS-specific Calculation tree and have no shared
            // helper, so all six are assigned here.
            codeFactors.StructuralSteelPlyInBearing = 0.9;
            codeFactors.BoltsInTensionAndShear = 0.8;
            codeFactors.PreloadedBolts = 0.7;
            codeFactors.Welds = 0.8;
            codeFactors.AnchorsConcreteFailureModes = 0.67;
            codeFactors.ConcreteInBearing = 0.6;

            // Concrete Block Tab
            var concreteBlock = steel.Calculation.Analysis.ConcreteBlock;

            // As with slip friction, the override comes after the helper. The concrete friction
            // coefficient ends at 0.55, while the anchor length keeps the helper's 8.0.
            FillMetricConcreteBlock(steel.CalculationCommon.Analysis.ConcreteBlock);
            steel.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete = 0.55;

            // Cracked concrete and the anchor tensile mode go to the AUS-specific ConcreteBlock,
            // which is separate from the common one filled above.
            concreteBlock.CrackedConcrete = true;
            concreteBlock.AnchorTensileCalculation = AnchorTensileCalculationAUS.NoRestriction;

            // Checks tab
            var checkSettings = steel.Calculation.Checks;
            // Plastic strain and check level limits go to CalculationCommon.Checks, while the bolt
            // spacing and anchor pitch values below go to the AUS-specific Checks.
            FillCheckSettings(steel.CalculationCommon.Checks);
            checkSettings.DistanceBetweenBolts = 2.5;
            checkSettings.DistanceBetweenBoltsAndEdge = 1.25;
            checkSettings.AnchorDetailingMinimumPitch = 4.0;

            // Model Tab
            var modelGeneral = steel.CalculationCommon.Model.ModelGeneral; //This is done in order to make the row shorter
            // The connection model and the member model are filled by the same helper, so both get
            // identical values. The mesh and solver pairs below follow the same pattern.
            FillModelSettings(modelGeneral);

            // Member Model Tab
            var modelGeneralMember = steel.CalculationCommon.Model.Member_ModelGeneral; //This is done in order to make the row shorter
            FillModelSettings(modelGeneralMember);

            // Mesh Tab
            var meshSettings = steel.CalculationCommon.Model.Mesh;
            FillMeshSettings(meshSettings);

            // Member Mesh Tab
            var memberMeshSettings = steel.CalculationCommon.Model.Member_Mesh;
            FillMeshSettings(memberMeshSettings);

            // Solver Tab
            var solverSettings = steel.CalculationCommon.Model.Solver;
            FillSolverSettings(solverSettings);

            // Member Solver Tab
            var memberSolverSettings = steel.CalculationCommon.Model.Member_Solver;
            FillSolverSettings(memberSolverSettings);

            // Cost tab
            var cost = steel.Cost;

            // User Preferences
            var costUserPreferences = cost.CostUserPreferences;
            costUserPreferences.CalculateCost = true;
            costUserPreferences.CurrencyUnitSymbol = "AU$";
            
            // unit costs
            var costDefaults = cost.CostDefaults;
            // steel parts
            costDefaults.SteelParts.UnitCosts.Add(new SteelGradeUnitCost
            {
                SteelGradeId = null, //for all grades
                UnitCost = 3.0
            });
            // fillet welds
            costDefaults.FilletWelds.UnitCosts.Add(new PlateThicknessWeldCost
            {
                PlateThickness = null, //for all thicknesses
                UnitCost = 65.0
            });
            // butt welds
            costDefaults.ButtWelds.UnitCosts.Add(new PlateThicknessWeldCost
            {
                PlateThickness = null, //for all thicknesses
                UnitCost = 80.0
            });
            // additional butt weld settings
            costDefaults.ButtWelds.AssumeDoubleBevelWeld = true;
            costDefaults.ButtWelds.ThicknessLowerLimit = 0.04;
            // bolts with nuts, washers
            var ba = new BoltGradeCost
            {
                UnitCosts = new List<BoltDiameterCost>()
            };
            // ba is built directly here rather than through the instance helper, so its UnitCosts
            // list is created in its initializer before this Add. The single entry with a null
            // diameter is marked as applying to every diameter.
            ba.UnitCosts.Add(new BoltDiameterCost
            {
                BoltDiameter = null, //for all diameters
                UnitCost = 8.0
            });
            // Unlike the steel and weld entries, bolt costs are grouped as one grade-level item
            // that wraps the per-diameter costs.
            costDefaults.BoltAssemblies.UnitCosts.Add(ba);
            // hole drilling
            costDefaults.HoleDrilling.PercOfBoltAssemblyPrice = 0.3;

            // Design tab
            var design = steel.Design;

            // General Design settings
            var designGeneral = design.General.General;

            designGeneral.WeldSizeIndicationMethod = WeldSizeType.PointLoadResultant;

            designGeneral.BeamResistancePercentageForPreDesign = 0.4;
            designGeneral.ManufacturingPreference = PreDesign.ManufacturingPreference.Bolted;
            designGeneral.MaxNumberOfFinplateBoltRows = 2;

            designGeneral.CleatSectionId = MprlConstantsAUS.EA_UA_AUS;

            // Design Autodesign
            var designAutodesign = design.General.Autodesign;

            // Welds are autodesigned to full strength with a 1.4 overstrength factor, and both
            // welds and bolts target 0.9 capacity utilization.
            designAutodesign.WeldsAutodesignMethod = WeldAutodesignMethod.FullStrength;
            designAutodesign.WeldsOverstrengthFactor = 1.4;
            designAutodesign.WeldsTargetCapacityUtilization = 0.9;
            designAutodesign.BoltsTargetCapacityUtilization = 0.9;

            // Design Bolts Detailing
            var designBoltsDetailing = design.General.BoltsDetailing;

            designBoltsDetailing.EndDistance = 2.0;
            designBoltsDetailing.EdgeDistance = 2.0;
            designBoltsDetailing.Spacing = 3.0;
            designBoltsDetailing.WallDistance = 2.3;

            // Fire tab
            var fire = steel.Design.Fire;

            // Temperature uses the ISO calculation mode, paired below with the ISO 834 curve and
            // the R 120 resistance class.
            fire.TemperatureCalculation = FireDesignCalculationMode.ISO;

            fire.FireCurve.FireResistanceClass = FireResistanceClassType.R_120;
            fire.FireCurve.FireCurveType = FireCurveType.Iso834;
            fire.FireCurve.AlphaC = 25.0;
            fire.FireCurve.EpsM = 0.7;
            fire.FireCurve.EpsF = 1.0;

            fire.MaterialDegradation.SteelPlates = SteelMaterialDegradationType.Linear;
            fire.MaterialDegradation.Bolts = SteelMaterialDegradationType.Linear;
            fire.MaterialDegradation.Welds = SteelMaterialDegradationType.Linear;

            // Protection is enabled by default, and the encasement type and protection material
            // properties below are filled to go with it.
            fire.FireProtection.IsFireProtection = true;
            fire.FireProtection.Encasement = FireProtectionEncasementType.ThreeSided;

            fire.FireProtection.SpecificHeatCp = 1700.0;
            fire.FireProtection.ThicknessDp = 0.03;
            fire.FireProtection.ThermalConductivityLambdaP = 0.2;
            fire.FireProtection.UnitMassRhoP = 800.0;

            // Loads tab
            var loads = steel.Loads;

            // Internal loads extremes
            var loadExtremesLimits = loads.LoadExtremesLimits;

            // The axial and both shear limits share 100.0, and the three moment limits share 50.0.
            loadExtremesLimits.N_limit = 100.0;
            loadExtremesLimits.Vy_limit = 100.0;
            loadExtremesLimits.Vz_limit = 100.0;
            loadExtremesLimits.Mx_limit = 50.0;
            loadExtremesLimits.My_limit = 50.0;
            loadExtremesLimits.Mz_limit = 50.0;

            // Reports tab
            var report = steel.Outputs.Report;
            // Report settings come last and entirely from the shared helper, with no AUS-specific
            // overrides.
            FillReport(report);
        }

        #endregion
    }
}
