namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string ResultsSelectDMDGFluent_txt1t {
            get {
                return ResourceManager.GetString("ResultsSelectDMDGFluent_txt1t", resourceCulture);
            }
        }
        
        public static string ResultsSelectDMDGFluent_txt1TT {
            get {
                return ResourceManager.GetString("ResultsSelectDMDGFluent_txt1TT", resourceCulture);
            }
        }
        
        public static string ResultsSelectDMDGFluent_txt2 {
            get {
                return ResourceManager.GetString("ResultsSelectDMDGFluent_txt2", resourceCulture);
            }
        }
        
        public static string ResultsSelectDMDGFluent_txt2t {
            get {
                return ResourceManager.GetString("ResultsSelectDMDGFluent_txt2t", resourceCulture);
            }
        }
        
        public static string ResultsSelectDMDGFluent_txt2TT {
            get {
                return ResourceManager.GetString("ResultsSelectDMDGFluent_txt2TT", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_extrem_Content {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_extrem_Content", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_globalExtreme {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_globalExtreme", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_groupExtreme {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_groupExtreme", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_memberExtreme {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_memberExtreme", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_noExtreme {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_noExtreme", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_ResultSettingGrp1_Header {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_ResultSettingGrp1_Header", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_resultSettingToolTip_Text {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_resultSettingToolTip_Text", resourceCulture);
            }
        }
        
        public static string ResultsSettingGroup_sectionExtreme {
            get {
                return ResourceManager.GetString("ResultsSettingGroup_sectionExtreme", resourceCulture);
            }
        }
        
        public static string ResultsTableView_Dx {
            get {
                return ResourceManager.GetString("ResultsTableView_Dx", resourceCulture);
            }
        }
        
        public static string ResultsTableView_elem {
            get {
                return ResourceManager.GetString("ResultsTableView_elem", resourceCulture);
            }
        }
        
        public static string ResultsTableView_line {
            get {
                return ResourceManager.GetString("ResultsTableView_line", resourceCulture);
            }
        }
        
        public static string ResultsTableView_mem {
            get {
                return ResourceManager.GetString("ResultsTableView_mem", resourceCulture);
            }
        }
        
        public static string ResultsTableView_nameG {
            get {
                return ResourceManager.GetString("ResultsTableView_nameG", resourceCulture);
            }
        }
        
        public static string ResultsTableView_node {
            get {
                return ResourceManager.GetString("ResultsTableView_node", resourceCulture);
            }
        }
        
        public static string ResultsTableView_ResultsClass {
            get {
                return ResourceManager.GetString("ResultsTableView_ResultsClass", resourceCulture);
            }
        }
        
        public static string ResultsTableView_Support {
            get {
                return ResourceManager.GetString("ResultsTableView_Support", resourceCulture);
            }
        }
        
        public static string ResultsType {
            get {
                return ResourceManager.GetString("ResultsType", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_dimLines {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_dimLines", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_dimLinesTT {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_dimLinesTT", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_forces {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_forces", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_forcesTT {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_forcesTT", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_load {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_load", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_loadTT {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_loadTT", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_memberName {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_memberName", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_memberNameTT {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_memberNameTT", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_title_Header {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_zones {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_zones", resourceCulture);
            }
        }
        
        public static string ResultsViewSettingGroupBox_zonesTT {
            get {
                return ResourceManager.GetString("ResultsViewSettingGroupBox_zonesTT", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_ErrorExportTitle {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_ErrorExportTitle", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDAppCloseMsg {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDAppCloseMsg", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDAppPreparingModel {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDAppPreparingModel", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDAppShowingWindow {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDAppShowingWindow", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDAppStartMsg {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDAppStartMsg", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDDetailedCheck {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDDetailedCheck", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDDetailedCheckTooltip {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDDetailedCheckTooltip", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDDetailedCheckTooltipHeader {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDDetailedCheckTooltipHeader", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDDevelopedInfo {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDDevelopedInfo", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDModelerFileFilter {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDModelerFileFilter", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDModelerName {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDModelerName", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDModellerWebSite {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDModellerWebSite", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDName {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDName", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDReturnToModeler {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDReturnToModeler", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDReturnToModelerKT {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDReturnToModelerKT", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDReturnToModelerTT {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDReturnToModelerTT", resourceCulture);
            }
        }
        
        public static string RFEMResources_CommonDictionary_TDSelectMemberFromModelerTT {
            get {
                return ResourceManager.GetString("RFEMResources_CommonDictionary_TDSelectMemberFromModelerTT", resourceCulture);
            }
        }
        
        public static string RFEMResources_HeaderFooter_HeaderFooterDictionary_Date {
            get {
                return ResourceManager.GetString("RFEMResources_HeaderFooter_HeaderFooterDictionary_Date", resourceCulture);
            }
        }
        
        public static string RFEMResources_HeaderFooter_HeaderFooterDictionary_Page {
            get {
                return ResourceManager.GetString("RFEMResources_HeaderFooter_HeaderFooterDictionary_Page", resourceCulture);
            }
        }
        
        public static string RFEMResources_HeaderFooter_HeaderFooterDictionary_Project {
            get {
                return ResourceManager.GetString("RFEMResources_HeaderFooter_HeaderFooterDictionary_Project", resourceCulture);
            }
        }
        
        public static string RFEMResources_HeaderFooter_HeaderFooterDictionary_Sheet {
            get {
                return ResourceManager.GetString("RFEMResources_HeaderFooter_HeaderFooterDictionary_Sheet", resourceCulture);
            }
        }
        
        public static string RFEMResources_HeaderFooter_HeaderFooterDictionary_Structure {
            get {
                return ResourceManager.GetString("RFEMResources_HeaderFooter_HeaderFooterDictionary_Structure", resourceCulture);
            }
        }
        
        public static string Ribbon__ActionGroupBox_actionGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ActionGroupBox_actionGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__BLRCalcSettingsGroup_settingGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__BLRCalcSettingsGroup_settingGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__BLRCalculationGroup_recalGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__BLRCalculationGroup_recalGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__BLRViewSettingsGroup_viewSettingsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__BLRViewSettingsGroup_viewSettingsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__BucklingGroupBoxTypeDrawing_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__BucklingGroupBoxTypeDrawing_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__CrossSectionDrawingGroup_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__CrossSectionDrawingGroup_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__DetailingExtremeGroup_detailingExtremeGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__DetailingExtremeGroup_detailingExtremeGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ExtremeGroupBoxCC_title_Header {
            get {
                return ResourceManager.GetString("Ribbon__ExtremeGroupBoxCC_title_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__MaterialRibbonGroup_materialGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__MaterialRibbonGroup_materialGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__RecalGroupBox_recalGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__RecalGroupBox_recalGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__RecalReductionGroupBox_recalGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__RecalReductionGroupBox_recalGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ReportGroupBox_recalGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ReportGroupBox_recalGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultGrouplIDColor_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultGrouplIDColor_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultGrouplIDSettings_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultGrouplIDSettings_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultGrouplIDType_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultGrouplIDType_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupCheck_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupCheck_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupCheckInx_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupCheckInx_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupCombi_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupCombi_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupDeflection_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupDeflection_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupDispInx_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupDispInx_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupStage_resultsGroupStage_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupStage_resultsGroupStage_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupStiff_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupStiff_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ResultsGroupStiffInx_resultsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ResultsGroupStiffInx_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__RibbonControl_viewTab_Header {
            get {
                return ResourceManager.GetString("Ribbon__RibbonControl_viewTab_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ScaleGroup_scaleGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ScaleGroup_scaleGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ViewDetailGroup_viewDetailGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ViewDetailGroup_viewDetailGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon__ViewSettingsGroup_viewSettingsGroup_Header {
            get {
                return ResourceManager.GetString("Ribbon__ViewSettingsGroup_viewSettingsGroup_Header", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_checkCombination {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_checkCombination", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_checkCombinationTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_checkCombinationTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_deflectionSetting {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_deflectionSetting", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_deflectionSettingDes {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_deflectionSettingDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_deflectionSettingTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_deflectionSettingTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_DesignGroup {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_DesignGroup", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_DesignGroupTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_DesignGroupTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_DesignMember {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_DesignMember", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_DesignMemberTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_DesignMemberTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editAUls {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editAUls", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editAUlsTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editAUlsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editFUls {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editFUls", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editFUlsTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editFUlsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSls {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSls", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsChar {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsChar", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsCharTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsCharTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsFreq {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsFreq", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsFreqTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsFreqTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsQP {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsQP", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsQPTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsQPTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editSlsTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editSlsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editUls {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editUls", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_editUlsTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_editUlsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_RbnConSetup {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_RbnConSetup", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_RbnConSetupTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_RbnConSetupTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_RbnDetailRcs {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_RbnDetailRcs", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_RbnDetailRcsTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_RbnDetailRcsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_rcH {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_rcH", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_rcHExpl {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_rcHExpl", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_rcHTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_rcHTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_rcTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_rcTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_slsChar {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_slsChar", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_slsCharTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_slsCharTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_slsFreq {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_slsFreq", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_slsFreqTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_slsFreqTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_slsQP {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_slsQP", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_slsQPTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_slsQPTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_uls {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_uls", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_ulsA {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_ulsA", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_ulsATT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_ulsATT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_ulsF {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_ulsF", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_ulsFTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_ulsFTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ActionGroupBox_ulsTT {
            get {
                return ResourceManager.GetString("Ribbon_ActionGroupBox_ulsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRCalculationGroup_Recal {
            get {
                return ResourceManager.GetString("Ribbon_BLRCalculationGroup_Recal", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRCalculationGroup_RecalTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRCalculationGroup_RecalTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_CheckPosition {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_CheckPosition", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_CheckPositionTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_CheckPositionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_Css {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_Css", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_CssTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_CssTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_DrawShape {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_DrawShape", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_DrawShapeTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_DrawShapeTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ScaleCss {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ScaleCss", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ScaleCssTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ScaleCssTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ScaleMember {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ScaleMember", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ScaleMemberTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ScaleMemberTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_Stationing {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_Stationing", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_StationingTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_StationingTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_View {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_View", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ViewSetting {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ViewSetting", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ViewSettingTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ViewSettingTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_Zone {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_Zone", resourceCulture);
            }
        }
        
        public static string Ribbon_BLRViewSettingsGroup_ZoneTT {
            get {
                return ResourceManager.GetString("Ribbon_BLRViewSettingsGroup_ZoneTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BucklingGroupBoxTypeDrawing_designMember {
            get {
                return ResourceManager.GetString("Ribbon_BucklingGroupBoxTypeDrawing_designMember", resourceCulture);
            }
        }
        
        public static string Ribbon_BucklingGroupBoxTypeDrawing_designMemberDes {
            get {
                return ResourceManager.GetString("Ribbon_BucklingGroupBoxTypeDrawing_designMemberDes", resourceCulture);
            }
        }
        
        public static string Ribbon_BucklingGroupBoxTypeDrawing_designMemberTT {
            get {
                return ResourceManager.GetString("Ribbon_BucklingGroupBoxTypeDrawing_designMemberTT", resourceCulture);
            }
        }
        
        public static string Ribbon_BucklingGroupBoxTypeDrawing_loadHistory {
            get {
                return ResourceManager.GetString("Ribbon_BucklingGroupBoxTypeDrawing_loadHistory", resourceCulture);
            }
        }
        
        public static string Ribbon_BucklingGroupBoxTypeDrawing_loadHistoryDes {
            get {
                return ResourceManager.GetString("Ribbon_BucklingGroupBoxTypeDrawing_loadHistoryDes", resourceCulture);
            }
        }
        
        public static string Ribbon_BucklingGroupBoxTypeDrawing_loadHistoryTT {
            get {
                return ResourceManager.GetString("Ribbon_BucklingGroupBoxTypeDrawing_loadHistoryTT", resourceCulture);
            }
        }
        
        public static string Ribbon_CheckRibbonGroup_checkTT {
            get {
                return ResourceManager.GetString("Ribbon_CheckRibbonGroup_checkTT", resourceCulture);
            }
        }
        
        public static string Ribbon_CheckRibbonGroup_recalculate {
            get {
                return ResourceManager.GetString("Ribbon_CheckRibbonGroup_recalculate", resourceCulture);
            }
        }
        
        public static string Ribbon_CrossSectionDrawingGroup_CssScaleTT {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_CssScaleTT", resourceCulture);
            }
        }
        
        public static string Ribbon_CrossSectionDrawingGroup_DrawNo {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_DrawNo", resourceCulture);
            }
        }
        
        public static string Ribbon_CrossSectionDrawingGroup_DrawNoToolTip {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_DrawNoToolTip", resourceCulture);
            }
        }
        
        public static string Ribbon_CrossSectionDrawingGroup_DrawShape {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_DrawShape", resourceCulture);
            }
        }
        
        public static string Ribbon_CrossSectionDrawingGroup_DrawShapeToolTip {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_DrawShapeToolTip", resourceCulture);
            }
        }
    }
}
