namespace PrideZa.Translation {
    /// <summary>
    ///   
    /// Provides methods and types to support the localization of the product.
    /// 
    /// </summary>
    public partial class Resources {
        
        public static string ReportSettingsExportImport_bDefault {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_bDefault", resourceCulture);
            } 
        } // ReportSettingsExportImport_bDefault

        
        public static string ReportSettingsExportImport_bDefaultTT {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_bDefaultTT", resourceCulture);
            } 
        } // ReportSettingsExportImport_bDefaultTT

        
        public static string ReportSettingsExportImport_bExport {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_bExport", resourceCulture);
            } 
        } // ReportSettingsExportImport_bExport

        
        public static string ReportSettingsExportImport_bExportTT {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_bExportTT", resourceCulture);
            } 
        } // ReportSettingsExportImport_bExportTT

        
        public static string ReportSettingsExportImport_bImport {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_bImport", resourceCulture);
            } 
        } // ReportSettingsExportImport_bImport

        
        public static string ReportSettingsExportImport_bImportTT {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_bImportTT", resourceCulture);
            } 
        } // ReportSettingsExportImport_bImportTT

        
        public static string ReportSettingsExportImport_reiGroup_Header {
            get {
                return ResourceManager.GetString("ReportSettingsExportImport_reiGroup_Header", resourceCulture);
            } 
        } // ReportSettingsExportImport_reiGroup_Header

        
        public static string ReportSetupControl_AllDeflection {
            get {
                return ResourceManager.GetString("ReportSetupControl_AllDeflection", resourceCulture);
            } 
        } // ReportSetupControl_AllDeflection

        
        public static string ReportSetupControl_AllDeflectionTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_AllDeflectionTT", resourceCulture);
            } 
        } // ReportSetupControl_AllDeflectionTT

        
        public static string ReportSetupControl_allResults {
            get {
                return ResourceManager.GetString("ReportSetupControl_allResults", resourceCulture);
            } 
        } // ReportSetupControl_allResults

        
        public static string ReportSetupControl_allResultsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_allResultsTT", resourceCulture);
            } 
        } // ReportSetupControl_allResultsTT

        
        public static string ReportSetupControl_AllZones {
            get {
                return ResourceManager.GetString("ReportSetupControl_AllZones", resourceCulture);
            } 
        } // ReportSetupControl_AllZones

        
        public static string ReportSetupControl_AllZonesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_AllZonesTT", resourceCulture);
            } 
        } // ReportSetupControl_AllZonesTT

        
        public static string ReportSetupControl_BillOfMaterial {
            get {
                return ResourceManager.GetString("ReportSetupControl_BillOfMaterial", resourceCulture);
            } 
        } // ReportSetupControl_BillOfMaterial

        
        public static string ReportSetupControl_BillOfMaterialTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_BillOfMaterialTT", resourceCulture);
            } 
        } // ReportSetupControl_BillOfMaterialTT

        
        public static string ReportSetupControl_billOfReinforcement {
            get {
                return ResourceManager.GetString("ReportSetupControl_billOfReinforcement", resourceCulture);
            } 
        } // ReportSetupControl_billOfReinforcement

        
        public static string ReportSetupControl_billOfReinforcementTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_billOfReinforcementTT", resourceCulture);
            } 
        } // ReportSetupControl_billOfReinforcementTT

        
        public static string ReportSetupControl_bracketData {
            get {
                return ResourceManager.GetString("ReportSetupControl_bracketData", resourceCulture);
            } 
        } // ReportSetupControl_bracketData

        
        public static string ReportSetupControl_bracketDataTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_bracketDataTT", resourceCulture);
            } 
        } // ReportSetupControl_bracketDataTT

        
        public static string ReportSetupControl_bracketPicture {
            get {
                return ResourceManager.GetString("ReportSetupControl_bracketPicture", resourceCulture);
            } 
        } // ReportSetupControl_bracketPicture

        
        public static string ReportSetupControl_bracketPictureTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_bracketPictureTT", resourceCulture);
            } 
        } // ReportSetupControl_bracketPictureTT

        
        public static string ReportSetupControl_check {
            get {
                return ResourceManager.GetString("ReportSetupControl_check", resourceCulture);
            } 
        } // ReportSetupControl_check

        
        public static string ReportSetupControl_checkTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_checkTT", resourceCulture);
            } 
        } // ReportSetupControl_checkTT

        
        public static string ReportSetupControl_codeSetup {
            get {
                return ResourceManager.GetString("ReportSetupControl_codeSetup", resourceCulture);
            } 
        } // ReportSetupControl_codeSetup

        
        public static string ReportSetupControl_codeSetupTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_codeSetupTT", resourceCulture);
            } 
        } // ReportSetupControl_codeSetupTT

        
        public static string ReportSetupControl_columnData {
            get {
                return ResourceManager.GetString("ReportSetupControl_columnData", resourceCulture);
            } 
        } // ReportSetupControl_columnData

        
        public static string ReportSetupControl_columnDataTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_columnDataTT", resourceCulture);
            } 
        } // ReportSetupControl_columnDataTT

        
        public static string ReportSetupControl_combi {
            get {
                return ResourceManager.GetString("ReportSetupControl_combi", resourceCulture);
            } 
        } // ReportSetupControl_combi

        
        public static string ReportSetupControl_Combination {
            get {
                return ResourceManager.GetString("ReportSetupControl_Combination", resourceCulture);
            } 
        } // ReportSetupControl_Combination

        
        public static string ReportSetupControl_CombinationTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CombinationTT", resourceCulture);
            } 
        } // ReportSetupControl_CombinationTT

        
        public static string ReportSetupControl_combiTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_combiTT", resourceCulture);
            } 
        } // ReportSetupControl_combiTT

        
        public static string ReportSetupControl_ConcreteSetup {
            get {
                return ResourceManager.GetString("ReportSetupControl_ConcreteSetup", resourceCulture);
            } 
        } // ReportSetupControl_ConcreteSetup

        
        public static string ReportSetupControl_ConcreteSetupTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_ConcreteSetupTT", resourceCulture);
            } 
        } // ReportSetupControl_ConcreteSetupTT

        
        public static string ReportSetupControl_CssCharacteristics {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssCharacteristics", resourceCulture);
            } 
        } // ReportSetupControl_CssCharacteristics

        
        public static string ReportSetupControl_CssCharacteristicsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssCharacteristicsTT", resourceCulture);
            } 
        } // ReportSetupControl_CssCharacteristicsTT

        
        public static string ReportSetupControl_CssComponents {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssComponents", resourceCulture);
            } 
        } // ReportSetupControl_CssComponents

        
        public static string ReportSetupControl_CssComponentsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssComponentsTT", resourceCulture);
            } 
        } // ReportSetupControl_CssComponentsTT

        
        public static string ReportSetupControl_CssDesignData {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssDesignData", resourceCulture);
            } 
        } // ReportSetupControl_CssDesignData

        
        public static string ReportSetupControl_CssDesignDataTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssDesignDataTT", resourceCulture);
            } 
        } // ReportSetupControl_CssDesignDataTT

        
        public static string ReportSetupControl_CssPicture {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssPicture", resourceCulture);
            } 
        } // ReportSetupControl_CssPicture

        
        public static string ReportSetupControl_CssPictureTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssPictureTT", resourceCulture);
            } 
        } // ReportSetupControl_CssPictureTT

        
        public static string ReportSetupControl_CssResultsInStressPoints {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssResultsInStressPoints", resourceCulture);
            } 
        } // ReportSetupControl_CssResultsInStressPoints

        
        public static string ReportSetupControl_CssResultsInStressPointsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssResultsInStressPointsTT", resourceCulture);
            } 
        } // ReportSetupControl_CssResultsInStressPointsTT

        
        public static string ReportSetupControl_CssStressPoints {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssStressPoints", resourceCulture);
            } 
        } // ReportSetupControl_CssStressPoints

        
        public static string ReportSetupControl_CssStressPointsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_CssStressPointsTT", resourceCulture);
            } 
        } // ReportSetupControl_CssStressPointsTT

        
        public static string ReportSetupControl_DeflectionCheck {
            get {
                return ResourceManager.GetString("ReportSetupControl_DeflectionCheck", resourceCulture);
            } 
        } // ReportSetupControl_DeflectionCheck

        
        public static string ReportSetupControl_DeflectionCheckTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_DeflectionCheckTT", resourceCulture);
            } 
        } // ReportSetupControl_DeflectionCheckTT

        
        public static string ReportSetupControl_detailReinfBars {
            get {
                return ResourceManager.GetString("ReportSetupControl_detailReinfBars", resourceCulture);
            } 
        } // ReportSetupControl_detailReinfBars

        
        public static string ReportSetupControl_detailReinfBarsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_detailReinfBarsTT", resourceCulture);
            } 
        } // ReportSetupControl_detailReinfBarsTT

        
        public static string ReportSetupControl_DetailResults {
            get {
                return ResourceManager.GetString("ReportSetupControl_DetailResults", resourceCulture);
            } 
        } // ReportSetupControl_DetailResults

        
        public static string ReportSetupControl_DetailResultsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_DetailResultsTT", resourceCulture);
            } 
        } // ReportSetupControl_DetailResultsTT

        
        public static string ReportSetupControl_Explanation {
            get {
                return ResourceManager.GetString("ReportSetupControl_Explanation", resourceCulture);
            } 
        } // ReportSetupControl_Explanation

        
        public static string ReportSetupControl_explanations {
            get {
                return ResourceManager.GetString("ReportSetupControl_explanations", resourceCulture);
            } 
        } // ReportSetupControl_explanations

        
        public static string ReportSetupControl_explanationsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_explanationsTT", resourceCulture);
            } 
        } // ReportSetupControl_explanationsTT

        
        public static string ReportSetupControl_ExplanationTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_ExplanationTT", resourceCulture);
            } 
        } // ReportSetupControl_ExplanationTT

        
        public static string ReportSetupControl_ExtremeDeflection {
            get {
                return ResourceManager.GetString("ReportSetupControl_ExtremeDeflection", resourceCulture);
            } 
        } // ReportSetupControl_ExtremeDeflection

        
        public static string ReportSetupControl_ExtremeDeflectionTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_ExtremeDeflectionTT", resourceCulture);
            } 
        } // ReportSetupControl_ExtremeDeflectionTT

        
        public static string ReportSetupControl_ExtremeZone {
            get {
                return ResourceManager.GetString("ReportSetupControl_ExtremeZone", resourceCulture);
            } 
        } // ReportSetupControl_ExtremeZone

        
        public static string ReportSetupControl_ExtremeZoneTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_ExtremeZoneTT", resourceCulture);
            } 
        } // ReportSetupControl_ExtremeZoneTT

        
        public static string ReportSetupControl_IntDiagPicture {
            get {
                return ResourceManager.GetString("ReportSetupControl_IntDiagPicture", resourceCulture);
            } 
        } // ReportSetupControl_IntDiagPicture

        
        public static string ReportSetupControl_IntDiagPictureTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_IntDiagPictureTT", resourceCulture);
            } 
        } // ReportSetupControl_IntDiagPictureTT

        
        public static string ReportSetupControl_lateralStability {
            get {
                return ResourceManager.GetString("ReportSetupControl_lateralStability", resourceCulture);
            } 
        } // ReportSetupControl_lateralStability

        
        public static string ReportSetupControl_lateralStabilityTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_lateralStabilityTT", resourceCulture);
            } 
        } // ReportSetupControl_lateralStabilityTT

        
        public static string ReportSetupControl_loadCases {
            get {
                return ResourceManager.GetString("ReportSetupControl_loadCases", resourceCulture);
            } 
        } // ReportSetupControl_loadCases

        
        public static string ReportSetupControl_loadCasesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_loadCasesTT", resourceCulture);
            } 
        } // ReportSetupControl_loadCasesTT

        
        public static string ReportSetupControl_matrix {
            get {
                return ResourceManager.GetString("ReportSetupControl_matrix", resourceCulture);
            } 
        } // ReportSetupControl_matrix

        
        public static string ReportSetupControl_matrixTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_matrixTT", resourceCulture);
            } 
        } // ReportSetupControl_matrixTT

        
        public static string ReportSetupControl_MemberData {
            get {
                return ResourceManager.GetString("ReportSetupControl_MemberData", resourceCulture);
            } 
        } // ReportSetupControl_MemberData

        
        public static string ReportSetupControl_MemberDataTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_MemberDataTT", resourceCulture);
            } 
        } // ReportSetupControl_MemberDataTT

        
        public static string ReportSetupControl_nonconformities {
            get {
                return ResourceManager.GetString("ReportSetupControl_nonconformities", resourceCulture);
            } 
        } // ReportSetupControl_nonconformities

        
        public static string ReportSetupControl_nonconformitiesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_nonconformitiesTT", resourceCulture);
            } 
        } // ReportSetupControl_nonconformitiesTT

        
        public static string ReportSetupControl_Nonconformity {
            get {
                return ResourceManager.GetString("ReportSetupControl_Nonconformity", resourceCulture);
            } 
        } // ReportSetupControl_Nonconformity

        
        public static string ReportSetupControl_NonconformityDeflTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_NonconformityDeflTT", resourceCulture);
            } 
        } // ReportSetupControl_NonconformityDeflTT

        
        public static string ReportSetupControl_NonconformityTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_NonconformityTT", resourceCulture);
            } 
        } // ReportSetupControl_NonconformityTT

        
        public static string ReportSetupControl_Picture {
            get {
                return ResourceManager.GetString("ReportSetupControl_Picture", resourceCulture);
            } 
        } // ReportSetupControl_Picture

        
        public static string ReportSetupControl_PictureDefl {
            get {
                return ResourceManager.GetString("ReportSetupControl_PictureDefl", resourceCulture);
            } 
        } // ReportSetupControl_PictureDefl

        
        public static string ReportSetupControl_PictureDeflTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_PictureDeflTT", resourceCulture);
            } 
        } // ReportSetupControl_PictureDeflTT

        
        public static string ReportSetupControl_pictureReinforcement {
            get {
                return ResourceManager.GetString("ReportSetupControl_pictureReinforcement", resourceCulture);
            } 
        } // ReportSetupControl_pictureReinforcement

        
        public static string ReportSetupControl_pictureReinforcementTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_pictureReinforcementTT", resourceCulture);
            } 
        } // ReportSetupControl_pictureReinforcementTT

        
        public static string ReportSetupControl_pictureReinSeparate {
            get {
                return ResourceManager.GetString("ReportSetupControl_pictureReinSeparate", resourceCulture);
            } 
        } // ReportSetupControl_pictureReinSeparate

        
        public static string ReportSetupControl_pictureReinSeparateTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_pictureReinSeparateTT", resourceCulture);
            } 
        } // ReportSetupControl_pictureReinSeparateTT

        
        public static string ReportSetupControl_pictureResults {
            get {
                return ResourceManager.GetString("ReportSetupControl_pictureResults", resourceCulture);
            } 
        } // ReportSetupControl_pictureResults

        
        public static string ReportSetupControl_pictureResultsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_pictureResultsTT", resourceCulture);
            } 
        } // ReportSetupControl_pictureResultsTT

        
        public static string ReportSetupControl_PictureTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_PictureTT", resourceCulture);
            } 
        } // ReportSetupControl_PictureTT

        
        public static string ReportSetupControl_RedistrReduct {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReduct", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReduct

        
        public static string ReportSetupControl_RedistrReductAllCombi {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductAllCombi", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductAllCombi

        
        public static string ReportSetupControl_RedistrReductAllCombiTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductAllCombiTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductAllCombiTT

        
        public static string ReportSetupControl_RedistrReductCombi {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductCombi", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductCombi

        
        public static string ReportSetupControl_RedistrReductCombiTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductCombiTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductCombiTT

        
        public static string ReportSetupControl_RedistrReductForces {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForces", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForces

        
        public static string ReportSetupControl_RedistrReductForcesAllRC {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesAllRC", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesAllRC

        
        public static string ReportSetupControl_RedistrReductForcesAllRCTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesAllRCTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesAllRCTT

        
        public static string ReportSetupControl_RedistrReductForcesDrawPicture {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesDrawPicture", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesDrawPicture

        
        public static string ReportSetupControl_RedistrReductForcesDrawPictureAll {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesDrawPictureAll", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesDrawPictureAll

        
        public static string ReportSetupControl_RedistrReductForcesDrawPictureAllTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesDrawPictureAllTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesDrawPictureAllTT

        
        public static string ReportSetupControl_RedistrReductForcesDrawPictureSelected {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesDrawPictureSelected", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesDrawPictureSelected

        
        public static string ReportSetupControl_RedistrReductForcesDrawPictureSelectedTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesDrawPictureSelectedTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesDrawPictureSelectedTT

        
        public static string ReportSetupControl_RedistrReductForcesDrawPictureTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesDrawPictureTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesDrawPictureTT

        
        public static string ReportSetupControl_RedistrReductForcesGlobalExtreme {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesGlobalExtreme", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesGlobalExtreme

        
        public static string ReportSetupControl_RedistrReductForcesGlobalExtremeTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesGlobalExtremeTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesGlobalExtremeTT

        
        public static string ReportSetupControl_RedistrReductForcesMemberExtreme {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesMemberExtreme", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesMemberExtreme

        
        public static string ReportSetupControl_RedistrReductForcesMemberExtremeTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesMemberExtremeTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesMemberExtremeTT

        
        public static string ReportSetupControl_RedistrReductForcesNoExtreme {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesNoExtreme", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesNoExtreme

        
        public static string ReportSetupControl_RedistrReductForcesNoExtremeTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesNoExtremeTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesNoExtremeTT

        
        public static string ReportSetupControl_RedistrReductForcesSelRC {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSelRC", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSelRC

        
        public static string ReportSetupControl_RedistrReductForcesSelRCTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSelRCTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSelRCTT

        
        public static string ReportSetupControl_RedistrReductForcesSLSChar {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSLSChar", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSLSChar

        
        public static string ReportSetupControl_RedistrReductForcesSLSCharTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSLSCharTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSLSCharTT

        
        public static string ReportSetupControl_RedistrReductForcesSLSFreq {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSLSFreq", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSLSFreq

        
        public static string ReportSetupControl_RedistrReductForcesSLSFreqTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSLSFreqTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSLSFreqTT

        
        public static string ReportSetupControl_RedistrReductForcesSLSQP {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSLSQP", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSLSQP

        
        public static string ReportSetupControl_RedistrReductForcesSLSQPTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesSLSQPTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesSLSQPTT

        
        public static string ReportSetupControl_RedistrReductForcesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesTT

        
        public static string ReportSetupControl_RedistrReductForcesULSAcc {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesULSAcc", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesULSAcc

        
        public static string ReportSetupControl_RedistrReductForcesULSAccTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesULSAccTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesULSAccTT

        
        public static string ReportSetupControl_RedistrReductForcesULSFund {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesULSFund", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesULSFund

        
        public static string ReportSetupControl_RedistrReductForcesULSFundTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductForcesULSFundTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductForcesULSFundTT

        
        public static string ReportSetupControl_RedistrReductNonconTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductNonconTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductNonconTT

        
        public static string ReportSetupControl_RedistrReductResults {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductResults", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductResults

        
        public static string ReportSetupControl_RedistrReductResultsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductResultsTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductResultsTT

        
        public static string ReportSetupControl_RedistrReductTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_RedistrReductTT", resourceCulture);
            } 
        } // ReportSetupControl_RedistrReductTT

        
        public static string ReportSetupControl_reinforcement {
            get {
                return ResourceManager.GetString("ReportSetupControl_reinforcement", resourceCulture);
            } 
        } // ReportSetupControl_reinforcement

        
        public static string ReportSetupControl_reinforcementTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_reinforcementTT", resourceCulture);
            } 
        } // ReportSetupControl_reinforcementTT

        
        public static string ReportSetupControl_ResultClasses {
            get {
                return ResourceManager.GetString("ReportSetupControl_ResultClasses", resourceCulture);
            } 
        } // ReportSetupControl_ResultClasses

        
        public static string ReportSetupControl_ResultClassesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_ResultClassesTT", resourceCulture);
            } 
        } // ReportSetupControl_ResultClassesTT

        
        public static string ReportSetupControl_results {
            get {
                return ResourceManager.GetString("ReportSetupControl_results", resourceCulture);
            } 
        } // ReportSetupControl_results

        
        public static string ReportSetupControl_resultsTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_resultsTT", resourceCulture);
            } 
        } // ReportSetupControl_resultsTT

        
        public static string ReportSetupControl_SecondOrder {
            get {
                return ResourceManager.GetString("ReportSetupControl_SecondOrder", resourceCulture);
            } 
        } // ReportSetupControl_SecondOrder

        
        public static string ReportSetupControl_SecondOrderExplTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_SecondOrderExplTT", resourceCulture);
            } 
        } // ReportSetupControl_SecondOrderExplTT

        
        public static string ReportSetupControl_SecondOrderTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_SecondOrderTT", resourceCulture);
            } 
        } // ReportSetupControl_SecondOrderTT

        
        public static string ReportSetupControl_SectionCheck {
            get {
                return ResourceManager.GetString("ReportSetupControl_SectionCheck", resourceCulture);
            } 
        } // ReportSetupControl_SectionCheck

        
        public static string ReportSetupControl_SectionCheckTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_SectionCheckTT", resourceCulture);
            } 
        } // ReportSetupControl_SectionCheckTT

        
        public static string ReportSetupControl_Stage {
            get {
                return ResourceManager.GetString("ReportSetupControl_Stage", resourceCulture);
            } 
        } // ReportSetupControl_Stage

        
        public static string ReportSetupControl_StageToolTip {
            get {
                return ResourceManager.GetString("ReportSetupControl_StageToolTip", resourceCulture);
            } 
        } // ReportSetupControl_StageToolTip

        
        public static string ReportSetupControl_Stiffness {
            get {
                return ResourceManager.GetString("ReportSetupControl_Stiffness", resourceCulture);
            } 
        } // ReportSetupControl_Stiffness

        
        public static string ReportSetupControl_StiffnessTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StiffnessTT", resourceCulture);
            } 
        } // ReportSetupControl_StiffnessTT

        
        public static string ReportSetupControl_StressCheckPicturesText {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressCheckPicturesText", resourceCulture);
            } 
        } // ReportSetupControl_StressCheckPicturesText

        
        public static string ReportSetupControl_StressCheckPicturesTextTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressCheckPicturesTextTT", resourceCulture);
            } 
        } // ReportSetupControl_StressCheckPicturesTextTT

        
        public static string ReportSetupControl_StressChecksCrossSection {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksCrossSection", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksCrossSection

        
        public static string ReportSetupControl_StressChecksCrossSectionTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksCrossSectionTT", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksCrossSectionTT

        
        public static string ReportSetupControl_StressChecksDesignMatrix {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksDesignMatrix", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksDesignMatrix

        
        public static string ReportSetupControl_StressChecksDesignMatrixTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksDesignMatrixTT", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksDesignMatrixTT

        
        public static string ReportSetupControl_StressChecksExtremes {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtremes", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtremes

        
        public static string ReportSetupControl_StressChecksExtremesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtremesTT", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtremesTT

        
        public static string ReportSetupControl_StressChecksExtrEnvelopePictures {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtrEnvelopePictures", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtrEnvelopePictures

        
        public static string ReportSetupControl_StressChecksExtrEnvelopePicturesTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtrEnvelopePicturesTT", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtrEnvelopePicturesTT

        
        public static string ReportSetupControl_StressChecksExtrTableDelta {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtrTableDelta", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtrTableDelta

        
        public static string ReportSetupControl_StressChecksExtrTableDeltaTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtrTableDeltaTT", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtrTableDeltaTT

        
        public static string ReportSetupControl_StressChecksExtrTableMinMax {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtrTableMinMax", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtrTableMinMax

        
        public static string ReportSetupControl_StressChecksExtrTableMinMaxTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressChecksExtrTableMinMaxTT", resourceCulture);
            } 
        } // ReportSetupControl_StressChecksExtrTableMinMaxTT

        
        public static string ReportSetupControl_StressCheckTablesText {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressCheckTablesText", resourceCulture);
            } 
        } // ReportSetupControl_StressCheckTablesText

        
        public static string ReportSetupControl_StressCheckTablesTextTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressCheckTablesTextTT", resourceCulture);
            } 
        } // ReportSetupControl_StressCheckTablesTextTT

        
        public static string ReportSetupControl_StressCheckText {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressCheckText", resourceCulture);
            } 
        } // ReportSetupControl_StressCheckText

        
        public static string ReportSetupControl_StressCheckTextTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_StressCheckTextTT", resourceCulture);
            } 
        } // ReportSetupControl_StressCheckTextTT

        
        public static string ReportSetupControl_TaperedZonesData {
            get {
                return ResourceManager.GetString("ReportSetupControl_TaperedZonesData", resourceCulture);
            } 
        } // ReportSetupControl_TaperedZonesData

        
        public static string ReportSetupControl_TaperedZonesDataTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_TaperedZonesDataTT", resourceCulture);
            } 
        } // ReportSetupControl_TaperedZonesDataTT

        
        public static string ReportSetupControl_titleProjectItem {
            get {
                return ResourceManager.GetString("ReportSetupControl_titleProjectItem", resourceCulture);
            } 
        } // ReportSetupControl_titleProjectItem

        
        public static string ReportSetupControl_v9_titleProjectItem {
            get {
                return ResourceManager.GetString("ReportSetupControl_v9_titleProjectItem", resourceCulture);
            } 
        } // ReportSetupControl_v9_titleProjectItem

        
        public static string ReportSetupControl_ZonesData {
            get {
                return ResourceManager.GetString("ReportSetupControl_ZonesData", resourceCulture);
            } 
        } // ReportSetupControl_ZonesData

        
        public static string ReportSetupControl_ZonesDataTT {
            get {
                return ResourceManager.GetString("ReportSetupControl_ZonesDataTT", resourceCulture);
            } 
        } // ReportSetupControl_ZonesDataTT

        
        public static string ReportSetupDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("ReportSetupDialog_CancelButton_Content", resourceCulture);
            } 
        } // ReportSetupDialog_CancelButton_Content

        
        public static string ReportSetupDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("ReportSetupDialog_OKButton_Content", resourceCulture);
            } 
        } // ReportSetupDialog_OKButton_Content

        
        public static string ReportSetupDialog_reportSetup_Title {
            get {
                return ResourceManager.GetString("ReportSetupDialog_reportSetup_Title", resourceCulture);
            } 
        } // ReportSetupDialog_reportSetup_Title

        
        public static string ReportTypeGroup_bA4 {
            get {
                return ResourceManager.GetString("ReportTypeGroup_bA4", resourceCulture);
            } 
        } // ReportTypeGroup_bA4

        
        public static string ReportTypeGroup_bA4TT {
            get {
                return ResourceManager.GetString("ReportTypeGroup_bA4TT", resourceCulture);
            } 
        } // ReportTypeGroup_bA4TT

        
        public static string ReportTypeGroup_bBOM {
            get {
                return ResourceManager.GetString("ReportTypeGroup_bBOM", resourceCulture);
            } 
        } // ReportTypeGroup_bBOM

        
        public static string ReportTypeGroup_bBOMTT {
            get {
                return ResourceManager.GetString("ReportTypeGroup_bBOMTT", resourceCulture);
            } 
        } // ReportTypeGroup_bBOMTT

        
        public static string ReportTypeSelectControl_BriefRB_Content {
            get {
                return ResourceManager.GetString("ReportTypeSelectControl_BriefRB_Content", resourceCulture);
            } 
        } // ReportTypeSelectControl_BriefRB_Content

        
        public static string ReportTypeSelectControl_DetailedRB_Content {
            get {
                return ResourceManager.GetString("ReportTypeSelectControl_DetailedRB_Content", resourceCulture);
            } 
        } // ReportTypeSelectControl_DetailedRB_Content

        
        public static string ReportTypeSelectControl_NoneRB_Content {
            get {
                return ResourceManager.GetString("ReportTypeSelectControl_NoneRB_Content", resourceCulture);
            } 
        } // ReportTypeSelectControl_NoneRB_Content

        
        public static string ResBaummanForcesExplChapter_recalcDimForcesExplBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("ResBaummanForcesExplChapter_recalcDimForcesExplBlock_ChapterDescription", resourceCulture);
            } 
        } // ResBaummanForcesExplChapter_recalcDimForcesExplBlock_ChapterDescription

        
        public static string ReserveMultipleFeaturesError {
            get {
                return ResourceManager.GetString("ReserveMultipleFeaturesError", resourceCulture);
            } 
        } // ReserveMultipleFeaturesError

        
        public static string ReserveOneFeatureError {
            get {
                return ResourceManager.GetString("ReserveOneFeatureError", resourceCulture);
            } 
        } // ReserveOneFeatureError

        
        public static string ResolveValidationIssueDlg_rb1_Content {
            get {
                return ResourceManager.GetString("ResolveValidationIssueDlg_rb1_Content", resourceCulture);
            } 
        } // ResolveValidationIssueDlg_rb1_Content

        
        public static string ResolveValidationIssueDlg_rb2_Content {
            get {
                return ResourceManager.GetString("ResolveValidationIssueDlg_rb2_Content", resourceCulture);
            } 
        } // ResolveValidationIssueDlg_rb2_Content

        
        public static string ResolveValidationIssueDlg_txtMessage_Text {
            get {
                return ResourceManager.GetString("ResolveValidationIssueDlg_txtMessage_Text", resourceCulture);
            } 
        } // ResolveValidationIssueDlg_txtMessage_Text
    }
}
