namespace PrideZa.Translation {
    /// <summary>
    ///   Strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string ResourcesDictionary_crackWidthCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthCheckValueDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthCheckValueDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthCheckValueTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthCheckValueTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthLongCheckDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthLongCheckDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthLongCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthLongCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthReinfModelType {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthReinfModelType", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthSatisfyCheck {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthSatisfyCheck", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthSatisfyCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthSatisfyCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthShortCheckDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthShortCheckDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthShortCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthShortCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthSrDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthSrDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthSrTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthSrTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthWDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthWDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthWTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthWTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_criticalCheck {
            get {
                return ResourceManager.GetString("ResourcesDictionary_criticalCheck", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_criticalCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_criticalCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_css {
            get {
                return ResourceManager.GetString("ResourcesDictionary_css", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_cssList {
            get {
                return ResourceManager.GetString("ResourcesDictionary_cssList", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_cssList2 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_cssList2", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_cssList2TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_cssList2TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_cssListTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_cssListTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_cssTableTypeTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_cssTableTypeTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_cssTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_cssTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_currentExtremCaseComboboxTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_currentExtremCaseComboboxTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_currentSectionLabelCombobox {
            get {
                return ResourceManager.GetString("ResourcesDictionary_currentSectionLabelCombobox", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugAreaOpt {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugAreaOpt", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugAreaOptTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugAreaOptTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugChapter {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugChapter", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugChapterTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugChapterTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugInternalForces {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugInternalForces", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugInternalForcesTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugInternalForcesTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugLinear {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugLinear", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugLinearTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugLinearTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugRatio {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugRatio", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugRatioTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugRatioTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugResultsOff {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugResultsOff", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugResultsOffTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugResultsOffTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugTopo {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugTopo", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_debugTopoTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_debugTopoTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_decompressionCheck {
            get {
                return ResourceManager.GetString("ResourcesDictionary_decompressionCheck", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_decompressionCheckDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_decompressionCheckDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_decompressionCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_decompressionCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deflectedShape {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deflectedShape", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deflectedShapeDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deflectedShapeDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deflectedShapeTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deflectedShapeTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deflectionTabHeader {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deflectionTabHeader", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforFiy {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforFiy", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforFiyToolTip {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforFiyToolTip", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforKce {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforKce", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforKceToolTip {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforKceToolTip", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deformation {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deformation", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deformationDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deformationDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deformationTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deformationTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deformedStructure {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deformedStructure", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deformedStructureDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deformedStructureDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_deformedStructureTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_deformedStructureTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforUx {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforUx", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforUxToolTip {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforUxToolTip", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforUz {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforUz", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DeforUzToolTip {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DeforUzToolTip", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_design {
            get {
                return ResourceManager.GetString("ResourcesDictionary_design", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_designCalcCaseTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_designCalcCaseTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_designCaseTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_designCaseTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_designDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_designDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_designTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_designTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedBond {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedBond", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedBondTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedBondTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedResults {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedResults", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedResultsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedResultsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedStrength {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedStrength", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedStrengthTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedStrengthTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailedTablesExtremeCorrespondingValuesTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailedTablesExtremeCorrespondingValuesTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureBond_AnchorageForceTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureBond_AnchorageForceTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureBond_BondStressCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureBond_BondStressCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureBond_BondStressTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureBond_BondStressTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureBond_ForceCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureBond_ForceCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureBond_SlipBarConcreteTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureBond_SlipBarConcreteTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureBond_TotalBarForceTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureBond_TotalBarForceTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureSLS_CrackWidthTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureSLS_CrackWidthTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureSLS_DeformationTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureSLS_DeformationTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureSLS_StressCheckTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureSLS_StressCheckTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_DirectionsCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_DirectionsCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_KcCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_KcCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_Strain1CTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_Strain1CTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainCCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainCCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainCheckCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainCheckCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainCheckRTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainCheckRTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainCheckTendonTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainCheckTendonTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainCPLTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainCPLTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainRTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainRTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StrainTendonTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StrainTendonTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_Stress1CTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_Stress1CTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_Stress2CTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_Stress2CTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StressCCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StressCCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StressCheckCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StressCheckCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StressCheckRTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StressCheckRTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StressCheckTendonTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StressCheckTendonTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StressRTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StressRTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_detailResultsPictureStrength_StressTendonTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_detailResultsPictureStrength_StressTendonTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_directions {
            get {
                return ResourceManager.GetString("ResourcesDictionary_directions", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_directionsDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_directionsDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_directionsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_directionsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_Dispersed {
            get {
                return ResourceManager.GetString("ResourcesDictionary_Dispersed", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DispersedDir1 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DispersedDir1", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DispersedDir1TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DispersedDir1TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DispersedDir2 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DispersedDir2", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DispersedDir2TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DispersedDir2TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DispersedNo {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DispersedNo", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_DispersedNoTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_DispersedNoTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_displaySectionResults {
            get {
                return ResourceManager.GetString("ResourcesDictionary_displaySectionResults", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_displaySectionResultsDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_displaySectionResultsDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_displaySectionResultsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_displaySectionResultsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_drawBondStressAboveLimit {
            get {
                return ResourceManager.GetString("ResourcesDictionary_drawBondStressAboveLimit", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_drawBondStressAboveLimitTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_drawBondStressAboveLimitTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_drawReinfStressAboveYeild {
            get {
                return ResourceManager.GetString("ResourcesDictionary_drawReinfStressAboveYeild", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_drawReinfStressAboveYeildTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_drawReinfStressAboveYeildTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsX {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsX", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXY {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXY", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXYDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXYDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXYTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXYTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXZ {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXZ", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXZDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXZDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsXZTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsXZTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsY {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsY", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsYDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsYDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsYTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsYTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsYZ {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsYZ", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsYZDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsYZDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsYZTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsYZTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsZ {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsZ", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsZDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsZDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_epsZTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_epsZTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_explanation {
            get {
                return ResourceManager.GetString("ResourcesDictionary_explanation", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_explanationTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_explanationTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_fiZ {
            get {
                return ResourceManager.GetString("ResourcesDictionary_fiZ", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_fiZDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_fiZDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_fiZTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_fiZTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_gallery {
            get {
                return ResourceManager.GetString("ResourcesDictionary_gallery", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_galleryTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_galleryTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_geometry {
            get {
                return ResourceManager.GetString("ResourcesDictionary_geometry", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_geometryTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_geometryTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_gPictureTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_gPictureTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_gTableTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_gTableTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_immediateDeflection {
            get {
                return ResourceManager.GetString("ResourcesDictionary_immediateDeflection", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_immediateDeflectionDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_immediateDeflectionDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_immediateDeflectionTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_immediateDeflectionTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_incrementDeflection {
            get {
                return ResourceManager.GetString("ResourcesDictionary_incrementDeflection", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_incrementDeflectionCheck {
            get {
                return ResourceManager.GetString("ResourcesDictionary_incrementDeflectionCheck", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_incrementDeflectionCheckDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_incrementDeflectionCheckDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_incrementDeflectionDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_incrementDeflectionDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_incrementDeflectionTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_incrementDeflectionTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_incrementTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_incrementTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_inElements {
            get {
                return ResourceManager.GetString("ResourcesDictionary_inElements", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_inElementsDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_inElementsDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_inElementsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_inElementsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_internalForces {
            get {
                return ResourceManager.GetString("ResourcesDictionary_internalForces", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_internalForcesTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_internalForcesTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_lCombiLoadsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_lCombiLoadsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_limitValues {
            get {
                return ResourceManager.GetString("ResourcesDictionary_limitValues", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_limitValuesDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_limitValuesDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_limitValuesTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_limitValuesTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_lineSupportResultant {
            get {
                return ResourceManager.GetString("ResourcesDictionary_lineSupportResultant", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_lineSupportResultantTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_lineSupportResultantTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_load {
            get {
                return ResourceManager.GetString("ResourcesDictionary_load", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_loadCase {
            get {
                return ResourceManager.GetString("ResourcesDictionary_loadCase", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_loadCaseTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_loadCaseTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_loadLevel {
            get {
                return ResourceManager.GetString("ResourcesDictionary_loadLevel", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_loads {
            get {
                return ResourceManager.GetString("ResourcesDictionary_loads", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_loadsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_loadsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_loadTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_loadTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_longTermDeflection {
            get {
                return ResourceManager.GetString("ResourcesDictionary_longTermDeflection", resourceCulture);
            }
        }
    }
}
