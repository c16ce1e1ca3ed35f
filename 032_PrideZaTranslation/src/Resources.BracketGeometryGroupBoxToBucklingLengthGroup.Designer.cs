namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string BracketGeometryGroupBox_title_Header {
            get {
                return ResourceManager.GetString("BracketGeometryGroupBox_title_Header", resourceCulture);
            }
        }

        public static string BracketLoadsGroupBox_title_Header {
            get {
                return ResourceManager.GetString("BracketLoadsGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string BracketReinfGroupBox_title_Header {
            get {
                return ResourceManager.GetString("BracketReinfGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketCover {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketCover", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketCoverTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketCoverTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketDimLines {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketDimLines", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketDimLinesTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketDimLinesTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketReinfDimLinesTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketReinfDimLinesTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketReinfLabel {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketReinfLabel", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketReinfLabelTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketReinfLabelTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketReinforcement {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketReinforcement", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_bracketReinforcementTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_bracketReinforcementTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView2D {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView2D", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView2DTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView2DTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView3D {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView3D", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView3DActual {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView3DActual", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView3DActualLabel {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView3DActualLabel", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView3DActualLabelTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView3DActualLabelTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView3DActualTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView3DActualTT", resourceCulture);
            }
        }
        
        public static string BracketViewDictionary_reinfView3DTT {
            get {
                return ResourceManager.GetString("BracketViewDictionary_reinfView3DTT", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hc1 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hc1", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hc2 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hc2", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hg1 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hg1", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hg2 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hg2", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hgeo {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hgeo", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl1 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl1", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl2 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl2", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl3 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl3", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl4 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl4", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl5 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl5", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl6 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl6", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl7 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl7", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hl8 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hl8", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hloa {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hloa", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hprj {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hprj", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hprj1 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hprj1", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hprj2 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hprj2", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hr1 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hr1", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hr2 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hr2", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hr3 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hr3", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hr4 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hr4", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hrcs {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hrcs", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hrep {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hrep", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hRes {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hRes", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_hrsm {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_hrsm", resourceCulture);
            }
        }
        
        public static string BridgeModelerNavigator_rep1 {
            get {
                return ResourceManager.GetString("BridgeModelerNavigator_rep1", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311Protocol_Combination {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311Protocol_Combination", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311Protocol_Criteria {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311Protocol_Criteria", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311Protocol_Position {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311Protocol_Position", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311Protocol_Status {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311Protocol_Status", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311Protocol_Utilization {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311Protocol_Utilization", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311ProtocolWithMember_Combination {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311ProtocolWithMember_Combination", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311ProtocolWithMember_Criteria {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311ProtocolWithMember_Criteria", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311ProtocolWithMember_Member {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311ProtocolWithMember_Member", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311ProtocolWithMember_Position {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311ProtocolWithMember_Position", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311ProtocolWithMember_Status {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311ProtocolWithMember_Status", resourceCulture);
            }
        }
        
        public static string BriefPresentationEN199311ProtocolWithMember_Utilization {
            get {
                return ResourceManager.GetString("BriefPresentationEN199311ProtocolWithMember_Utilization", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_bracketData {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_bracketData", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_bracketDataTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_bracketDataTT", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_loads {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_loads", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_loadsTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_loadsTT", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_nonconformities {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_nonconformities", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_nonconformitiesTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_nonconformitiesTT", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_pictureResults {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_pictureResults", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_pictureResultsTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_pictureResultsTT", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_projectData {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_projectData", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_projectDataTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_projectDataTT", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_reinforcement {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_reinforcement", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_reinforcementTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_reinforcementTT", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_results {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_results", resourceCulture);
            }
        }
        
        public static string BriefReportSetupControl_resultsTT {
            get {
                return ResourceManager.GetString("BriefReportSetupControl_resultsTT", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_BucklingDataView3DSettingGroup_Header {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_BucklingDataView3DSettingGroup_Header", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tt1 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tt1", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tt2 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tt2", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tt3 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tt3", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tt4 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tt4", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_ttt1 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_ttt1", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_ttt2 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_ttt2", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_ttt3 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_ttt3", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_ttt4 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_ttt4", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tx1 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tx1", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tx2 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tx2", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tx3 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tx3", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroup_tx4 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroup_tx4", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_BucklingDataView3DSettingGroupF_Header {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_BucklingDataView3DSettingGroupF_Header", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tt1 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tt1", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tt2 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tt2", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tt3 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tt3", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tt4 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tt4", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_ttt1 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_ttt1", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_ttt2 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_ttt2", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_ttt3 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_ttt3", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_ttt4 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_ttt4", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tx1 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tx1", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tx2 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tx2", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tx3 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tx3", resourceCulture);
            }
        }
        
        public static string BucklingDataView3DSettingsGroupF_tx4 {
            get {
                return ResourceManager.GetString("BucklingDataView3DSettingsGroupF_tx4", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_All {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_All", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_AllTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_AllTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_BucklingDataViewDimensionGroup_Header {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_BucklingDataViewDimensionGroup_Header", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_LtbBottom {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_LtbBottom", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_LtbBottomTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_LtbBottomTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_LtbUp {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_LtbUp", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_LtbUpTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_LtbUpTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_Yy {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_Yy", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_YyTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_YyTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_Yz {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_Yz", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_YzTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_YzTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_Zz {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_Zz", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroup_ZzTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroup_ZzTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_All {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_All", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_AllTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_AllTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_BucklingDataViewDimensionGroupF_Header {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_BucklingDataViewDimensionGroupF_Header", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_LtbBottom {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_LtbBottom", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_LtbBottomTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_LtbBottomTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_LtbUp {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_LtbUp", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_LtbUpTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_LtbUpTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_Yy {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_Yy", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_YyTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_YyTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_Yz {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_Yz", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_YzTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_YzTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_Zz {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_Zz", resourceCulture);
            }
        }
        
        public static string BucklingDataViewDimensionsGroupF_ZzTT {
            get {
                return ResourceManager.GetString("BucklingDataViewDimensionsGroupF_ZzTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewLegendGroup_Legend {
            get {
                return ResourceManager.GetString("BucklingDataViewLegendGroup_Legend", resourceCulture);
            }
        }
        
        public static string BucklingDataViewLegendGroup_LegendTT {
            get {
                return ResourceManager.GetString("BucklingDataViewLegendGroup_LegendTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewLegendGroupF_Legend {
            get {
                return ResourceManager.GetString("BucklingDataViewLegendGroupF_Legend", resourceCulture);
            }
        }
        
        public static string BucklingDataViewLegendGroupF_LegendTT {
            get {
                return ResourceManager.GetString("BucklingDataViewLegendGroupF_LegendTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_BucklingDataViewStructureSettingGroup_Header {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_BucklingDataViewStructureSettingGroup_Header", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_offset {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_offset", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_offsetTT {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_offsetTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_offsetUnit {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_offsetUnit", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_ViewAll {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_ViewAll", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_ViewAllTT {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_ViewAllTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_ViewOffset {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_ViewOffset", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroup_ViewOffsetTT {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroup_ViewOffsetTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_BucklingDataViewStructureSettingGroupF_Header {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_BucklingDataViewStructureSettingGroupF_Header", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_offset {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_offset", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_offsetTT {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_offsetTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_offsetUnit {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_offsetUnit", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_ViewAll {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_ViewAll", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_ViewAllTT {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_ViewAllTT", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_ViewOffset {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_ViewOffset", resourceCulture);
            }
        }
        
        public static string BucklingDataViewStructureSettingsGroupF_ViewOffsetTT {
            get {
                return ResourceManager.GetString("BucklingDataViewStructureSettingsGroupF_ViewOffsetTT", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_actualSpanTT {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_actualSpanTT", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_baseBuckling {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_baseBuckling", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_baseBucklingTT {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_baseBucklingTT", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_buckling {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_buckling", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_bucklingTT {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_bucklingTT", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_chck3_Text {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_chck3_Text", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_deflection {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_deflection", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_deflectionTT {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_deflectionTT", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_direction {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_direction", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_effLength {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_effLength", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_effLengthTT {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_effLengthTT", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_header {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_header", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_lhead {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_lhead", resourceCulture);
            }
        }
        
        public static string BucklingDeflectionConcreteView_PartsTT {
            get {
                return ResourceManager.GetString("BucklingDeflectionConcreteView_PartsTT", resourceCulture);
            }
        }
        
        public static string BucklingLength__SystemLengthSetValueControl_Prop00_Text {
            get {
                return ResourceManager.GetString("BucklingLength__SystemLengthSetValueControl_Prop00_Text", resourceCulture);
            }
        }
        
        public static string BucklingLength__SystemLengthSetValueControl_Prop02_Text {
            get {
                return ResourceManager.GetString("BucklingLength__SystemLengthSetValueControl_Prop02_Text", resourceCulture);
            }
        }
        
        public static string BucklingLength__SystemLengthSetValueControl_Prop03_Text {
            get {
                return ResourceManager.GetString("BucklingLength__SystemLengthSetValueControl_Prop03_Text", resourceCulture);
            }
        }
        
        public static string BucklingLengthControlDlg_chck1_Content {
            get {
                return ResourceManager.GetString("BucklingLengthControlDlg_chck1_Content", resourceCulture);
            }
        }
        
        public static string BucklingLengthControlDlg_infoLbl_Text {
            get {
                return ResourceManager.GetString("BucklingLengthControlDlg_infoLbl_Text", resourceCulture);
            }
        }
        
        public static string BucklingLengthGroup_BucklingLengthGroup_Header {
            get {
                return ResourceManager.GetString("BucklingLengthGroup_BucklingLengthGroup_Header", resourceCulture);
            }
        }
        
        public static string BucklingLengthGroup_Button1_Header {
            get {
                return ResourceManager.GetString("BucklingLengthGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string BucklingLengthGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("BucklingLengthGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string BucklingLengthGroup_Button3_Header {
            get {
                return ResourceManager.GetString("BucklingLengthGroup_Button3_Header", resourceCulture);
            }
        }
    }
}
