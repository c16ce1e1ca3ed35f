using System;
using GALVENO.ApplicationSettings.PreDesign;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Factory settings class for Steel 
    /// </summary>
    /// <typeparam name="T">Steel class descendant</typeparam>
    public abstract class FactorySettingsSteel<T> where T : Steel, new()
    {
        /// <summary>
        /// Factory settings set for Metric
        /// </summary>
        public T Metric
        {
            // Each read builds and fills a new instance, so callers may change the result without
            // touching later reads, but every access pays the full fill cost.
            get
            {
                // Nested settings objects are created first, because the fill methods write
                // through chains such as Project.ProjectIdentification without checking for null.
                T steel = InstanceHelper.CreateInstanceWithNestedObjects<T>();
                FillMetric(steel);

                return steel;
            }
        }

        /// <summary>
        /// Factory settings set for Imperial
        /// </summary>
        public T Imperial
        {
            // Like Metric, each read returns a fresh instance that shares no state with earlier
            // reads.
            get
            {
                T steel = InstanceHelper.CreateInstanceWithNestedObjects<T>();
                FillImperial(steel);

                return steel;
            }
        }

        /// <summary>
        /// Fills all metric settings
        /// </summary>
        /// <param name="steel"></param>
        protected virtual void FillMetric(T steel)
        {
            // Identification text fields are reset to empty strings instead of null, so factory
            // defaults start with blank project data.
            steel.Project.ProjectIdentification.ProjectName = string.Empty;
            steel.Project.ProjectIdentification.ProjectNumber = string.Empty;
            steel.Project.ProjectIdentification.ProjectAuthor = string.Empty;
            steel.Project.ProjectIdentification.ProjectDescription = string.Empty;
            // DateTime.MinValue stands for "no project date" in the factory defaults.
            steel.Project.ProjectIdentification.ProjectDate = DateTime.MinValue;
            steel.Project.ProjectIdentification.UserNotes = string.Empty;
            steel.Project.ProjectIdentification.ProjectItemName = string.Empty;
            steel.Project.ProjectIdentification.ProjectItemDescription = string.Empty;

            // Outputs settings
            steel.Outputs.ExportIFC.RelativeToConnectionPointPosition = false;
        }

        /// <summary>
        /// Filling the Imperial settings from Metric settings
        /// </summary>
        /// <param name="steel"></param>
        protected virtual void FillImperial(T steel)
        {
            // Imperial starts from the metric values; a descendant that needs different imperial
            // values must override this and change them after calling it.
            FillMetric(steel);
        }

        /// <summary>
        /// Fills all the metric settings related to Analysis And Checks tab
        /// </summary>
        /// <param name="analysisAndChecks"></param>
        protected void FillMetricAnalysisAndChecks(AnalysisGeneral analysisAndChecks)
        {
            // Shared defaults for connection and member analysis; code-specific subclasses may
            // overwrite single values after this call, as the AUS friction coefficient does.
            analysisAndChecks.StopAtLimitStrain = false;
            analysisAndChecks.Member_StopAtLimitStrain = false;
            analysisAndChecks.GeometricalNonlinearityForHollowSections = true;
            analysisAndChecks.GeometricalNonlinearity = false;

            analysisAndChecks.Detailing = true;
            analysisAndChecks.LocalDeformationCheck = true;
            analysisAndChecks.PlateAndWeldClashCheck = true;

            // 0.3 is the friction coefficient for slip resistance; the AUS settings replace it
            // with 0.35 right after calling this method.
            analysisAndChecks.FrictionCoefficientInSlipResistance = 0.3; //µS (according EN)
        }

        /// <summary>
        /// Fills all the metric settings related to Concrete Block tab
        /// </summary>
        /// <param name="concreteBlock"></param>
        protected void FillMetricConcreteBlock(ConcreteBlock concreteBlock)
        {
            // 8.0 is a multiplier, not a length in metres; the same value is written for metric
            // and imperial.
            concreteBlock.AnchorLengthForStiffnessCalculation = 8.0;
            // The AUS settings overwrite this 0.4 with 0.55 right after calling this method.
            concreteBlock.FrictionCoefficientConcrete = 0.4;
        }

        /// <summary>
        /// Fills all the metric settings related to the tab Check
        /// </summary>
        /// <param name="checkSettings"></param>
        protected void FillCheckSettings(Checks checkSettings)
        {
            // Strains are fractions: 0.05 is a 5% plastic strain limit. For each steel class the
            // warning level sits below its limit (0.03 < 0.05 and 0.005 < 0.01).
            checkSettings.LimitPlasticStrain = 0.05;
            checkSettings.LimitPlasticStrainForHighStrengthSteel = 0.01;
            checkSettings.LocalDeformationLimit = 0.03;
            checkSettings.WarningPlasticStrain = 0.03;
            checkSettings.WarningPlasticStrainForHighStrengthSteel = 0.005;

            // Utilisation ratios: 0.95 means a warning at 95% of capacity, and 0.6 is the optimal
            // level, which stays below the warning level.
            checkSettings.WarningCheckLevel = 0.95;
            checkSettings.OptimalCheckLevel = 0.6;
        }

        /// <summary>
        /// Fills all the metric settings related to the tabs Code and Model
        /// </summary>
        /// <param name="modelSettings"></param>
        protected void FillModelSettings(ModelGeneral modelSettings)
        {
            // Member lengths are ratios of the section size, so 1.25 gives a modelled member 1.25
            // times its section height.
            modelSettings.DefaultMemberLengthRatio = 2;
            modelSettings.DefaultLengthOfStandardMember = 1.25;
            modelSettings.DefaultLengthOfMemberWithHollowSection = 1.25;
            // Element counts used to divide curved surfaces; larger numbers give a finer mesh and
            // a longer solve.
            modelSettings.DivisionOfSurfaceOfBiggestCircularHollowMember = 64;
            modelSettings.DivisionOfArcOfRectangularHollowMember = 3;
            modelSettings.RigidBasePlate = false;
        }

        /// <summary>
        /// Fills all the metric settings related to the tab Mesh
        /// </summary>
        /// <param name="meshSettings"></param>
        protected void FillMeshSettings(Mesh meshSettings)
        {
            // Counts per plate or web set how fine the mesh is, and the element size is held
            // between 0.008 and 0.05 (8 mm to 50 mm in metres).
            meshSettings.NumberOfElementsOnBiggestMemberWebOrFlange = 12;
            meshSettings.NumberOfElementsOnBiggestWebOfRHSMember = 16;
            meshSettings.NumberOfElementsOnIndividualPlates = 20;
            meshSettings.MinimalSizeOfElement = 0.008;
            meshSettings.MaximalSizeOfElement = 0.05;
        }

        /// <summary>
        /// Fills all the metric settings related to the tab Solver
        /// </summary>
        /// <param name="solverSettings"></param>
        protected void FillSolverSettings(Solver solverSettings)
        {
            // Up to 25 analysis iterations are allowed, and 3 divergent iterations in a row count
            // as divergence.
            solverSettings.NumberOfAnalysisIterations = 25;
            solverSettings.DivergentIterationsCount = 3;
            solverSettings.CondensationElementLengthMultiplier = 4.0;
            solverSettings.NumberOfBucklingModes = 6;
        }

        /// <summary>
        /// Fills all the metric settings related to the tab Report
        /// </summary>
        /// <param name="report"></param>
        protected void FillReport(Report report)
        {
            // General
            report.General.LanguageInReport = string.Empty;
            // Default report is detailed and covers only the current item.
            report.General.ReportType = TypeReport.Detailed;
            report.General.ItemsInReport = ReportRangeType.Current;

            // ReportData
            report.ReportData.ProjectData = true;
            report.ReportData.Materials = true;
            report.ReportData.CodeSettings = true;
            report.ReportData.TheoreticalBackround = false;
            report.ReportData.SoftwareInfo = true;

            // ProjectItemSettings
            report.ProjectItemSettings.DrawingsModel = DrawingsModelTypes.Axonometric |
                                                      DrawingsModelTypes.Sections;
            report.ProjectItemSettings.DrawingsResults = DrawingsResultsTypes.Overall |
                                                        DrawingsResultsTypes.EquivalentStress;
            report.ProjectItemSettings.BillOfMaterial = BomType.Disabled;
            report.ProjectItemSettings.CostEstimation = false;
            report.ProjectItemSettings.Formulas = FormulasType.Disabled;
            report.ProjectItemSettings.PictureColours = ColoursType.FullColour;
        }
    }
}
