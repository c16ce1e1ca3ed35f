namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportGroup_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportGroup_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportToIFC_ScreenTip_Description {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportToIFC_ScreenTip_Description", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportToIFC_ScreenTip_Title {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportToIFC_ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportToIFC_Text {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportToIFC_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ReportSwitchGroup_choGroup_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ReportSwitchGroup_choGroup_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ReportTypeGroup_rtGroup_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ReportTypeGroup_rtGroup_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportSwitchGroup_bAll {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportSwitchGroup_bAll", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportSwitchGroup_bAllTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportSwitchGroup_bAllTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportSwitchGroup_bSellected {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportSwitchGroup_bSellected", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportSwitchGroup_bSellectedTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportSwitchGroup_bSellectedTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportSwitchGroup_bSingle {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportSwitchGroup_bSingle", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportSwitchGroup_bSingleTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportSwitchGroup_bSingleTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportTypeGroup_bBrief {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportTypeGroup_bBrief", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportTypeGroup_bBriefTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportTypeGroup_bBriefTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportTypeGroup_bDetailed {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportTypeGroup_bDetailed", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View_ReportTypeGroup_bDetailedTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View_ReportTypeGroup_bDetailedTT", resourceCulture);
            }
        }
        
        public static string Connections {
            get {
                return ResourceManager.GetString("Connections", resourceCulture);
            }
        }
        
        public static string ConnectionsLabelTT {
            get {
                return ResourceManager.GetString("ConnectionsLabelTT", resourceCulture);
            }
        }
        
        public static string ConnInProject_date {
            get {
                return ResourceManager.GetString("ConnInProject_date", resourceCulture);
            }
        }
        
        public static string ConnInProject_name {
            get {
                return ResourceManager.GetString("ConnInProject_name", resourceCulture);
            }
        }
        
        public static string ConnInProject_nameTT {
            get {
                return ResourceManager.GetString("ConnInProject_nameTT", resourceCulture);
            }
        }
        
        public static string ConSetupDialog_expl {
            get {
                return ResourceManager.GetString("ConSetupDialog_expl", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_ConstrStagesActionGroup_Header {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_ConstrStagesActionGroup_Header", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_Delete {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_Delete", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_DeleteKT {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_DeleteKT", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_DeleteTitle {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_DeleteTitle", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_DeleteToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_DeleteToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_NewConstrStage {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_NewConstrStage", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_NewKT {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_NewKT", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_NewTitle {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_NewTitle", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_NewToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_NewToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_ReorderCombi {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_ReorderCombi", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_ReorderCombiKT {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_ReorderCombiKT", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_ReorderCombiTitle {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_ReorderCombiTitle", resourceCulture);
            }
        }
        
        public static string ConstrStagesActionGroup_ReorderCombiToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesActionGroup_ReorderCombiToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_combinations {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_combinations", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_combinationsTitle {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_combinationsTitle", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_combinationsToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_combinationsToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_ConstrStages_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_ConstrStages_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_itemdescription_Description {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_itemdescription_Description", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_itemname_Description {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_itemname_Description", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_loadCases {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_loadCases", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_loadCasesTitle {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_loadCasesTitle", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_loadCasesToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_loadCasesToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_stageDescription {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_stageDescription", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_stageDescriptionToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_stageDescriptionToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_stageName {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_stageName", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_stageNameToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_stageNameToolTip", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_time {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_time", resourceCulture);
            }
        }
        
        public static string ConstrStagesPresenter_timeToolTip {
            get {
                return ResourceManager.GetString("ConstrStagesPresenter_timeToolTip", resourceCulture);
            }
        }
        
        public static string ConstructionStageControl_postTT {
            get {
                return ResourceManager.GetString("ConstructionStageControl_postTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageControl_preTT {
            get {
                return ResourceManager.GetString("ConstructionStageControl_preTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_beamHistory {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_beamHistory", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_beamHistoryDes {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_beamHistoryDes", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_beamHistoryTT {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_beamHistoryTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_labelName {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_labelName", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_labelNameDes {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_labelNameDes", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_labelNameTT {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_labelNameTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_labelTime {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_labelTime", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_labelTimeDes {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_labelTimeDes", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_labelTimeTT {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_labelTimeTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_logarithm {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_logarithm", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_logarithmDes {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_logarithmDes", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_logarithmTT {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_logarithmTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_model {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_model", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_modelDes {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_modelDes", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_modelTT {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_modelTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_stage {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_stage", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_stageDes {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_stageDes", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_stageTT {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_stageTT", resourceCulture);
            }
        }
        
        public static string ConstructionStageGroup_view_Header {
            get {
                return ResourceManager.GetString("ConstructionStageGroup_view_Header", resourceCulture);
            }
        }
        
        public static string ConstructionStagePage_head {
            get {
                return ResourceManager.GetString("ConstructionStagePage_head", resourceCulture);
            }
        }
        
        public static string ConstructionStagePage_serviceStage {
            get {
                return ResourceManager.GetString("ConstructionStagePage_serviceStage", resourceCulture);
            }
        }
        
        public static string ConstructionStagePage_spans {
            get {
                return ResourceManager.GetString("ConstructionStagePage_spans", resourceCulture);
            }
        }
        
        public static string ConstructionStagePage_time {
            get {
                return ResourceManager.GetString("ConstructionStagePage_time", resourceCulture);
            }
        }
        
        public static string ConstructionStagePrefabPage_head {
            get {
                return ResourceManager.GetString("ConstructionStagePrefabPage_head", resourceCulture);
            }
        }
        
        public static string ConstructionStagePrefabPage_serviceStage {
            get {
                return ResourceManager.GetString("ConstructionStagePrefabPage_serviceStage", resourceCulture);
            }
        }
        
        public static string ConstructionStagePrefabPage_spans {
            get {
                return ResourceManager.GetString("ConstructionStagePrefabPage_spans", resourceCulture);
            }
        }
        
        public static string ConstructionStagePrefabPage_time {
            get {
                return ResourceManager.GetString("ConstructionStagePrefabPage_time", resourceCulture);
            }
        }
        
        public static string ConstructionStagesSettingsView_header {
            get {
                return ResourceManager.GetString("ConstructionStagesSettingsView_header", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_check {
            get {
                return ResourceManager.GetString("ConstructionStagesView_check", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_checkTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_checkTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_dataGridTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_dataGridTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_description {
            get {
                return ResourceManager.GetString("ConstructionStagesView_description", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_descriptionTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_descriptionTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_generateCombi {
            get {
                return ResourceManager.GetString("ConstructionStagesView_generateCombi", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_generateCombiTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_generateCombiTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_indexTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_indexTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_lchead {
            get {
                return ResourceManager.GetString("ConstructionStagesView_lchead", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_name {
            get {
                return ResourceManager.GetString("ConstructionStagesView_name", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_nameTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_nameTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_note {
            get {
                return ResourceManager.GetString("ConstructionStagesView_note", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_reorderCombi {
            get {
                return ResourceManager.GetString("ConstructionStagesView_reorderCombi", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_reorderCombiTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_reorderCombiTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_statusTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_statusTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_time {
            get {
                return ResourceManager.GetString("ConstructionStagesView_time", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_timeTT {
            get {
                return ResourceManager.GetString("ConstructionStagesView_timeTT", resourceCulture);
            }
        }
        
        public static string ConstructionStagesView_warning {
            get {
                return ResourceManager.GetString("ConstructionStagesView_warning", resourceCulture);
            }
        }
        
        public static string ContainerBoundComboBox_EditButton_ToolTip {
            get {
                return ResourceManager.GetString("ContainerBoundComboBox_EditButton_ToolTip", resourceCulture);
            }
        }
        
        public static string ContainerBoundComboBox_MprlChangeItemButton_ToolTip {
            get {
                return ResourceManager.GetString("ContainerBoundComboBox_MprlChangeItemButton_ToolTip", resourceCulture);
            }
        }
        
        public static string ContainerGroup_containerHeader_Header {
            get {
                return ResourceManager.GetString("ContainerGroup_containerHeader_Header", resourceCulture);
            }
        }
        
        public static string ContainerGroup_impCSV {
            get {
                return ResourceManager.GetString("ContainerGroup_impCSV", resourceCulture);
            }
        }
        
        public static string ContainerGroup_impCSVTT {
            get {
                return ResourceManager.GetString("ContainerGroup_impCSVTT", resourceCulture);
            }
        }
        
        public static string ContextMenuView {
            get {
                return ResourceManager.GetString("ContextMenuView", resourceCulture);
            }
        }
        
        public static string ContinuousBeamPage_head {
            get {
                return ResourceManager.GetString("ContinuousBeamPage_head", resourceCulture);
            }
        }
        
        public static string ContinuousBeamPage_spans {
            get {
                return ResourceManager.GetString("ContinuousBeamPage_spans", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_finalModel {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_finalModel", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_finalModelTT {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_finalModelTT", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_head {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_head", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_leftCantilever {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_leftCantilever", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_rightCantilever {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_rightCantilever", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_spans {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_spans", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_spansTT {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_spansTT", resourceCulture);
            }
        }
        
        public static string ContinuousPrefabBeamPage_typeSequence {
            get {
                return ResourceManager.GetString("ContinuousPrefabBeamPage_typeSequence", resourceCulture);
            }
        }
        
        public static string Controls__SetupReportDialog_Cancel_Button_Content {
            get {
                return ResourceManager.GetString("Controls__SetupReportDialog_Cancel_Button_Content", resourceCulture);
            }
        }
        
        public static string Controls__SetupReportDialog_ExReactionsPicture_Text {
            get {
                return ResourceManager.GetString("Controls__SetupReportDialog_ExReactionsPicture_Text", resourceCulture);
            }
        }
        
        public static string Controls_SetupReportDialog_concreteDesign {
            get {
                return ResourceManager.GetString("Controls_SetupReportDialog_concreteDesign", resourceCulture);
            }
        }
        
        public static string ControlScene2D_za {
            get {
                return ResourceManager.GetString("ControlScene2D_za", resourceCulture);
            }
        }
        
        public static string ConversinToolTip {
            get {
                return ResourceManager.GetString("ConversinToolTip", resourceCulture);
            }
        }
        
        public static string Conversion {
            get {
                return ResourceManager.GetString("Conversion", resourceCulture);
            }
        }
        
        public static string Conversion_Table {
            get {
                return ResourceManager.GetString("Conversion_Table", resourceCulture);
            }
        }
        
        public static string ConversionTableControl_change_string {
            get {
                return ResourceManager.GetString("ConversionTableControl_change_string", resourceCulture);
            }
        }
        
        public static string ConversionTableControl_delete_string {
            get {
                return ResourceManager.GetString("ConversionTableControl_delete_string", resourceCulture);
            }
        }
        
        public static string ConvertingModelFromXML {
            get {
                return ResourceManager.GetString("ConvertingModelFromXML", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_GCS {
            get {
                return ResourceManager.GetString("CoordSystemGroup_GCS", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_GCSKT {
            get {
                return ResourceManager.GetString("CoordSystemGroup_GCSKT", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_GCSTT {
            get {
                return ResourceManager.GetString("CoordSystemGroup_GCSTT", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_LCS {
            get {
                return ResourceManager.GetString("CoordSystemGroup_LCS", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_LCSKT {
            get {
                return ResourceManager.GetString("CoordSystemGroup_LCSKT", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_LCSTT {
            get {
                return ResourceManager.GetString("CoordSystemGroup_LCSTT", resourceCulture);
            }
        }
        
        public static string CoordSystemGroup_system_Header {
            get {
                return ResourceManager.GetString("CoordSystemGroup_system_Header", resourceCulture);
            }
        }
        
        public static string CopyEnumValues {
            get {
                return ResourceManager.GetString("CopyEnumValues", resourceCulture);
            }
        }
        
        public static string Cost {
            get {
                return ResourceManager.GetString("Cost", resourceCulture);
            }
        }
        
        public static string CoversEditGroup_title_Header {
            get {
                return ResourceManager.GetString("CoversEditGroup_title_Header", resourceCulture);
            }
        }
        
        public static string CoversView_allEdges {
            get {
                return ResourceManager.GetString("CoversView_allEdges", resourceCulture);
            }
        }
        
        public static string CoversView_allEdgesTT {
            get {
                return ResourceManager.GetString("CoversView_allEdgesTT", resourceCulture);
            }
        }
        
        public static string CoversView_cover {
            get {
                return ResourceManager.GetString("CoversView_cover", resourceCulture);
            }
        }
        
        public static string CoversView_coverTT {
            get {
                return ResourceManager.GetString("CoversView_coverTT", resourceCulture);
            }
        }
        
        public static string CoversView_header {
            get {
                return ResourceManager.GetString("CoversView_header", resourceCulture);
            }
        }
        
        public static string CoversView_type {
            get {
                return ResourceManager.GetString("CoversView_type", resourceCulture);
            }
        }
        
        public static string CoversView_typeTT {
            get {
                return ResourceManager.GetString("CoversView_typeTT", resourceCulture);
            }
        }
        
        public static string Crack_width {
            get {
                return ResourceManager.GetString("Crack_width", resourceCulture);
            }
        }
        
        public static string CrackWidthGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("CrackWidthGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string CreateConErr {
            get {
                return ResourceManager.GetString("CreateConErr", resourceCulture);
            }
        }
        
        public static string CreateDetailErr {
            get {
                return ResourceManager.GetString("CreateDetailErr", resourceCulture);
            }
        }
        
        public static string CreateFolderFailed {
            get {
                return ResourceManager.GetString("CreateFolderFailed", resourceCulture);
            }
        }
        
        public static string CreateSubstrErr {
            get {
                return ResourceManager.GetString("CreateSubstrErr", resourceCulture);
            }
        }
        
        public static string CreatingConnection {
            get {
                return ResourceManager.GetString("CreatingConnection", resourceCulture);
            }
        }
        
        public static string CreepCoefficientACI {
            get {
                return ResourceManager.GetString("CreepCoefficientACI", resourceCulture);
            }
        }
        
        public static string CreepCoefficientACITT {
            get {
                return ResourceManager.GetString("CreepCoefficientACITT", resourceCulture);
            }
        }
        
        public static string CriticalErrorMessageBoxTitle {
            get {
                return ResourceManager.GetString("CriticalErrorMessageBoxTitle", resourceCulture);
            }
        }
        
        public static string CrossSection2UcControl_2UcCrossSection_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CrossSection2UcControl_2UcCrossSection_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CrossSection2UControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSection2UControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSection2UControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSection2UControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSection2UControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSection2UControlEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSection2UControlEditNew_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSection2UControlEditNew_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2IControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2IControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2IControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2IControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2IControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2IControlEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2U2PIControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2U2PIControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2U2PIControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2U2PIControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2U2PIControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2U2PIControlEditNew_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2U2PIControlEditNew_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2U2PIControlEditNew_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBox2U2PIControlEditNew_Prop3_Text {
            get {
                return ResourceManager.GetString("CrossSectionBox2U2PIControlEditNew_Prop3_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControl_BoxFl_crossSection_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControl_BoxFl_crossSection_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControl_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControl_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop1_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop2_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop2_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop3_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop3_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop4_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop4_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop5_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop5_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop6_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop6_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxFlControlEdit_Prop7_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxFlControlEdit_Prop7_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_cssName_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_cssName_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop0_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop0_Text", resourceCulture);
            }
        }
        
        public static string CrossSectionBoxWebControlEditNew_Prop1_Text {
            get {
                return ResourceManager.GetString("CrossSectionBoxWebControlEditNew_Prop1_Text", resourceCulture);
            }
        }
    }
}
