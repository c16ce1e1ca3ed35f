using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace PrideZa.SettingsUI.Properties
{
    /// <summary>
    /// Strongly typed access to the localized strings
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("PrideZa.SettingsUI.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        private static string Get(string key) => ResourceManager.GetString(key, resourceCulture);

        public static string AlphaCTT => Get("AlphaCTT");
        public static string AnchoringLength => Get("AnchoringLength");
        public static string Anchors => Get("Anchors");
        public static string AnchorType => Get("AnchorType");
        public static string AssumeDoubleBevelWeld => Get("AssumeDoubleBevelWeld");
        public static string Autodesign => Get("Autodesign");
        public static string AutoDesignMethod => Get("AutoDesignMethod");
        public static string AutodesignOfBolts => Get("AutodesignOfBolts");
        public static string AutodesignOfWelds => Get("AutodesignOfWelds");
        public static string BeamResistancePercentage => Get("BeamResistancePercentage");
        public static string BendingMoment => Get("BendingMoment");
        public static string BendingMomentTT => Get("BendingMomentTT");
        public static string BoltAssemblies => Get("BoltAssemblies");
        public static string BoltDiameter => Get("BoltDiameter");
        public static string Bolted => Get("Bolted");
        public static string BoltGrade => Get("BoltGrade");
        public static string Bolts => Get("Bolts");
        public static string BoltSpacing => Get("BoltSpacing");
        public static string ButtWelds => Get("ButtWelds");
        public static string CalcareousAggregates => Get("CalcareousAggregates");
        public static string CalculateCost => Get("CalculateCost");
        public static string Cancel => Get("Cancel");
        public static string Chapter2 => Get("Chapter2");
        public static string Chapter3 => Get("Chapter3");
        public static string Chapter6 => Get("Chapter6");
        public static string Chapter7 => Get("Chapter7");
        public static string CleatSectionLibrary => Get("CleatSectionLibrary");
        public static string ColdFormed => Get("ColdFormed");
        public static string Common => Get("Common");
        public static string Concrete => Get("Concrete");
        public static string ConcreteGrade => Get("ConcreteGrade");
        public static string ConcreteSetup => Get("ConcreteSetup");
        public static string Cost => Get("Cost");
        public static string CurrencyCantBeEmtyMsg => Get("CurrencyCantBeEmtyMsg");
        public static string CurrencyCantBeNum => Get("CurrencyCantBeNum");
        public static string CurrencyUnitSymbol => Get("CurrencyUnitSymbol");
        public static string Default => Get("Default");
        public static string DefaultValueHeader => Get("DefaultValueHeader");
        public static string Delete => Get("Delete");
        public static string DeleteTemplate => Get("DeleteTemplate");
        public static string DeleteTemplateMsg => Get("DeleteTemplateMsg");
        public static string Design => Get("Design");
        public static string DetailingBoltDiameterMultiple => Get("DetailingBoltDiameterMultiple");
        public static string DimensionsOfNewEntities => Get("DimensionsOfNewEntities");
        public static string EdgeDistance => Get("EdgeDistance");
        public static string EndDistance => Get("EndDistance");
        public static string EntityDimensionPreference => Get("EntityDimensionPreference");
        public static string EpsilonFTT => Get("EpsilonFTT");
        public static string EpsilonMTT => Get("EpsilonMTT");
        public static string EstimatedCost => Get("EstimatedCost");
        public static string EvaluationLimits => Get("EvaluationLimits");
        public static string FCT_AISC => Get("FCT_AISC");
        public static string FCT_External => Get("FCT_External");
        public static string FCT_Hydrocarbon => Get("FCT_Hydrocarbon");
        public static string FCT_Standard => Get("FCT_Standard");
        public static string FCT_UserDefined => Get("FCT_UserDefined");
        public static string FilletWelds => Get("FilletWelds");
        public static string FireCurve => Get("FireCurve");
        public static string FireCurveType => Get("FireCurveType");
        public static string FireDesign => Get("FireDesign");
        public static string General => Get("General");
        public static string GMNA => Get("GMNA");
        public static string HoleDrilling => Get("HoleDrilling");
        public static string HotRolled => Get("HotRolled");
        public static string Imperial => Get("Imperial");
        public static string InvalidTemplateName => Get("InvalidTemplateName");
        public static string LegSize => Get("LegSize");
        public static string Load => Get("Load");
        public static string LoadExtremes => Get("LoadExtremes");
        public static string LoadIncremNum => Get("LoadIncremNum");
        public static string LoadingSettingsCorrupted => Get("LoadingSettingsCorrupted");
        public static string LoadingSettingsDeleted => Get("LoadingSettingsDeleted");
        public static string LoadingTemplatesFailed => Get("LoadingTemplatesFailed");
        public static string LoadLevel => Get("LoadLevel");
        public static string LoadNewTemplate => Get("LoadNewTemplate");
        public static string LoadNewTemplateMsg => Get("LoadNewTemplateMsg");
        public static string LoadSubsteps => Get("LoadSubsteps");
        public static string LongDirSectDist => Get("LongDirSectDist");
        public static string ManufacturingPreference => Get("ManufacturingPreference");
        public static string Material => Get("Material");
        public static string MaterialDegradation => Get("MaterialDegradation");
        public static string MaxChar4Msg => Get("MaxChar4Msg");
        public static string MaxElemSize => Get("MaxElemSize");
        public static string MaxNumberOfFinplateBoltRows => Get("MaxNumberOfFinplateBoltRows");
        public static string MaxSectDist => Get("MaxSectDist");
        public static string Metric => Get("Metric");
        public static string MinElemNum => Get("MinElemNum");
        public static string MinSectNum => Get("MinSectNum");
        public static string NewManafacturingOperations => Get("NewManafacturingOperations");
        public static string NewTemplateName => Get("NewTemplateName");
        public static string NormalForce => Get("NormalForce");
        public static string NormalForceTT => Get("NormalForceTT");
        public static string Operations => Get("Operations");
        public static string OperationSpecificOptions => Get("OperationSpecificOptions");
        public static string OverstrengthFactor => Get("OverstrengthFactor");
        public static string PercOfBoltAssemblyPrice => Get("PercOfBoltAssemblyPrice");
        public static string Pins => Get("Pins");
        public static string PlateDimensions => Get("PlateDimensions");
        public static string PlatesStiffeners => Get("PlatesStiffeners");
        public static string PlatesStiffenersTT => Get("PlatesStiffenersTT");
        public static string PlateThickness => Get("PlateThickness");
        public static string PosNumValueRequiredMsg => Get("PosNumValueRequiredMsg");
        public static string Pre_design => Get("Pre-design");
        public static string PreDesign => Get("PreDesign");
        public static string Reinforcement => Get("Reinforcement");
        public static string Rename => Get("Rename");
        public static string RenameTemplate => Get("RenameTemplate");
        public static string Replaceable => Get("Replaceable");
        public static string Save => Get("Save");
        public static string SaveAs => Get("SaveAs");
        public static string SectionalMeshCrtElems => Get("SectionalMeshCrtElems");
        public static string SectionalMeshSteelElems => Get("SectionalMeshSteelElems");
        public static string SetDefault => Get("SetDefault");
        public static string Settings => Get("Settings");
        public static string ShearForce => Get("ShearForce");
        public static string ShearForceTransfer => Get("ShearForceTransfer");
        public static string ShearFroceTT => Get("ShearFroceTT");
        public static string ShearPlaneInThread => Get("ShearPlaneInThread");
        public static string SiliceousAggregates => Get("SiliceousAggregates");
        public static string Solver => Get("Solver");
        public static string SolverSetup => Get("SolverSetup");
        public static string Spacing => Get("Spacing");
        public static string SteelGrade => Get("SteelGrade");
        public static string SteelParts => Get("SteelParts");
        public static string SteelPlates => Get("SteelPlates");
        public static string SteelSectMeshMaxElemSize => Get("SteelSectMeshMaxElemSize");
        public static string SteelSectMeshMinElemNum => Get("SteelSectMeshMinElemNum");
        public static string TableEditorDataError => Get("TableEditorDataError");
        public static string TargetUtilization => Get("TargetUtilization");
        public static string TargetUtilizationTempTT => Get("TargetUtilizationTempTT");
        public static string Temperature => Get("Temperature");
        public static string TemperatureRange => Get("TemperatureRange");
        public static string TemplateExistsMgs => Get("TemplateExistsMgs");
        public static string Templates => Get("Templates");
        public static string TemplatesRecovery => Get("TemplatesRecovery");
        public static string ThermalAnalysis => Get("ThermalAnalysis");
        public static string Thickness => Get("Thickness");
        public static string ThicknessLowerLimit => Get("ThicknessLowerLimit");
        public static string ThickPlatesSettings => Get("ThickPlatesSettings");
        public static string Threshold => Get("Threshold");
        public static string ThroatThickness => Get("ThroatThickness");
        public static string Torsion => Get("Torsion");
        public static string TorsionTT => Get("TorsionTT");
        public static string Type => Get("Type");
        public static string UnitCostDefinedMsg => Get("UnitCostDefinedMsg");
        public static string UserDefined => Get("UserDefined");
        public static string UserPreferences => Get("UserPreferences");
        public static string ValueInDescendingOrder => Get("ValueInDescendingOrder");
        public static string ValueInRange => Get("ValueInRange");
        public static string ValueMustBeLessThan => Get("ValueMustBeLessThan");
        public static string ValueMustBeMoreThan => Get("ValueMustBeMoreThan");
        public static string ValueMustBePositiveMgs => Get("ValueMustBePositiveMgs");
        public static string ValueNotParsedCorrectly => Get("ValueNotParsedCorrectly");
        public static string ValueWithinPercentageRangeMsg => Get("ValueWithinPercentageRangeMsg");
        public static string WallDistance => Get("WallDistance");
        public static string WeldCapacityEstimation => Get("WeldCapacityEstimation");
        public static string Welded => Get("Welded");
        public static string WeldedPlateThickness => Get("WeldedPlateThickness");
        public static string WeldFullStrength => Get("WeldFullStrength");
        public static string WeldInitialAutodesign => Get("WeldInitialAutodesign");
        public static string WeldMinDuctility => Get("WeldMinDuctility");
        public static string WeldOverstrength => Get("WeldOverstrength");
        public static string Welds => Get("Welds");
        public static string WeldSize => Get("WeldSize");
        public static string WeldSizeSettings => Get("WeldSizeSettings");
        public static string WeldSizing => Get("WeldSizing");
        public static string WeldSizingMethod => Get("WeldSizingMethod");
        public static string WeldSpecification => Get("WeldSpecification");
        public static string WeldsTT => Get("WeldsTT");
    }
}
