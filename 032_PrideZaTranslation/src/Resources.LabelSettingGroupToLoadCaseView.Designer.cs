namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string LabelSettingGroup_drawInputLoadDes {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawInputLoadDes", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_drawInputLoadTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawInputLoadTT", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_labels_Header {
            get {
                return ResourceManager.GetString("LabelSettingGroup_labels_Header", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_reinforcement {
            get {
                return ResourceManager.GetString("LabelSettingGroup_reinforcement", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_reinforcementDes {
            get {
                return ResourceManager.GetString("LabelSettingGroup_reinforcementDes", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_reinforcementTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_reinforcementTT", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_sdisplayMLabel {
            get {
                return ResourceManager.GetString("LabelSettingGroup_sdisplayMLabel", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_sdisplayMLabelhead {
            get {
                return ResourceManager.GetString("LabelSettingGroup_sdisplayMLabelhead", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_sdisplayMLabelTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_sdisplayMLabelTT", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_selected {
            get {
                return ResourceManager.GetString("LabelSettingGroup_selected", resourceCulture);
            }
        }
        
        public static string LabelSettingGroup_selectedTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_selectedTT", resourceCulture);
            }
        }

        public static string LateralStability_Age {
            get {
                return ResourceManager.GetString("LateralStability_Age", resourceCulture);
            }
        }

        public static string LateralStability_Deflection {
            get {
                return ResourceManager.GetString("LateralStability_Deflection", resourceCulture);
            }
        }

        public static string LateralStability_DeflectionDescription {
            get {
                return ResourceManager.GetString("LateralStability_DeflectionDescription", resourceCulture);
            }
        }

        public static string LateralStability_DeflectionTT {
            get {
                return ResourceManager.GetString("LateralStability_DeflectionTT", resourceCulture);
            }
        }

        public static string LateralStability_DesignSituations {
            get {
                return ResourceManager.GetString("LateralStability_DesignSituations", resourceCulture);
            }
        }

        public static string LateralStability_Display {
            get {
                return ResourceManager.GetString("LateralStability_Display", resourceCulture);
            }
        }

        public static string LateralStability_DrawResults {
            get {
                return ResourceManager.GetString("LateralStability_DrawResults", resourceCulture);
            }
        }

        public static string LateralStability_InternalForces {
            get {
                return ResourceManager.GetString("LateralStability_InternalForces", resourceCulture);
            }
        }

        public static string LateralStability_InternalForcesDescription {
            get {
                return ResourceManager.GetString("LateralStability_InternalForcesDescription", resourceCulture);
            }
        }

        public static string LateralStability_InternalForcesTT {
            get {
                return ResourceManager.GetString("LateralStability_InternalForcesTT", resourceCulture);
            }
        }

        public static string LateralStability_MemberHistoryInTheLocalTimeAxis {
            get {
                return ResourceManager.GetString("LateralStability_MemberHistoryInTheLocalTimeAxis", resourceCulture);
            }
        }

        public static string LateralStability_Name {
            get {
                return ResourceManager.GetString("LateralStability_Name", resourceCulture);
            }
        }

        public static string LateralStabilityAdvanced_UnsupportedBeamType {
            get {
                return ResourceManager.GetString("LateralStabilityAdvanced_UnsupportedBeamType", resourceCulture);
            }
        }

        public static string LateralStabilityLoadCaseList_Edit {
            get {
                return ResourceManager.GetString("LateralStabilityLoadCaseList_Edit", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_AnalysisResults {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_AnalysisResults", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_check {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_check", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_CheckPositions {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_CheckPositions", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_CheckResults {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_CheckResults", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_CheckSettings {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_CheckSettings", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_checkTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_checkTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_checkValueTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_checkValueTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_Combinations {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_Combinations", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_Data {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_Data", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_delete {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_delete", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_description {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_description", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_descriptionTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_descriptionTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_heightTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_heightTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_l0tTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_l0tTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_lateralStability {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_lateralStability", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_lateralStabilityNotRequired {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_lateralStabilityNotRequired", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_lateralStabilityTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_lateralStabilityTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_limitValue {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_limitValue", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_limitValueHB {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_limitValueHB", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_limitValueTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_limitValueTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_situation {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_situation", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_situationTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_situationTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_status {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_status", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_statusTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_statusTT", resourceCulture);
            }
        }

        public static string LateralStabilityMainView_widthTT {
            get {
                return ResourceManager.GetString("LateralStabilityMainView_widthTT", resourceCulture);
            }
        }

        public static string LegSize {
            get {
                return ResourceManager.GetString("LegSize", resourceCulture);
            }
        }
        
        public static string LegSizeKf {
            get {
                return ResourceManager.GetString("LegSizeKf", resourceCulture);
            }
        }
        
        public static string LegSizeS {
            get {
                return ResourceManager.GetString("LegSizeS", resourceCulture);
            }
        }
        
        public static string LibraryDlg12_btnClose_Content {
            get {
                return ResourceManager.GetString("LibraryDlg12_btnClose_Content", resourceCulture);
            }
        }

        public static string LibraryDlg12_Delete_Content {
            get {
                return ResourceManager.GetString("LibraryDlg12_Delete_Content", resourceCulture);
            }
        }
        
        public static string LibraryDlg12_Edit_Content {
            get {
                return ResourceManager.GetString("LibraryDlg12_Edit_Content", resourceCulture);
            }
        }
        
        public static string LibraryDlg12_New_Content {
            get {
                return ResourceManager.GetString("LibraryDlg12_New_Content", resourceCulture);
            }
        }
        
        public static string LibraryDlg23_btnClose_Content {
            get {
                return ResourceManager.GetString("LibraryDlg23_btnClose_Content", resourceCulture);
            }
        }
        
        public static string LibraryDlg23_Delete_Content {
            get {
                return ResourceManager.GetString("LibraryDlg23_Delete_Content", resourceCulture);
            }
        }
        
        public static string LibraryDlg23_Edit_Content {
            get {
                return ResourceManager.GetString("LibraryDlg23_Edit_Content", resourceCulture);
            }
        }
        
        public static string LibraryDlg23_New_Content {
            get {
                return ResourceManager.GetString("LibraryDlg23_New_Content", resourceCulture);
            }
        }
        
        public static string LicenseDeactivated {
            get {
                return ResourceManager.GetString("LicenseDeactivated", resourceCulture);
            }
        }
        
        public static string LicenseDialog_CurrentlyUsedSeats {
            get {
                return ResourceManager.GetString("LicenseDialog_CurrentlyUsedSeats", resourceCulture);
            }
        }
        
        public static string LicenseDialog_MaximumAvailableSeats {
            get {
                return ResourceManager.GetString("LicenseDialog_MaximumAvailableSeats", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Release {
            get {
                return ResourceManager.GetString("LicenseDialog_Release", resourceCulture);
            }
        }
        
        public static string LicenseDialog_ReleaseTooltip {
            get {
                return ResourceManager.GetString("LicenseDialog_ReleaseTooltip", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Reserve {
            get {
                return ResourceManager.GetString("LicenseDialog_Reserve", resourceCulture);
            }
        }
        
        public static string LicenseDialog_ReserveTooltip {
            get {
                return ResourceManager.GetString("LicenseDialog_ReserveTooltip", resourceCulture);
            }
        }
        
        public static string LicenseDialog_Used {
            get {
                return ResourceManager.GetString("LicenseDialog_Used", resourceCulture);
            }
        }
        
        public static string LicenseError {
            get {
                return ResourceManager.GetString("LicenseError", resourceCulture);
            }
        }
        
        public static string LicenseErrorApplicationNotAuthorized {
            get {
                return ResourceManager.GetString("LicenseErrorApplicationNotAuthorized", resourceCulture);
            }
        }
        
        public static string LicenseErrorConnectionToUrlFailed {
            get {
                return ResourceManager.GetString("LicenseErrorConnectionToUrlFailed", resourceCulture);
            }
        }
        
        public static string LicenseErrorNoProductsConfigured {
            get {
                return ResourceManager.GetString("LicenseErrorNoProductsConfigured", resourceCulture);
            }
        }
        
        public static string LicenseErrorSeatIsNotReserved {
            get {
                return ResourceManager.GetString("LicenseErrorSeatIsNotReserved", resourceCulture);
            }
        }
        
        public static string LicenseErrorSignInCanceled {
            get {
                return ResourceManager.GetString("LicenseErrorSignInCanceled", resourceCulture);
            }
        }
        
        public static string LicenseIsInactive {
            get {
                return ResourceManager.GetString("LicenseIsInactive", resourceCulture);
            }
        }
        
        public static string LicenseProductsTextLoading {
            get {
                return ResourceManager.GetString("LicenseProductsTextLoading", resourceCulture);
            }
        }
        
        public static string LicenseProductsTextSignedOut {
            get {
                return ResourceManager.GetString("LicenseProductsTextSignedOut", resourceCulture);
            }
        }
        
        public static string LicenseTooltip_ListBox {
            get {
                return ResourceManager.GetString("LicenseTooltip_ListBox", resourceCulture);
            }
        }
        
        public static string LicenseTooltip_ReserveBtn {
            get {
                return ResourceManager.GetString("LicenseTooltip_ReserveBtn", resourceCulture);
            }
        }
        
        public static string LicErrConcreteMaterialForbidden {
            get {
                return ResourceManager.GetString("LicErrConcreteMaterialForbidden", resourceCulture);
            }
        }
        
        public static string LicErrDesignCodeForbidden {
            get {
                return ResourceManager.GetString("LicErrDesignCodeForbidden", resourceCulture);
            }
        }
        
        public static string LicErrSteelMaterialForbidden {
            get {
                return ResourceManager.GetString("LicErrSteelMaterialForbidden", resourceCulture);
            }
        }
        
        public static string LicNotFound {
            get {
                return ResourceManager.GetString("LicNotFound", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_AngleAnchorLShapedLegs {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_AngleAnchorLShapedLegs", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_AngleAnchorLShapedLegsTT {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_AngleAnchorLShapedLegsTT", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_AngleAnchorStraightLegs {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_AngleAnchorStraightLegs", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_AngleAnchorStraightLegsTT {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_AngleAnchorStraightLegsTT", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_StraightAnchorLShapedLegs {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_StraightAnchorLShapedLegs", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_StraightAnchorLShapedLegsTT {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_StraightAnchorLShapedLegsTT", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_StraightAnchorSingleBar {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_StraightAnchorSingleBar", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_StraightAnchorStraightLegs {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_StraightAnchorStraightLegs", resourceCulture);
            }
        }
        
        public static string LiftingAnchorTypeControl_StraightAnchorStraightLegsTT {
            get {
                return ResourceManager.GetString("LiftingAnchorTypeControl_StraightAnchorStraightLegsTT", resourceCulture);
            }
        }
        
        public static string Limit_plastic_strain {
            get {
                return ResourceManager.GetString("Limit_plastic_strain", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_polylinegeometry_Header {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_polylinegeometry_Header", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_RemoveAll {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_RemoveAll", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_RemoveAllTTD {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_RemoveAllTTD", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_RemoveLast {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_RemoveLast", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_RemoveLastTTD {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_RemoveLastTTD", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_Select {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_Select", resourceCulture);
            }
        }
        
        public static string LineLoadDxfSelectionRibbonGroup_SelectTTD {
            get {
                return ResourceManager.GetString("LineLoadDxfSelectionRibbonGroup_SelectTTD", resourceCulture);
            }
        }
        
        public static string LineSupportDataControl_onlyPressure {
            get {
                return ResourceManager.GetString("LineSupportDataControl_onlyPressure", resourceCulture);
            }
        }
        
        public static string LineSupportDataControl_onlyPressureTT {
            get {
                return ResourceManager.GetString("LineSupportDataControl_onlyPressureTT", resourceCulture);
            }
        }
        
        public static string LineSupportDataControl_userValue {
            get {
                return ResourceManager.GetString("LineSupportDataControl_userValue", resourceCulture);
            }
        }
        
        public static string LineSupportDataControl_userValueTT {
            get {
                return ResourceManager.GetString("LineSupportDataControl_userValueTT", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineColor_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineColor_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineContinuous_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineContinuous_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineDashDot_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineDashDot_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineDashDotDot_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineDashDotDot_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineDashed_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineDashed_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineDot_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineDot_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineScale_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineScale_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineType_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineType_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineWidth_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineWidth_Text", resourceCulture);
            }
        }
        
        public static string LineTypeSelector_lineWidthAbsRel_Text {
            get {
                return ResourceManager.GetString("LineTypeSelector_lineWidthAbsRel_Text", resourceCulture);
            }
        }
        
        public static string Link {
            get {
                return ResourceManager.GetString("Link", resourceCulture);
            }
        }
        
        public static string Links_faqLink {
            get {
                return ResourceManager.GetString("Links_faqLink", resourceCulture);
            }
        }
        
        public static string Links_tutorialsLink {
            get {
                return ResourceManager.GetString("Links_tutorialsLink", resourceCulture);
            }
        }
        
        public static string Links_webinarsLink {
            get {
                return ResourceManager.GetString("Links_webinarsLink", resourceCulture);
            }
        }
        
        public static string LinksView_appNotFound {
            get {
                return ResourceManager.GetString("LinksView_appNotFound", resourceCulture);
            }
        }
        
        public static string LinksView_init {
            get {
                return ResourceManager.GetString("LinksView_init", resourceCulture);
            }
        }
        
        public static string LinksView_installed {
            get {
                return ResourceManager.GetString("LinksView_installed", resourceCulture);
            }
        }
        
        public static string ListSelectionHandlerView_avItemLbl_Content {
            get {
                return ResourceManager.GetString("ListSelectionHandlerView_avItemLbl_Content", resourceCulture);
            }
        }
        
        public static string ListSelectionHandlerView_SelectButton_Content {
            get {
                return ResourceManager.GetString("ListSelectionHandlerView_SelectButton_Content", resourceCulture);
            }
        }
        
        public static string ListSelectionHandlerView_selItemLbl_Content {
            get {
                return ResourceManager.GetString("ListSelectionHandlerView_selItemLbl_Content", resourceCulture);
            }
        }
        
        public static string Load_extremes_limits {
            get {
                return ResourceManager.GetString("Load_extremes_limits", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_Locked {
            get {
                return ResourceManager.GetString("LoadBalancingControl_Locked", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_SectionBalancing {
            get {
                return ResourceManager.GetString("LoadBalancingControl_SectionBalancing", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_SectionBalancingTT {
            get {
                return ResourceManager.GetString("LoadBalancingControl_SectionBalancingTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_TendonBalancing {
            get {
                return ResourceManager.GetString("LoadBalancingControl_TendonBalancing", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_TendonBalancingTT {
            get {
                return ResourceManager.GetString("LoadBalancingControl_TendonBalancingTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_UnbalancedLoadNegative {
            get {
                return ResourceManager.GetString("LoadBalancingControl_UnbalancedLoadNegative", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_UnbalancedLoadNegativeTT {
            get {
                return ResourceManager.GetString("LoadBalancingControl_UnbalancedLoadNegativeTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_UnbalancedLoadPositive {
            get {
                return ResourceManager.GetString("LoadBalancingControl_UnbalancedLoadPositive", resourceCulture);
            }
        }
        
        public static string LoadBalancingControl_UnbalancedLoadPositiveTT {
            get {
                return ResourceManager.GetString("LoadBalancingControl_UnbalancedLoadPositiveTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_ExtremeLocal {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_ExtremeLocal", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_ExtremeLocalKT {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_ExtremeLocalKT", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_ExtremeNo {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_ExtremeNo", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_ExtremeNoKT {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_ExtremeNoKT", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_ExtremeSection {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_ExtremeSection", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_ExtremeSectionKT {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_ExtremeSectionKT", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_LoadBalancingExtremeGroup_Header {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_LoadBalancingExtremeGroup_Header", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_TextDepictExtremeTT {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_TextDepictExtremeTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_TextDepictNoTT {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_TextDepictNoTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingExtremeGroup_TextDepictSelectionTT {
            get {
                return ResourceManager.GetString("LoadBalancingExtremeGroup_TextDepictSelectionTT", resourceCulture);
            }
        }
        
        public static string LoadBalancingTabPresenter_infinityValue_Text {
            get {
                return ResourceManager.GetString("LoadBalancingTabPresenter_infinityValue_Text", resourceCulture);
            }
        }
        
        public static string LoadBearingResistanceNotChecked {
            get {
                return ResourceManager.GetString("LoadBearingResistanceNotChecked", resourceCulture);
            }
        }
        
        public static string LoadCaseAgesControl_description {
            get {
                return ResourceManager.GetString("LoadCaseAgesControl_description", resourceCulture);
            }
        }
        
        public static string LoadCaseAgesControl_name {
            get {
                return ResourceManager.GetString("LoadCaseAgesControl_name", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControl_Loadcases_Text {
            get {
                return ResourceManager.GetString("LoadCaseDataControl_Loadcases_Text", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControl_Name {
            get {
                return ResourceManager.GetString("LoadCaseDataControl_Name", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControl_TypeLC {
            get {
                return ResourceManager.GetString("LoadCaseDataControl_TypeLC", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControl_UnifLoad {
            get {
                return ResourceManager.GetString("LoadCaseDataControl_UnifLoad", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControlFrame_Loadcases_Text {
            get {
                return ResourceManager.GetString("LoadCaseDataControlFrame_Loadcases_Text", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControlFrame_Name {
            get {
                return ResourceManager.GetString("LoadCaseDataControlFrame_Name", resourceCulture);
            }
        }
        
        public static string LoadCaseDataControlFrame_TypeLC {
            get {
                return ResourceManager.GetString("LoadCaseDataControlFrame_TypeLC", resourceCulture);
            }
        }
        
        public static string LoadCaseLoadGroupView_calc {
            get {
                return ResourceManager.GetString("LoadCaseLoadGroupView_calc", resourceCulture);
            }
        }
        
        public static string LoadCaseLoadGroupView_prop {
            get {
                return ResourceManager.GetString("LoadCaseLoadGroupView_prop", resourceCulture);
            }
        }
        
        public static string LoadCaseLoadGroupView_tx1 {
            get {
                return ResourceManager.GetString("LoadCaseLoadGroupView_tx1", resourceCulture);
            }
        }
        
        public static string LoadCaseLoadGroupView_tx2 {
            get {
                return ResourceManager.GetString("LoadCaseLoadGroupView_tx2", resourceCulture);
            }
        }
        
        public static string LoadCaseLoadGroupView_txlc {
            get {
                return ResourceManager.GetString("LoadCaseLoadGroupView_txlc", resourceCulture);
            }
        }

        public static string LoadCasesView_conStage {
            get {
                return ResourceManager.GetString("LoadCasesView_conStage", resourceCulture);
            }
        }
        
        public static string LoadCasesView_conStageTT {
            get {
                return ResourceManager.GetString("LoadCasesView_conStageTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_deleteLoadcaseToolTip {
            get {
                return ResourceManager.GetString("LoadCasesView_deleteLoadcaseToolTip", resourceCulture);
            }
        }
        
        public static string LoadCasesView_gen {
            get {
                return ResourceManager.GetString("LoadCasesView_gen", resourceCulture);
            }
        }
        
        public static string LoadCasesView_generateButtonCT {
            get {
                return ResourceManager.GetString("LoadCasesView_generateButtonCT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_genTT {
            get {
                return ResourceManager.GetString("LoadCasesView_genTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_llTT {
            get {
                return ResourceManager.GetString("LoadCasesView_llTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_loaTT {
            get {
                return ResourceManager.GetString("LoadCasesView_loaTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_ltTT {
            get {
                return ResourceManager.GetString("LoadCasesView_ltTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_multiDelete {
            get {
                return ResourceManager.GetString("LoadCasesView_multiDelete", resourceCulture);
            }
        }
        
        public static string LoadCasesView_multiDeleteTT {
            get {
                return ResourceManager.GetString("LoadCasesView_multiDeleteTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_nameTT {
            get {
                return ResourceManager.GetString("LoadCasesView_nameTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_note {
            get {
                return ResourceManager.GetString("LoadCasesView_note", resourceCulture);
            }
        }

        public static string LoadCasesView_perm {
            get {
                return ResourceManager.GetString("LoadCasesView_perm", resourceCulture);
            }
        }
        
        public static string LoadCasesView_permanent {
            get {
                return ResourceManager.GetString("LoadCasesView_permanent", resourceCulture);
            }
        }
        
        public static string LoadCasesView_ShowRheologicloadcases {
            get {
                return ResourceManager.GetString("LoadCasesView_ShowRheologicloadcases", resourceCulture);
            }
        }
        
        public static string LoadCasesView_swTT {
            get {
                return ResourceManager.GetString("LoadCasesView_swTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_typTT {
            get {
                return ResourceManager.GetString("LoadCasesView_typTT", resourceCulture);
            }
        }
        
        public static string LoadCasesView_vari {
            get {
                return ResourceManager.GetString("LoadCasesView_vari", resourceCulture);
            }
        }
        
        public static string LoadCasesView_variable {
            get {
                return ResourceManager.GetString("LoadCasesView_variable", resourceCulture);
            }
        }
        
        public static string LoadCaseView_active {
            get {
                return ResourceManager.GetString("LoadCaseView_active", resourceCulture);
            }
        }
        
        public static string LoadCaseView_activeTT {
            get {
                return ResourceManager.GetString("LoadCaseView_activeTT", resourceCulture);
            }
        }
        
        public static string LoadCaseView_name {
            get {
                return ResourceManager.GetString("LoadCaseView_name", resourceCulture);
            }
        }
        
        public static string LoadCaseView_nameTT {
            get {
                return ResourceManager.GetString("LoadCaseView_nameTT", resourceCulture);
            }
        }
        
        public static string LoadCaseView_No {
            get {
                return ResourceManager.GetString("LoadCaseView_No", resourceCulture);
            }
        }
    }
}
