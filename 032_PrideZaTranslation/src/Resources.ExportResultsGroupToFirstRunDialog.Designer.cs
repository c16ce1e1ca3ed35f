namespace PrideZa.Translation
{
    using System.CodeDom.Compiler;
    using System.Resources;
    
    public partial class Resources
    {
        public static string ExportResultsGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("ExportResultsGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }

        public static string ExportResultsGroup_xls {
            get {
                return ResourceManager.GetString("ExportResultsGroup_xls", resourceCulture);
            }
        }

        public static string ExportResultsGroup_xlsDes {
            get {
                return ResourceManager.GetString("ExportResultsGroup_xlsDes", resourceCulture);
            }
        }

        public static string ExportResultsGroup_xlsTT {
            get {
                return ResourceManager.GetString("ExportResultsGroup_xlsTT", resourceCulture);
            }
        }

        public static string ExposureClassesDataEc2Control_ExposureClasses_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ExposureClassesDataEc2Control_ExposureClasses_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_CarbonationCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_CarbonationCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_ChemicalAttackCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_ChemicalAttackCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_ChloridesCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_ChloridesCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_ChloridesFromSeaCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_ChloridesFromSeaCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_ExposureClasses_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_ExposureClasses_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_FreezeAttackCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_FreezeAttackCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataGFRPControl_NoCorrosionCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataGFRPControl_NoCorrosionCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_CarbonationCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_CarbonationCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_ChemicalAttackCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_ChemicalAttackCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_ChloridesCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_ChloridesCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_ChloridesFromSeaCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_ChloridesFromSeaCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_ExposureClasses_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_ExposureClasses_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_FreezeAttackCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_FreezeAttackCheck_Content", resourceCulture);
            }
        }

        public static string ExposureClassesDataSIAControl_NoCorrosionCheck_Content {
            get {
                return ResourceManager.GetString("ExposureClassesDataSIAControl_NoCorrosionCheck_Content", resourceCulture);
            }
        }

        public static string ExtendedDialog_CancelBtn_Content {
            get {
                return ResourceManager.GetString("ExtendedDialog_CancelBtn_Content", resourceCulture);
            }
        }

        public static string ExtendedDialog_CloseBtn_Content {
            get {
                return ResourceManager.GetString("ExtendedDialog_CloseBtn_Content", resourceCulture);
            }
        }

        public static string ExtendedDialog_OkBtn_Content {
            get {
                return ResourceManager.GetString("ExtendedDialog_OkBtn_Content", resourceCulture);
            }
        }

        public static string ExtendedDialog_OkContinueBtn_Content {
            get {
                return ResourceManager.GetString("ExtendedDialog_OkContinueBtn_Content", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_CrossSection {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_CrossSection", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_Global {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_Global", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_Member {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_Member", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_No {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_No", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_title_Header {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_title_Header", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_TypeExtremeCrossSectionToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_TypeExtremeCrossSectionToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_TypeExtremeGlobalToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_TypeExtremeGlobalToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_TypeExtremeMemberToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_TypeExtremeMemberToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBox_TypeExtremeNoToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBox_TypeExtremeNoToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxCC_Member {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxCC_Member", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxCC_TypeExtremeMemberToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxCC_TypeExtremeMemberToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxCC_TypeExtremeZoneToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxCC_TypeExtremeZoneToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxCC_Zone {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxCC_Zone", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_CrossSection {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_CrossSection", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_Global {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_Global", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_Member {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_Member", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_No {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_No", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_title_Header {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_title_Header", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_TypeExtremeCrossSectionToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_TypeExtremeCrossSectionToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_TypeExtremeGlobalToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_TypeExtremeGlobalToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_TypeExtremeMemberToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_TypeExtremeMemberToolTip", resourceCulture);
            }
        }

        public static string ExtremeGroupBoxRed_TypeExtremeNoToolTip {
            get {
                return ResourceManager.GetString("ExtremeGroupBoxRed_TypeExtremeNoToolTip", resourceCulture);
            }
        }

        public static string ExtremeNameFromTable_name {
            get {
                return ResourceManager.GetString("ExtremeNameFromTable_name", resourceCulture);
            }
        }

        public static string ExtremeRibbonGroup_extreme {
            get {
                return ResourceManager.GetString("ExtremeRibbonGroup_extreme", resourceCulture);
            }
        }

        public static string ExtremeRibbonGroup_extremeGroup_Header {
            get {
                return ResourceManager.GetString("ExtremeRibbonGroup_extremeGroup_Header", resourceCulture);
            }
        }

        public static string ExtremeRibbonGroup_extremeTT {
            get {
                return ResourceManager.GetString("ExtremeRibbonGroup_extremeTT", resourceCulture);
            }
        }

        public static string EyeshotControl_2Dview_tooltip {
            get {
                return ResourceManager.GetString("EyeshotControl_2Dview_tooltip", resourceCulture);
            }
        }

        public static string EyeshotControl_3DModelView {
            get {
                return ResourceManager.GetString("EyeshotControl_3DModelView", resourceCulture);
            }
        }

        public static string EyeshotControl_3DRealView {
            get {
                return ResourceManager.GetString("EyeshotControl_3DRealView", resourceCulture);
            }
        }

        public static string EyeshotControl_3Dview_tooltip {
            get {
                return ResourceManager.GetString("EyeshotControl_3Dview_tooltip", resourceCulture);
            }
        }

        public static string EyeshotControl_allBeamModel {
            get {
                return ResourceManager.GetString("EyeshotControl_allBeamModel", resourceCulture);
            }
        }

        public static string EyeshotControl_allBeamModelTT {
            get {
                return ResourceManager.GetString("EyeshotControl_allBeamModelTT", resourceCulture);
            }
        }

        public static string EyeshotControl_allSolid {
            get {
                return ResourceManager.GetString("EyeshotControl_allSolid", resourceCulture);
            }
        }

        public static string EyeshotControl_allSolidTT {
            get {
                return ResourceManager.GetString("EyeshotControl_allSolidTT", resourceCulture);
            }
        }

        public static string EyeshotControl_allTransparent {
            get {
                return ResourceManager.GetString("EyeshotControl_allTransparent", resourceCulture);
            }
        }

        public static string EyeshotControl_allTransparentTT {
            get {
                return ResourceManager.GetString("EyeshotControl_allTransparentTT", resourceCulture);
            }
        }

        public static string EyeshotControl_clippingBox {
            get {
                return ResourceManager.GetString("EyeshotControl_clippingBox", resourceCulture);
            }
        }

        public static string EyeshotControl_clippingReverseTT {
            get {
                return ResourceManager.GetString("EyeshotControl_clippingReverseTT", resourceCulture);
            }
        }

        public static string EyeshotControl_homeTT {
            get {
                return ResourceManager.GetString("EyeshotControl_homeTT", resourceCulture);
            }
        }

        public static string EyeshotControl_MeasureToolTT {
            get {
                return ResourceManager.GetString("EyeshotControl_MeasureToolTT", resourceCulture);
            }
        }

        public static string EyeshotControl_pan {
            get {
                return ResourceManager.GetString("EyeshotControl_pan", resourceCulture);
            }
        }

        public static string EyeshotControl_panTT {
            get {
                return ResourceManager.GetString("EyeshotControl_panTT", resourceCulture);
            }
        }

        public static string EyeshotControl_perspective {
            get {
                return ResourceManager.GetString("EyeshotControl_perspective", resourceCulture);
            }
        }

        public static string EyeshotControl_reverse {
            get {
                return ResourceManager.GetString("EyeshotControl_reverse", resourceCulture);
            }
        }

        public static string EyeshotControl_rotate {
            get {
                return ResourceManager.GetString("EyeshotControl_rotate", resourceCulture);
            }
        }

        public static string EyeshotControl_rotateTT {
            get {
                return ResourceManager.GetString("EyeshotControl_rotateTT", resourceCulture);
            }
        }

        public static string EyeshotControl_sectionDisabledTooltip {
            get {
                return ResourceManager.GetString("EyeshotControl_sectionDisabledTooltip", resourceCulture);
            }
        }

        public static string EyeshotControl_zoom {
            get {
                return ResourceManager.GetString("EyeshotControl_zoom", resourceCulture);
            }
        }

        public static string EyeshotControl_zoomFitTT {
            get {
                return ResourceManager.GetString("EyeshotControl_zoomFitTT", resourceCulture);
            }
        }

        public static string EyeshotControl_zoomTT {
            get {
                return ResourceManager.GetString("EyeshotControl_zoomTT", resourceCulture);
            }
        }

        public static string EyeshotControl_zoomWindow {
            get {
                return ResourceManager.GetString("EyeshotControl_zoomWindow", resourceCulture);
            }
        }

        public static string EyeshotControl_zoomWindowTT {
            get {
                return ResourceManager.GetString("EyeshotControl_zoomWindowTT", resourceCulture);
            }
        }

        public static string FailedToReserveMultipleFeaturesError {
            get {
                return ResourceManager.GetString("FailedToReserveMultipleFeaturesError", resourceCulture);
            }
        }

        public static string FailedToReserveOneFeatureError {
            get {
                return ResourceManager.GetString("FailedToReserveOneFeatureError", resourceCulture);
            }
        }

        public static string FatigueGroupBox_Diff {
            get {
                return ResourceManager.GetString("FatigueGroupBox_Diff", resourceCulture);
            }
        }

        public static string FatigueGroupBox_DiffTitle {
            get {
                return ResourceManager.GetString("FatigueGroupBox_DiffTitle", resourceCulture);
            }
        }

        public static string FatigueGroupBox_DiffTT {
            get {
                return ResourceManager.GetString("FatigueGroupBox_DiffTT", resourceCulture);
            }
        }

        public static string FatigueGroupBox_Max {
            get {
                return ResourceManager.GetString("FatigueGroupBox_Max", resourceCulture);
            }
        }

        public static string FatigueGroupBox_MaxTitle {
            get {
                return ResourceManager.GetString("FatigueGroupBox_MaxTitle", resourceCulture);
            }
        }

        public static string FatigueGroupBox_MaxTT {
            get {
                return ResourceManager.GetString("FatigueGroupBox_MaxTT", resourceCulture);
            }
        }

        public static string FatigueGroupBox_Min {
            get {
                return ResourceManager.GetString("FatigueGroupBox_Min", resourceCulture);
            }
        }

        public static string FatigueGroupBox_MinTitle {
            get {
                return ResourceManager.GetString("FatigueGroupBox_MinTitle", resourceCulture);
            }
        }

        public static string FatigueGroupBox_MinTT {
            get {
                return ResourceManager.GetString("FatigueGroupBox_MinTT", resourceCulture);
            }
        }

        public static string FatigueGroupBox_noEvaluation {
            get {
                return ResourceManager.GetString("FatigueGroupBox_noEvaluation", resourceCulture);
            }
        }

        public static string FatigueGroupBox_noFatigueTitle {
            get {
                return ResourceManager.GetString("FatigueGroupBox_noFatigueTitle", resourceCulture);
            }
        }

        public static string FatigueGroupBox_noFatigueTT {
            get {
                return ResourceManager.GetString("FatigueGroupBox_noFatigueTT", resourceCulture);
            }
        }

        public static string FatigueGroupBox_title_Header {
            get {
                return ResourceManager.GetString("FatigueGroupBox_title_Header", resourceCulture);
            }
        }

        public static string FEAnalysisGroup_FEAnalysisBtn_Header {
            get {
                return ResourceManager.GetString("FEAnalysisGroup_FEAnalysisBtn_Header", resourceCulture);
            }
        }

        public static string FEAnalysisGroup_FEAnalysisGroup_Header {
            get {
                return ResourceManager.GetString("FEAnalysisGroup_FEAnalysisGroup_Header", resourceCulture);
            }
        }

        public static string FEAnalysisGroup_FEAnalysisToolTip_Title {
            get {
                return ResourceManager.GetString("FEAnalysisGroup_FEAnalysisToolTip_Title", resourceCulture);
            }
        }

        public static string FEMCalcErrorPresenter_description {
            get {
                return ResourceManager.GetString("FEMCalcErrorPresenter_description", resourceCulture);
            }
        }

        public static string FEMCalcErrorPresenter_descriptionTT {
            get {
                return ResourceManager.GetString("FEMCalcErrorPresenter_descriptionTT", resourceCulture);
            }
        }

        public static string FEMCalcErrorPresenter_ErrorList_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("FEMCalcErrorPresenter_ErrorList_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string FEMCalcErrorPresenter_errors {
            get {
                return ResourceManager.GetString("FEMCalcErrorPresenter_errors", resourceCulture);
            }
        }

        public static string FibreStressCoeffTableView_fid {
            get {
                return ResourceManager.GetString("FibreStressCoeffTableView_fid", resourceCulture);
            }
        }

        public static string FinishingImport {
            get {
                return ResourceManager.GetString("FinishingImport", resourceCulture);
            }
        }

        public static string Fire_curve {
            get {
                return ResourceManager.GetString("Fire_curve", resourceCulture);
            }
        }

        public static string Fire_design {
            get {
                return ResourceManager.GetString("Fire_design", resourceCulture);
            }
        }

        public static string Fire_design_general {
            get {
                return ResourceManager.GetString("Fire_design_general", resourceCulture);
            }
        }

        public static string Fire_protection {
            get {
                return ResourceManager.GetString("Fire_protection", resourceCulture);
            }
        }

        public static string FireExposure {
            get {
                return ResourceManager.GetString("FireExposure", resourceCulture);
            }
        }

        public static string FireProtection {
            get {
                return ResourceManager.GetString("FireProtection", resourceCulture);
            }
        }

        public static string FireProtectionContour {
            get {
                return ResourceManager.GetString("FireProtectionContour", resourceCulture);
            }
        }

        public static string FireProtectionEncasement {
            get {
                return ResourceManager.GetString("FireProtectionEncasement", resourceCulture);
            }
        }

        public static string FireProtectionHollow {
            get {
                return ResourceManager.GetString("FireProtectionHollow", resourceCulture);
            }
        }

        public static string FireProtectionSpecificHeat {
            get {
                return ResourceManager.GetString("FireProtectionSpecificHeat", resourceCulture);
            }
        }

        public static string FireProtectionThermalConductivity {
            get {
                return ResourceManager.GetString("FireProtectionThermalConductivity", resourceCulture);
            }
        }

        public static string FireProtectionThickness {
            get {
                return ResourceManager.GetString("FireProtectionThickness", resourceCulture);
            }
        }

        public static string FireProtectionUnitMass {
            get {
                return ResourceManager.GetString("FireProtectionUnitMass", resourceCulture);
            }
        }

        public static string FireResistance {
            get {
                return ResourceManager.GetString("FireResistance", resourceCulture);
            }
        }

        public static string FireResistanceClass {
            get {
                return ResourceManager.GetString("FireResistanceClass", resourceCulture);
            }
        }

        public static string FireResistanceControl_Effect {
            get {
                return ResourceManager.GetString("FireResistanceControl_Effect", resourceCulture);
            }
        }

        public static string FireResistanceControl_FloorDepth {
            get {
                return ResourceManager.GetString("FireResistanceControl_FloorDepth", resourceCulture);
            }
        }

        public static string FireResistanceControl_Forces {
            get {
                return ResourceManager.GetString("FireResistanceControl_Forces", resourceCulture);
            }
        }

        public static string FireResistanceControl_IsothermMethod {
            get {
                return ResourceManager.GetString("FireResistanceControl_IsothermMethod", resourceCulture);
            }
        }

        public static string FireResistanceControl_MResistance {
            get {
                return ResourceManager.GetString("FireResistanceControl_MResistance", resourceCulture);
            }
        }

        public static string FireResistanceControl_ReportType {
            get {
                return ResourceManager.GetString("FireResistanceControl_ReportType", resourceCulture);
            }
        }

        public static string FireResistanceControl_Resistance {
            get {
                return ResourceManager.GetString("FireResistanceControl_Resistance", resourceCulture);
            }
        }

        public static string FireResistanceControl_TableMethod {
            get {
                return ResourceManager.GetString("FireResistanceControl_TableMethod", resourceCulture);
            }
        }

        public static string FireResistanceControl_ZoneMethod {
            get {
                return ResourceManager.GetString("FireResistanceControl_ZoneMethod", resourceCulture);
            }
        }

        public static string FirstColumnPage_head {
            get {
                return ResourceManager.GetString("FirstColumnPage_head", resourceCulture);
            }
        }

        public static string FirstColumnPage_PlusX {
            get {
                return ResourceManager.GetString("FirstColumnPage_PlusX", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb11 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb11", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb12 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb12", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb21 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb21", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb23 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb23", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb24 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb24", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb25 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb25", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb26 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb26", resourceCulture);
            }
        }

        public static string FirstColumnPage_rb27 {
            get {
                return ResourceManager.GetString("FirstColumnPage_rb27", resourceCulture);
            }
        }

        public static string FirstColumnPage_spans {
            get {
                return ResourceManager.GetString("FirstColumnPage_spans", resourceCulture);
            }
        }

        public static string FirstPage_head {
            get {
                return ResourceManager.GetString("FirstPage_head", resourceCulture);
            }
        }

        public static string FirstPage_postTensioned {
            get {
                return ResourceManager.GetString("FirstPage_postTensioned", resourceCulture);
            }
        }

        public static string FirstPage_postTensionedTT {
            get {
                return ResourceManager.GetString("FirstPage_postTensionedTT", resourceCulture);
            }
        }

        public static string FirstPage_prestressed {
            get {
                return ResourceManager.GetString("FirstPage_prestressed", resourceCulture);
            }
        }

        public static string FirstPage_prestressedTT {
            get {
                return ResourceManager.GetString("FirstPage_prestressedTT", resourceCulture);
            }
        }

        public static string FirstPage_rb11 {
            get {
                return ResourceManager.GetString("FirstPage_rb11", resourceCulture);
            }
        }

        public static string FirstPage_rb12 {
            get {
                return ResourceManager.GetString("FirstPage_rb12", resourceCulture);
            }
        }

        public static string FirstPage_rb13 {
            get {
                return ResourceManager.GetString("FirstPage_rb13", resourceCulture);
            }
        }

        public static string FirstPage_rb21 {
            get {
                return ResourceManager.GetString("FirstPage_rb21", resourceCulture);
            }
        }

        public static string FirstPage_rb22 {
            get {
                return ResourceManager.GetString("FirstPage_rb22", resourceCulture);
            }
        }

        public static string FirstPage_rb23 {
            get {
                return ResourceManager.GetString("FirstPage_rb23", resourceCulture);
            }
        }

        public static string FirstPage_reinforced {
            get {
                return ResourceManager.GetString("FirstPage_reinforced", resourceCulture);
            }
        }

        public static string FirstPage_reinforcedPrefab {
            get {
                return ResourceManager.GetString("FirstPage_reinforcedPrefab", resourceCulture);
            }
        }

        public static string FirstPage_reinforcedPrefabTT {
            get {
                return ResourceManager.GetString("FirstPage_reinforcedPrefabTT", resourceCulture);
            }
        }

        public static string FirstPage_reinforcedTT {
            get {
                return ResourceManager.GetString("FirstPage_reinforcedTT", resourceCulture);
            }
        }

        public static string FirstPage_spans {
            get {
                return ResourceManager.GetString("FirstPage_spans", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Austrian {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Austrian", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Belgian {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Belgian", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_British {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_British", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Czech {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Czech", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Designcode_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Designcode_Text", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Dutch {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Dutch", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Footbridge {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Footbridge", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_French {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_French", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_German {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_German", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_NationalAnnex_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_NationalAnnex_Text", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_NoAnnex {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_NoAnnex", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Polish {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Polish", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Railwaybridge {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Railwaybridge", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Roadbridge {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Roadbridge", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Singapore {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Singapore", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Slovak {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Slovak", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_StandardKce {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_StandardKce", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_txt1_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_txt1_Text", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_txt2_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_txt2_Text", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_txt3_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_txt3_Text", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_txt4_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_txt4_Text", resourceCulture);
            }
        }

        public static string FirstPageBIMWizard_Typeofstructure_Text {
            get {
                return ResourceManager.GetString("FirstPageBIMWizard_Typeofstructure_Text", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_postTensioned {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_postTensioned", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_postTensionedTT {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_postTensionedTT", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_prestressed {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_prestressed", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_prestressedTT {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_prestressedTT", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_rb11 {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_rb11", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_rb13 {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_rb13", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_reinforced {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_reinforced", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_reinforcedPrefab {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_reinforcedPrefab", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_reinforcedPrefabTT {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_reinforcedPrefabTT", resourceCulture);
            }
        }

        public static string FirstPageImportFromIOM_reinforcedTT {
            get {
                return ResourceManager.GetString("FirstPageImportFromIOM_reinforcedTT", resourceCulture);
            }
        }

        public static string FirstRunDialog_ConcreteCode {
            get {
                return ResourceManager.GetString("FirstRunDialog_ConcreteCode", resourceCulture);
            }
        }

        public static string FirstRunDialog_ConcreteSubcode {
            get {
                return ResourceManager.GetString("FirstRunDialog_ConcreteSubcode", resourceCulture);
            }
        }

        public static string FirstRunDialog_SteelCode {
            get {
                return ResourceManager.GetString("FirstRunDialog_SteelCode", resourceCulture);
            }
        }

        public static string FirstRunDialog_SteelSubcode {
            get {
                return ResourceManager.GetString("FirstRunDialog_SteelSubcode", resourceCulture);
            }
        }
    }
}
