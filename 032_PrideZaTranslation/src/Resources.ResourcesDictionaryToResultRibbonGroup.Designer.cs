namespace PrideZa.Translation {
    public partial class Resources {

        public static string ResourcesDictionary_UnreinforcedAreas {
            get {
                return ResourceManager.GetString("ResourcesDictionary_UnreinforcedAreas", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_unreinforcedAreaTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_unreinforcedAreaTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_utilization {
            get {
                return ResourceManager.GetString("ResourcesDictionary_utilization", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_utilizationTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_utilizationTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_uX {
            get {
                return ResourceManager.GetString("ResourcesDictionary_uX", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_uXDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_uXDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_uXTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_uXTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_uY {
            get {
                return ResourceManager.GetString("ResourcesDictionary_uY", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_uYDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_uYDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_uYTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_uYTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_w {
            get {
                return ResourceManager.GetString("ResourcesDictionary_w", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_weight {
            get {
                return ResourceManager.GetString("ResourcesDictionary_weight", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_weightTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_weightTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wltRatioTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wltRatioTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wltTotTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wltTotTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wltTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wltTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wstRatioTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wstRatioTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wstTotTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wstTotTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wstTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wstTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_wTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_wTT", resourceCulture);
            }
        }
        
        public static string ResSlabDimForcesBlock_dimForcesPropBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("ResSlabDimForcesBlock_dimForcesPropBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string ResULSCheckLateralShearECENBlock_LateralShearPropBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("ResULSCheckLateralShearECENBlock_LateralShearPropBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string ResULSCheckLateralShearECENBlockExplChapter_LateralShearExplBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("ResULSCheckLateralShearECENBlockExplChapter_LateralShearExplBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string ResULSCheckLateralShearECENSummaryBlock_LateralShearPropBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("ResULSCheckLateralShearECENSummaryBlock_LateralShearPropBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string Result2DBusyControl_za {
            get {
                return ResourceManager.GetString("Result2DBusyControl_za", resourceCulture);
            }
        }
        
        public static string ResultClassControl_Add_Content {
            get {
                return ResourceManager.GetString("ResultClassControl_Add_Content", resourceCulture);
            }
        }
        
        public static string ResultClassControl_AddAll_Content {
            get {
                return ResourceManager.GetString("ResultClassControl_AddAll_Content", resourceCulture);
            }
        }
        
        public static string ResultClassControl_Cancel {
            get {
                return ResourceManager.GetString("ResultClassControl_Cancel", resourceCulture);
            }
        }
        
        public static string ResultClassControl_Classes {
            get {
                return ResourceManager.GetString("ResultClassControl_Classes", resourceCulture);
            }
        }
        
        public static string ResultClassControl_code {
            get {
                return ResourceManager.GetString("ResultClassControl_code", resourceCulture);
            }
        }
        
        public static string ResultClassControl_Delete {
            get {
                return ResourceManager.GetString("ResultClassControl_Delete", resourceCulture);
            }
        }
        
        public static string ResultClassControl_DeleteCTT {
            get {
                return ResourceManager.GetString("ResultClassControl_DeleteCTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_envelope {
            get {
                return ResourceManager.GetString("ResultClassControl_envelope", resourceCulture);
            }
        }
        
        public static string ResultClassControl_Expandallitems {
            get {
                return ResourceManager.GetString("ResultClassControl_Expandallitems", resourceCulture);
            }
        }
        
        public static string ResultClassControl_ItemsInProject {
            get {
                return ResourceManager.GetString("ResultClassControl_ItemsInProject", resourceCulture);
            }
        }
        
        public static string ResultClassControl_ItemsInRC {
            get {
                return ResourceManager.GetString("ResultClassControl_ItemsInRC", resourceCulture);
            }
        }
        
        public static string ResultClassControl_linear {
            get {
                return ResourceManager.GetString("ResultClassControl_linear", resourceCulture);
            }
        }
        
        public static string ResultClassControl_name {
            get {
                return ResourceManager.GetString("ResultClassControl_name", resourceCulture);
            }
        }
        
        public static string ResultClassControl_nameRCTT {
            get {
                return ResourceManager.GetString("ResultClassControl_nameRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_New {
            get {
                return ResourceManager.GetString("ResultClassControl_New", resourceCulture);
            }
        }
        
        public static string ResultClassControl_NewCTT {
            get {
                return ResourceManager.GetString("ResultClassControl_NewCTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_OK {
            get {
                return ResourceManager.GetString("ResultClassControl_OK", resourceCulture);
            }
        }
        
        public static string ResultClassControl_phaseTT {
            get {
                return ResourceManager.GetString("ResultClassControl_phaseTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_Remove_Content {
            get {
                return ResourceManager.GetString("ResultClassControl_Remove_Content", resourceCulture);
            }
        }
        
        public static string ResultClassControl_RemoveAll_Content {
            get {
                return ResourceManager.GetString("ResultClassControl_RemoveAll_Content", resourceCulture);
            }
        }
        
        public static string ResultClassControl_ResultClassProperties {
            get {
                return ResourceManager.GetString("ResultClassControl_ResultClassProperties", resourceCulture);
            }
        }
        
        public static string ResultClassControl_slsCombiC {
            get {
                return ResourceManager.GetString("ResultClassControl_slsCombiC", resourceCulture);
            }
        }
        
        public static string ResultClassControl_slsCombiF {
            get {
                return ResourceManager.GetString("ResultClassControl_slsCombiF", resourceCulture);
            }
        }
        
        public static string ResultClassControl_slsCombiQ {
            get {
                return ResourceManager.GetString("ResultClassControl_slsCombiQ", resourceCulture);
            }
        }
        
        public static string ResultClassControl_stage {
            get {
                return ResourceManager.GetString("ResultClassControl_stage", resourceCulture);
            }
        }
        
        public static string ResultClassControl_treeRCaTT {
            get {
                return ResourceManager.GetString("ResultClassControl_treeRCaTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_treeRCiTT {
            get {
                return ResourceManager.GetString("ResultClassControl_treeRCiTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_treeRCTT {
            get {
                return ResourceManager.GetString("ResultClassControl_treeRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_type {
            get {
                return ResourceManager.GetString("ResultClassControl_type", resourceCulture);
            }
        }
        
        public static string ResultClassControl_typeRCTT {
            get {
                return ResourceManager.GetString("ResultClassControl_typeRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassControl_ulsCombi {
            get {
                return ResourceManager.GetString("ResultClassControl_ulsCombi", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_All {
            get {
                return ResourceManager.GetString("ResultClassGroup_All", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_CriticalCombinationsTitle {
            get {
                return ResourceManager.GetString("ResultClassGroup_CriticalCombinationsTitle", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_CriticalCombinationsToolTip {
            get {
                return ResourceManager.GetString("ResultClassGroup_CriticalCombinationsToolTip", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_cssExtreme {
            get {
                return ResourceManager.GetString("ResultClassGroup_cssExtreme", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_currentRCT {
            get {
                return ResourceManager.GetString("ResultClassGroup_currentRCT", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_currentRCTT {
            get {
                return ResourceManager.GetString("ResultClassGroup_currentRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_Down {
            get {
                return ResourceManager.GetString("ResultClassGroup_Down", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_DownTT {
            get {
                return ResourceManager.GetString("ResultClassGroup_DownTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_globalExtreme {
            get {
                return ResourceManager.GetString("ResultClassGroup_globalExtreme", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_groupExtreme {
            get {
                return ResourceManager.GetString("ResultClassGroup_groupExtreme", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_memberExtreme {
            get {
                return ResourceManager.GetString("ResultClassGroup_memberExtreme", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_New {
            get {
                return ResourceManager.GetString("ResultClassGroup_New", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewC {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewC", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewCombi {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewCombi", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewExplC {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewExplC", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewExplLGTT {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewExplLGTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewExplRC {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewExplRC", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewLG {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewLG", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_NewTT {
            get {
                return ResourceManager.GetString("ResultClassGroup_NewTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_noExtreme {
            get {
                return ResourceManager.GetString("ResultClassGroup_noExtreme", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_One {
            get {
                return ResourceManager.GetString("ResultClassGroup_One", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_ResultClass_Header {
            get {
                return ResourceManager.GetString("ResultClassGroup_ResultClass_Header", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_sectionExtreme {
            get {
                return ResourceManager.GetString("ResultClassGroup_sectionExtreme", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_Up {
            get {
                return ResourceManager.GetString("ResultClassGroup_Up", resourceCulture);
            }
        }
        
        public static string ResultClassGroup_UpTT {
            get {
                return ResourceManager.GetString("ResultClassGroup_UpTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_editFdTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_editFdTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_editSls {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_editSls", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_editSlsTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_editSlsTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_editUlsTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_editUlsTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_RbnConSetup {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_RbnConSetup", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_RbnConSetupTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_RbnConSetupTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_rcFdTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_rcFdTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_rcsTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_rcsTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_rcTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_rcTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBox_title_Header {
            get {
                return ResourceManager.GetString("ResultClassGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_editFdTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_editFdTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_editSls {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_editSls", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_editSlsTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_editSlsTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_editUlsTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_editUlsTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_RbnConSetup {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_RbnConSetup", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_RbnConSetupTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_RbnConSetupTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_rcFdTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_rcFdTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_rcsTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_rcsTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_rcTT {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_rcTT", resourceCulture);
            }
        }
        
        public static string ResultClassGroupBoxFluent_title_Header {
            get {
                return ResourceManager.GetString("ResultClassGroupBoxFluent_title_Header", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_CloseBtn_Content {
            get {
                return ResourceManager.GetString("ResultClassListDlg_CloseBtn_Content", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_Content {
            get {
                return ResourceManager.GetString("ResultClassListDlg_Content", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_DelRCTT {
            get {
                return ResourceManager.GetString("ResultClassListDlg_DelRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_Edit_Content {
            get {
                return ResourceManager.GetString("ResultClassListDlg_Edit_Content", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_EditRCTT {
            get {
                return ResourceManager.GetString("ResultClassListDlg_EditRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_item {
            get {
                return ResourceManager.GetString("ResultClassListDlg_item", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_NewRCTT {
            get {
                return ResourceManager.GetString("ResultClassListDlg_NewRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_NewResultClass_Content {
            get {
                return ResourceManager.GetString("ResultClassListDlg_NewResultClass_Content", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_posRCTT {
            get {
                return ResourceManager.GetString("ResultClassListDlg_posRCTT", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_Remove_Content {
            get {
                return ResourceManager.GetString("ResultClassListDlg_Remove_Content", resourceCulture);
            }
        }
        
        public static string ResultClassListDlg_SelectPossibleBtn_Content {
            get {
                return ResourceManager.GetString("ResultClassListDlg_SelectPossibleBtn_Content", resourceCulture);
            }
        }
        
        public static string ResultClassWindow_Cancel {
            get {
                return ResourceManager.GetString("ResultClassWindow_Cancel", resourceCulture);
            }
        }
        
        public static string ResultClassWindow_OK {
            get {
                return ResourceManager.GetString("ResultClassWindow_OK", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_resultsGroupRibbon_Header {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_resultsGroupRibbon_Header", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt1 {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt1", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt1t {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt1t", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt1TT {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt1TT", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt2 {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt2", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt2t {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt2t", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt2TT {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt2TT", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt3 {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt3", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt3t {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt3t", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBox_txt3TT {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBox_txt3TT", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_resultsGroupRibbon_Header {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_resultsGroupRibbon_Header", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt1 {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt1", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt1t {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt1t", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt1TT {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt1TT", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt2 {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt2", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt2t {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt2t", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt2TT {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt2TT", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt3 {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt3", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt3t {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt3t", resourceCulture);
            }
        }
        
        public static string ResultExtremeGroupBoxFluent_txt3TT {
            get {
                return ResourceManager.GetString("ResultExtremeGroupBoxFluent_txt3TT", resourceCulture);
            }
        }
        
        public static string ResultGroup_ConstrStage {
            get {
                return ResourceManager.GetString("ResultGroup_ConstrStage", resourceCulture);
            }
        }
        
        public static string ResultGroup_ConstrStageTT {
            get {
                return ResourceManager.GetString("ResultGroup_ConstrStageTT", resourceCulture);
            }
        }
        
        public static string ResultGroup_EditUls {
            get {
                return ResourceManager.GetString("ResultGroup_EditUls", resourceCulture);
            }
        }
        
        public static string ResultGroup_EditUlsKT {
            get {
                return ResourceManager.GetString("ResultGroup_EditUlsKT", resourceCulture);
            }
        }
        
        public static string ResultGroup_EditUlsTT {
            get {
                return ResourceManager.GetString("ResultGroup_EditUlsTT", resourceCulture);
            }
        }
        
        public static string ResultGroup_Extreme {
            get {
                return ResourceManager.GetString("ResultGroup_Extreme", resourceCulture);
            }
        }
        
        public static string ResultGroup_ExtremeTT {
            get {
                return ResourceManager.GetString("ResultGroup_ExtremeTT", resourceCulture);
            }
        }
        
        public static string ResultGroup_globalExtreme {
            get {
                return ResourceManager.GetString("ResultGroup_globalExtreme", resourceCulture);
            }
        }
        
        public static string ResultGroup_memberExtreme {
            get {
                return ResourceManager.GetString("ResultGroup_memberExtreme", resourceCulture);
            }
        }
        
        public static string ResultGroup_NewExpl {
            get {
                return ResourceManager.GetString("ResultGroup_NewExpl", resourceCulture);
            }
        }
        
        public static string ResultGroup_NewKT {
            get {
                return ResourceManager.GetString("ResultGroup_NewKT", resourceCulture);
            }
        }
        
        public static string ResultGroup_NewResultClass {
            get {
                return ResourceManager.GetString("ResultGroup_NewResultClass", resourceCulture);
            }
        }
        
        public static string ResultGroup_NewTT {
            get {
                return ResourceManager.GetString("ResultGroup_NewTT", resourceCulture);
            }
        }
        
        public static string ResultGroup_noExtreme {
            get {
                return ResourceManager.GetString("ResultGroup_noExtreme", resourceCulture);
            }
        }
        
        public static string ResultGroup_ReorderCombi {
            get {
                return ResourceManager.GetString("ResultGroup_ReorderCombi", resourceCulture);
            }
        }
        
        public static string ResultGroup_ReorderCombiKT {
            get {
                return ResourceManager.GetString("ResultGroup_ReorderCombiKT", resourceCulture);
            }
        }
        
        public static string ResultGroup_ReorderCombiTitle {
            get {
                return ResourceManager.GetString("ResultGroup_ReorderCombiTitle", resourceCulture);
            }
        }
        
        public static string ResultGroup_ReorderCombiToolTip {
            get {
                return ResourceManager.GetString("ResultGroup_ReorderCombiToolTip", resourceCulture);
            }
        }
        
        public static string ResultGroup_ResultClass {
            get {
                return ResourceManager.GetString("ResultGroup_ResultClass", resourceCulture);
            }
        }
        
        public static string ResultGroup_ResultClassExpl {
            get {
                return ResourceManager.GetString("ResultGroup_ResultClassExpl", resourceCulture);
            }
        }
        
        public static string ResultGroup_ResultClassTT {
            get {
                return ResourceManager.GetString("ResultGroup_ResultClassTT", resourceCulture);
            }
        }
        
        public static string ResultGroup_ResultGroup_Header {
            get {
                return ResourceManager.GetString("ResultGroup_ResultGroup_Header", resourceCulture);
            }
        }
        
        public static string ResultGroup_sectionExtreme {
            get {
                return ResourceManager.GetString("ResultGroup_sectionExtreme", resourceCulture);
            }
        }
        
        public static string ResultInSectionSummary_Check1_Header {
            get {
                return ResourceManager.GetString("ResultInSectionSummary_Check1_Header", resourceCulture);
            }
        }
        
        public static string ResultInSectionSummary_ExtremeStatus_Text {
            get {
                return ResourceManager.GetString("ResultInSectionSummary_ExtremeStatus_Text", resourceCulture);
            }
        }
        
        public static string ResultInSectionSummary_SectionStatus_Text {
            get {
                return ResourceManager.GetString("ResultInSectionSummary_SectionStatus_Text", resourceCulture);
            }
        }
        
        public static string ResultInSectionSummary_Status_Header {
            get {
                return ResourceManager.GetString("ResultInSectionSummary_Status_Header", resourceCulture);
            }
        }
        
        public static string ResultInSectionSummary_Value_Header {
            get {
                return ResourceManager.GetString("ResultInSectionSummary_Value_Header", resourceCulture);
            }
        }
        
        public static string ResultLabelControl_drawMesh {
            get {
                return ResourceManager.GetString("ResultLabelControl_drawMesh", resourceCulture);
            }
        }
        
        public static string ResultLabelControl_drawMeshTT {
            get {
                return ResourceManager.GetString("ResultLabelControl_drawMeshTT", resourceCulture);
            }
        }
        
        public static string ResultLabelControl_exceededScale {
            get {
                return ResourceManager.GetString("ResultLabelControl_exceededScale", resourceCulture);
            }
        }
        
        public static string ResultLabelControl_exceededScaleTT {
            get {
                return ResourceManager.GetString("ResultLabelControl_exceededScaleTT", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_All_Description {
            get {
                return ResourceManager.GetString("ResultPresentationView_All_Description", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_displayLegend_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_displayLegend_Text", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_Extremes_Description {
            get {
                return ResourceManager.GetString("ResultPresentationView_Extremes_Description", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_IntForceOrientation_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_IntForceOrientation_Text", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_NoDepiction_Description {
            get {
                return ResourceManager.GetString("ResultPresentationView_NoDepiction_Description", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_textOrientation_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_textOrientation_Text", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ResultPresentationView_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_txtHeightAbs_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_txtHeightAbs_Text", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_txtHeightAxis_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_txtHeightAxis_Text", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_txtHeightValue_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_txtHeightValue_Text", resourceCulture);
            }
        }
        
        public static string ResultPresentationView_valueDepictions_Text {
            get {
                return ResourceManager.GetString("ResultPresentationView_valueDepictions_Text", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_desData {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_desData", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_evaluation {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_evaluation", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_extr1 {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_extr1", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_extr2 {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_extr2", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_extr3 {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_extr3", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_extr4 {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_extr4", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_extr5 {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_extr5", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_iforces {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_iforces", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string ResultRibbonGroup_Sigma1TTD {
            get {
                return ResourceManager.GetString("ResultRibbonGroup_Sigma1TTD", resourceCulture);
            }
        }
    }
}
