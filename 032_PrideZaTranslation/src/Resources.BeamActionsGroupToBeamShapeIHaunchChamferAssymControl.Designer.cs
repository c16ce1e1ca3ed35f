namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string BeamActionsGroup_NewTitle {
            get {
                return ResourceManager.GetString("BeamActionsGroup_NewTitle", resourceCulture);
            }
        }
        
        public static string BeamActionsGroup_NewToolTip {
            get {
                return ResourceManager.GetString("BeamActionsGroup_NewToolTip", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_BeamConstrStages_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_BeamConstrStages_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_beamStageLocalTime {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_beamStageLocalTime", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_beamStageLocalTimeTT {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_beamStageLocalTimeTT", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_check {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_check", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_checkToolTip {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_checkToolTip", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_combinations {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_combinations", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_combinationsToolTip {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_combinationsToolTip", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_combinationsToolTip2 {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_combinationsToolTip2", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_itemdescription_Description {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_itemdescription_Description", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_itemname_Description {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_itemname_Description", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_selectCombinations {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_selectCombinations", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_stageDescription {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_stageDescription", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_stageDescriptionToolTip {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_stageDescriptionToolTip", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_stageName {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_stageName", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_stageNameToolTip {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_stageNameToolTip", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_stageTimeToolTip {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_stageTimeToolTip", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_time {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_time", resourceCulture);
            }
        }
        
        public static string BeamConstrStagesPresenter_timeToolTip {
            get {
                return ResourceManager.GetString("BeamConstrStagesPresenter_timeToolTip", resourceCulture);
            }
        }
        
        public static string BeamCutOffs {
            get {
                return ResourceManager.GetString("BeamCutOffs", resourceCulture);
            }
        }
        
        public static string BeamDataControl_Beams_Text {
            get {
                return ResourceManager.GetString("BeamDataControl_Beams_Text", resourceCulture);
            }
        }
        
        public static string BeamDataControl_CSS {
            get {
                return ResourceManager.GetString("BeamDataControl_CSS", resourceCulture);
            }
        }
        
        public static string BeamDataControl_HingeAtBegin {
            get {
                return ResourceManager.GetString("BeamDataControl_HingeAtBegin", resourceCulture);
            }
        }
        
        public static string BeamDataControl_HingeAtEnd {
            get {
                return ResourceManager.GetString("BeamDataControl_HingeAtEnd", resourceCulture);
            }
        }
        
        public static string BeamDataControl_Id {
            get {
                return ResourceManager.GetString("BeamDataControl_Id", resourceCulture);
            }
        }
        
        public static string BeamDataControl_NodeBegin {
            get {
                return ResourceManager.GetString("BeamDataControl_NodeBegin", resourceCulture);
            }
        }
        
        public static string BeamDataControl_NodeEnd {
            get {
                return ResourceManager.GetString("BeamDataControl_NodeEnd", resourceCulture);
            }
        }
        
        public static string BeamDataEc2Control_EffectiveLength_ToolTip {
            get {
                return ResourceManager.GetString("BeamDataEc2Control_EffectiveLength_ToolTip", resourceCulture);
            }
        }
        
        public static string BeamDataSIAControl_EffectiveLength_ToolTip {
            get {
                return ResourceManager.GetString("BeamDataSIAControl_EffectiveLength_ToolTip", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_AsdToolTip {
            get {
                return ResourceManager.GetString("BeamDesignGrid_AsdToolTip", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_AspToolTip {
            get {
                return ResourceManager.GetString("BeamDesignGrid_AspToolTip", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_DesignSummary {
            get {
                return ResourceManager.GetString("BeamDesignGrid_DesignSummary", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_LowerLayer {
            get {
                return ResourceManager.GetString("BeamDesignGrid_LowerLayer", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_Ratio {
            get {
                return ResourceManager.GetString("BeamDesignGrid_Ratio", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_RatioAsToolTip {
            get {
                return ResourceManager.GetString("BeamDesignGrid_RatioAsToolTip", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_recalc {
            get {
                return ResourceManager.GetString("BeamDesignGrid_recalc", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_recalcTT {
            get {
                return ResourceManager.GetString("BeamDesignGrid_recalcTT", resourceCulture);
            }
        }
        
        public static string BeamDesignGrid_UpperLayer {
            get {
                return ResourceManager.GetString("BeamDesignGrid_UpperLayer", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_add {
            get {
                return ResourceManager.GetString("BeamEditGroup_add", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_addhead {
            get {
                return ResourceManager.GetString("BeamEditGroup_addhead", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_addTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_addTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_applyTempFromFileBtn {
            get {
                return ResourceManager.GetString("BeamEditGroup_applyTempFromFileBtn", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_applyTempFromFileBtnTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_applyTempFromFileBtnTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_applyTemplateBtn {
            get {
                return ResourceManager.GetString("BeamEditGroup_applyTemplateBtn", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_applyTemplateBtnTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_applyTemplateBtnTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_del {
            get {
                return ResourceManager.GetString("BeamEditGroup_del", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_dela {
            get {
                return ResourceManager.GetString("BeamEditGroup_dela", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_delahead {
            get {
                return ResourceManager.GetString("BeamEditGroup_delahead", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_delaTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_delaTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_delhead {
            get {
                return ResourceManager.GetString("BeamEditGroup_delhead", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_delTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_delTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_saveAsTemplateBtn {
            get {
                return ResourceManager.GetString("BeamEditGroup_saveAsTemplateBtn", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_saveAsTemplateBtnTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_saveAsTemplateBtnTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_templatebtn {
            get {
                return ResourceManager.GetString("BeamEditGroup_templatebtn", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_templateExportBtn {
            get {
                return ResourceManager.GetString("BeamEditGroup_templateExportBtn", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_templateExportBtnTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_templateExportBtnTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_templateMngBtn {
            get {
                return ResourceManager.GetString("BeamEditGroup_templateMngBtn", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_templateMngBtnTT {
            get {
                return ResourceManager.GetString("BeamEditGroup_templateMngBtnTT", resourceCulture);
            }
        }
        
        public static string BeamEditGroup_title_Header {
            get {
                return ResourceManager.GetString("BeamEditGroup_title_Header", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_beamHistory {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_beamHistory", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_beamHistoryDes {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_beamHistoryDes", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_beamHistoryTT {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_beamHistoryTT", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_labelName {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_labelName", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_labelNameDes {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_labelNameDes", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_labelNameTT {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_labelNameTT", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_labelTime {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_labelTime", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_labelTimeDes {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_labelTimeDes", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_labelTimeTT {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_labelTimeTT", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_logarithm {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_logarithm", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_logarithmDes {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_logarithmDes", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_logarithmTT {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_logarithmTT", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_model {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_model", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_modelDes {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_modelDes", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_modelTT {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_modelTT", resourceCulture);
            }
        }
        
        public static string BeamHistoryGroupBox_view_Header {
            get {
                return ResourceManager.GetString("BeamHistoryGroupBox_view_Header", resourceCulture);
            }
        }
        
        public static string BeamInternalForcesTab_InternalForces {
            get {
                return ResourceManager.GetString("BeamInternalForcesTab_InternalForces", resourceCulture);
            }
        }
        
        public static string BeamListDocumentView_Header0_Text {
            get {
                return ResourceManager.GetString("BeamListDocumentView_Header0_Text", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_BeamLoadCaseContextGroup_Header {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_BeamLoadCaseContextGroup_Header", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_LoadCase {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_LoadCase", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_LoadCaseKT {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_LoadCaseKT", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_LoadCaseTT {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_LoadCaseTT", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_Part {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_Part", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_PartKT {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_PartKT", resourceCulture);
            }
        }
        
        public static string BeamLoadCaseContextGroup_PartTT {
            get {
                return ResourceManager.GetString("BeamLoadCaseContextGroup_PartTT", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hConstrStages {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hConstrStages", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hg3 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hg3", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hg4 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hg4", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hg5 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hg5", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hgeo {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hgeo", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl1 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl1", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl10 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl10", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl3 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl3", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl4 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl4", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl5 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl5", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl6 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl6", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl7 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl7", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl8 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl8", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hl9 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hl9", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hloa {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hloa", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hLocalAxis {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hLocalAxis", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hprj {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hprj", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hprj1 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hprj1", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hprj2 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hprj2", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hprj3 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hprj3", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hr2 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hr2", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hr3 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hr3", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hr4 {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hr4", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_hRes {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_hRes", resourceCulture);
            }
        }
        
        public static string BeamModelerNavigator_userDefinedForces {
            get {
                return ResourceManager.GetString("BeamModelerNavigator_userDefinedForces", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_head {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_head", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_items {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_items", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_listNonc {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_listNonc", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_node {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_node", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_nonConf {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_nonConf", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_onePlane {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_onePlane", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_supports {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_supports", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_twoPlane {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_twoPlane", resourceCulture);
            }
        }
        
        public static string BeamPageBIMWizard_typePlane {
            get {
                return ResourceManager.GetString("BeamPageBIMWizard_typePlane", resourceCulture);
            }
        }
        
        public static string BeamPresentationView_brush_Text {
            get {
                return ResourceManager.GetString("BeamPresentationView_brush_Text", resourceCulture);
            }
        }
        
        public static string BeamPresentationView_penCentreLine_Text {
            get {
                return ResourceManager.GetString("BeamPresentationView_penCentreLine_Text", resourceCulture);
            }
        }
        
        public static string BeamPresentationView_penEdge_Text {
            get {
                return ResourceManager.GetString("BeamPresentationView_penEdge_Text", resourceCulture);
            }
        }
        
        public static string BeamPresentationView_penOutline_Text {
            get {
                return ResourceManager.GetString("BeamPresentationView_penOutline_Text", resourceCulture);
            }
        }
        
        public static string BeamPresentationView_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamPresentationView_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_bc {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_bc", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_bw {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_bw2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_bw2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_bw3 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_bw3", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_c {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_c", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_c2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_c2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_h {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_h2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_h2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_hf {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_hf", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_hf2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_hf2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_htf {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_htf", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_htf2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_htf2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_PropertyName_o {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_PropertyName_o", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_bc {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_bc", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_bw {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_bw2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_bw2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_bw3 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_bw3", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_c {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_c", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_c2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_c2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_h {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_h2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_h2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_hf {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_hf", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_hf2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_hf2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_htf {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_htf", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_htf2 {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_htf2", resourceCulture);
            }
        }
        
        public static string BeamShapeBox1Control_TooltipName_o {
            get {
                return ResourceManager.GetString("BeamShapeBox1Control_TooltipName_o", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_bc {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_bc", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_bw {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_bw2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_bw2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_bw3 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_bw3", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_c {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_c", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_c2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_c2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_h {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_h2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_h2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_hf {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_hf", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_hf2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_hf2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_htf {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_htf", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_PropertyName_o {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_PropertyName_o", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_bc {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_bc", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_bw {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_bw2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_bw2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_bw3 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_bw3", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_c {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_c", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_c2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_c2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_h {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_h2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_h2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_hf {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_hf", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_hf2 {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_hf2", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_htf {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_htf", resourceCulture);
            }
        }
        
        public static string BeamShapeBoxControl_TooltipName_o {
            get {
                return ResourceManager.GetString("BeamShapeBoxControl_TooltipName_o", resourceCulture);
            }
        }
        
        public static string BeamShapeIHaunchChamferAssymControl_PropertyName_bbf {
            get {
                return ResourceManager.GetString("BeamShapeIHaunchChamferAssymControl_PropertyName_bbf", resourceCulture);
            }
        }
    }
}
