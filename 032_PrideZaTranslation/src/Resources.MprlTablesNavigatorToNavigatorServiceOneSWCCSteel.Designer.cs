namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string MprlTablesNavigator_CustomItemsFilterTT {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_CustomItemsFilterTT", resourceCulture);
            }
        }
        
        public static string MprlTablesNavigator_FavoritesFilter {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_FavoritesFilter", resourceCulture);
            }
        }
        
        public static string MprlTablesNavigator_FavoritesFilterTT {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_FavoritesFilterTT", resourceCulture);
            }
        }
        
        public static string MprlTablesNavigator_FavoriteTT {
            get {
                return ResourceManager.GetString("MprlTablesNavigator_FavoriteTT", resourceCulture);
            }
        }
        
        public static string MprlTablesNavigatorDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("MprlTablesNavigatorDialog_CancelButton_Content", resourceCulture);
            }
        }

        public static string MprlTablesNavigatorDialog_database_navigator_Header {
            get {
                return ResourceManager.GetString("MprlTablesNavigatorDialog_database_navigator_Header", resourceCulture);
            }
        }

        public static string MprlTablesNavigatorDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("MprlTablesNavigatorDialog_OKButton_Content", resourceCulture);
            }
        }

        public static string MprlUserTablesLoadErrorMessage {
            get {
                return ResourceManager.GetString("MprlUserTablesLoadErrorMessage", resourceCulture);
            }
        }
        
        public static string MprlUserTablesLoadErrorTitle {
            get {
                return ResourceManager.GetString("MprlUserTablesLoadErrorTitle", resourceCulture);
            }
        }
        
        public static string MsgCloseApplicationFmt {
            get {
                return ResourceManager.GetString("MsgCloseApplicationFmt", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_AllowanceFactor {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_AllowanceFactor", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_AnchorageSetBegin {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_AnchorageSetBegin", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_AnchorageSetBeginTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_AnchorageSetBeginTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_AnchorageSetEnd {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_AnchorageSetEnd", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_AnchorageSetEndTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_AnchorageSetEndTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_Begin {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_Begin", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_BothBegin {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_BothBegin", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_BothEnd {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_BothEnd", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_DuctDiam {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DuctDiam", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_DuctDiamTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DuctDiamTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_DuctMat {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DuctMat", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_DuctMatTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DuctMatTT", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_DurationKeepingStress {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DurationKeepingStress", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_DurationKeepingStressTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DurationKeepingStressTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_DurationShorttermRelaxation {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_DurationShorttermRelaxation", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_End {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_End", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_FrictionCoefficient {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_FrictionCoefficient", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_FrictionCoefficientTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_FrictionCoefficientTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_Indication {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_Indication", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_IndicationTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_IndicationTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_InitialStressBegin {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_InitialStressBegin", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_InitialStressBeginTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_InitialStressBeginTT", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_InitialStressEnd {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_InitialStressEnd", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_InitialStressEndTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_InitialStressEndTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_LimitTendonStress {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_LimitTendonStress", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_LoadCasePrestressing {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_LoadCasePrestressing", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_MatEdit {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_MatEdit", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_Material {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_Material", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_MaterialTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_MaterialTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_MatFromMPRL {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_MatFromMPRL", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_MatToMPRL {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_MatToMPRL", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_metal {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_metal", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_Names {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_Names", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_NamesTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_NamesTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_NumberGroup {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_NumberGroup", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_NumberStrand {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_NumberStrand", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_NumberStrandTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_NumberStrandTT", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_plastic {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_plastic", resourceCulture);
            }
        }

        public static string MultiBondedTendonPresenter_StressCorrectingBegin {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_StressCorrectingBegin", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_StressCorrectingEnd {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_StressCorrectingEnd", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_StressingType {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_StressingType", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_StressingTypeTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_StressingTypeTT", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_Tendon_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_Tendon_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_UnintendedAngularChange {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_UnintendedAngularChange", resourceCulture);
            }
        }
        
        public static string MultiBondedTendonPresenter_UnintendedAngularChangeTT {
            get {
                return ResourceManager.GetString("MultiBondedTendonPresenter_UnintendedAngularChangeTT", resourceCulture);
            }
        }
        
        public static string MultiColumnPage_head {
            get {
                return ResourceManager.GetString("MultiColumnPage_head", resourceCulture);
            }
        }
        
        public static string MultiColumnPage_spans {
            get {
                return ResourceManager.GetString("MultiColumnPage_spans", resourceCulture);
            }
        }

        public static string MultiPretensionedTendonPresenter_FbpdTT {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_FbpdTT", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_FbptTT {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_FbptTT", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_InitialStressBegin {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_InitialStressBegin", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_InitialStressBeginTT {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_InitialStressBeginTT", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_LimitTendonStress {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_LimitTendonStress", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_LoadCasePrestressing {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_LoadCasePrestressing", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_MatEdit {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_MatEdit", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_Material {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_Material", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_MaterialTT {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_MaterialTT", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_MatFromMPRL {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_MatFromMPRL", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_MatToMPRL {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_MatToMPRL", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_Names {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_Names", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_NamesTT {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_NamesTT", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_StressingType {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_StressingType", resourceCulture);
            }
        }
        
        public static string MultiPretensionedTendonPresenter_StressingTypeTT {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_StressingTypeTT", resourceCulture);
            }
        }

        public static string MultiPretensionedTendonPresenter_Tendon_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MultiPretensionedTendonPresenter_Tendon_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string MultiSelectHeader_DissipativeItems {
            get {
                return ResourceManager.GetString("MultiSelectHeader_DissipativeItems", resourceCulture);
            }
        }
        
        public static string MultiSelectHeader_Loads {
            get {
                return ResourceManager.GetString("MultiSelectHeader_Loads", resourceCulture);
            }
        }
        
        public static string MultiSelectHeader_Members {
            get {
                return ResourceManager.GetString("MultiSelectHeader_Members", resourceCulture);
            }
        }
        
        public static string MultiSelectHeader_MultipleItems {
            get {
                return ResourceManager.GetString("MultiSelectHeader_MultipleItems", resourceCulture);
            }
        }
        
        public static string MultiSelectHeader_Operations {
            get {
                return ResourceManager.GetString("MultiSelectHeader_Operations", resourceCulture);
            }
        }
        
        public static string MultiSelectHeader_Temperatures {
            get {
                return ResourceManager.GetString("MultiSelectHeader_Temperatures", resourceCulture);
            }
        }
        
        public static string MustBePositive {
            get {
                return ResourceManager.GetString("MustBePositive", resourceCulture);
            }
        }
        
        public static string MyProtocolViewer_PrintBtn_Content {
            get {
                return ResourceManager.GetString("MyProtocolViewer_PrintBtn_Content", resourceCulture);
            }
        }

        public static string MyProtocolViewer_Protocol_Viewer_Title {
            get {
                return ResourceManager.GetString("MyProtocolViewer_Protocol_Viewer_Title", resourceCulture);
            }
        }

        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string Navigator_ActionStages_Text {
            get {
                return ResourceManager.GetString("Navigator_ActionStages_Text", resourceCulture);
            }
        }
        
        public static string Navigator_AddExtreme {
            get {
                return ResourceManager.GetString("Navigator_AddExtreme", resourceCulture);
            }
        }
        
        public static string Navigator_AddSection {
            get {
                return ResourceManager.GetString("Navigator_AddSection", resourceCulture);
            }
        }
        
        public static string Navigator_allResults_Text {
            get {
                return ResourceManager.GetString("Navigator_allResults_Text", resourceCulture);
            }
        }
        
        public static string Navigator_bom {
            get {
                return ResourceManager.GetString("Navigator_bom", resourceCulture);
            }
        }
        
        public static string Navigator_bomMemberTT {
            get {
                return ResourceManager.GetString("Navigator_bomMemberTT", resourceCulture);
            }
        }
        
        public static string Navigator_bomTT {
            get {
                return ResourceManager.GetString("Navigator_bomTT", resourceCulture);
            }
        }
        
        public static string Navigator_btnDesignMemberText_Text {
            get {
                return ResourceManager.GetString("Navigator_btnDesignMemberText_Text", resourceCulture);
            }
        }
        
        public static string Navigator_checkTT {
            get {
                return ResourceManager.GetString("Navigator_checkTT", resourceCulture);
            }
        }
        
        public static string Navigator_Current_Section_Text {
            get {
                return ResourceManager.GetString("Navigator_Current_Section_Text", resourceCulture);
            }
        }
        
        public static string Navigator_CurrentExtreme_Text {
            get {
                return ResourceManager.GetString("Navigator_CurrentExtreme_Text", resourceCulture);
            }
        }
        
        public static string Navigator_design {
            get {
                return ResourceManager.GetString("Navigator_design", resourceCulture);
            }
        }
        
        public static string Navigator_DesignMembers_Text {
            get {
                return ResourceManager.GetString("Navigator_DesignMembers_Text", resourceCulture);
            }
        }
        
        public static string Navigator_designTT {
            get {
                return ResourceManager.GetString("Navigator_designTT", resourceCulture);
            }
        }
        
        public static string Navigator_expander1_Header {
            get {
                return ResourceManager.GetString("Navigator_expander1_Header", resourceCulture);
            }
        }
        
        public static string Navigator_expander2_Header {
            get {
                return ResourceManager.GetString("Navigator_expander2_Header", resourceCulture);
            }
        }
        
        public static string Navigator_FireResistance_Text {
            get {
                return ResourceManager.GetString("Navigator_FireResistance_Text", resourceCulture);
            }
        }
        
        public static string Navigator_geom {
            get {
                return ResourceManager.GetString("Navigator_geom", resourceCulture);
            }
        }
        
        public static string Navigator_geometry {
            get {
                return ResourceManager.GetString("Navigator_geometry", resourceCulture);
            }
        }

        public static string Navigator_geomTT {
            get {
                return ResourceManager.GetString("Navigator_geomTT", resourceCulture);
            }
        }
        
        public static string Navigator_grDesign {
            get {
                return ResourceManager.GetString("Navigator_grDesign", resourceCulture);
            }
        }
        
        public static string Navigator_grDesignTT {
            get {
                return ResourceManager.GetString("Navigator_grDesignTT", resourceCulture);
            }
        }

        public static string Navigator_grGcss {
            get {
                return ResourceManager.GetString("Navigator_grGcss", resourceCulture);
            }
        }
        
        public static string Navigator_grGcssTT {
            get {
                return ResourceManager.GetString("Navigator_grGcssTT", resourceCulture);
            }
        }
        
        public static string Navigator_grGeometry {
            get {
                return ResourceManager.GetString("Navigator_grGeometry", resourceCulture);
            }
        }
        
        public static string Navigator_grGeometryTT {
            get {
                return ResourceManager.GetString("Navigator_grGeometryTT", resourceCulture);
            }
        }
        
        public static string Navigator_grMatrix {
            get {
                return ResourceManager.GetString("Navigator_grMatrix", resourceCulture);
            }
        }
        
        public static string Navigator_grMatrixTT {
            get {
                return ResourceManager.GetString("Navigator_grMatrixTT", resourceCulture);
            }
        }
        
        public static string Navigator_grModel {
            get {
                return ResourceManager.GetString("Navigator_grModel", resourceCulture);
            }
        }
        
        public static string Navigator_grModelTT {
            get {
                return ResourceManager.GetString("Navigator_grModelTT", resourceCulture);
            }
        }
        
        public static string Navigator_grProjectSummary {
            get {
                return ResourceManager.GetString("Navigator_grProjectSummary", resourceCulture);
            }
        }
        
        public static string Navigator_grProjectSummaryTT {
            get {
                return ResourceManager.GetString("Navigator_grProjectSummaryTT", resourceCulture);
            }
        }
        
        public static string Navigator_grReport {
            get {
                return ResourceManager.GetString("Navigator_grReport", resourceCulture);
            }
        }
        
        public static string Navigator_grReportTT {
            get {
                return ResourceManager.GetString("Navigator_grReportTT", resourceCulture);
            }
        }
        
        public static string Navigator_grResults {
            get {
                return ResourceManager.GetString("Navigator_grResults", resourceCulture);
            }
        }
        
        public static string Navigator_grResultsTT {
            get {
                return ResourceManager.GetString("Navigator_grResultsTT", resourceCulture);
            }
        }
        
        public static string Navigator_load {
            get {
                return ResourceManager.GetString("Navigator_load", resourceCulture);
            }
        }
        
        public static string Navigator_loads {
            get {
                return ResourceManager.GetString("Navigator_loads", resourceCulture);
            }
        }

        public static string Navigator_loadTT {
            get {
                return ResourceManager.GetString("Navigator_loadTT", resourceCulture);
            }
        }
        
        public static string Navigator_Materials_Text {
            get {
                return ResourceManager.GetString("Navigator_Materials_Text", resourceCulture);
            }
        }
        
        public static string Navigator_matrix {
            get {
                return ResourceManager.GetString("Navigator_matrix", resourceCulture);
            }
        }
        
        public static string Navigator_matrixTT {
            get {
                return ResourceManager.GetString("Navigator_matrixTT", resourceCulture);
            }
        }
        
        public static string Navigator_memberData {
            get {
                return ResourceManager.GetString("Navigator_memberData", resourceCulture);
            }
        }
        
        public static string Navigator_memberDataTT {
            get {
                return ResourceManager.GetString("Navigator_memberDataTT", resourceCulture);
            }
        }
        
        public static string Navigator_members {
            get {
                return ResourceManager.GetString("Navigator_members", resourceCulture);
            }
        }
        
        public static string Navigator_membersTT {
            get {
                return ResourceManager.GetString("Navigator_membersTT", resourceCulture);
            }
        }
        
        public static string Navigator_menuCollapse_Header {
            get {
                return ResourceManager.GetString("Navigator_menuCollapse_Header", resourceCulture);
            }
        }
        
        public static string Navigator_menuCollapseAll_Header {
            get {
                return ResourceManager.GetString("Navigator_menuCollapseAll_Header", resourceCulture);
            }
        }
        
        public static string Navigator_menuExpandAll_Header {
            get {
                return ResourceManager.GetString("Navigator_menuExpandAll_Header", resourceCulture);
            }
        }
        
        public static string Navigator_onePage {
            get {
                return ResourceManager.GetString("Navigator_onePage", resourceCulture);
            }
        }

        public static string Navigator_onePageTT {
            get {
                return ResourceManager.GetString("Navigator_onePageTT", resourceCulture);
            }
        }
        
        public static string Navigator_parameters {
            get {
                return ResourceManager.GetString("Navigator_parameters", resourceCulture);
            }
        }
        
        public static string Navigator_parametersTT {
            get {
                return ResourceManager.GetString("Navigator_parametersTT", resourceCulture);
            }
        }
        
        public static string Navigator_points {
            get {
                return ResourceManager.GetString("Navigator_points", resourceCulture);
            }
        }
        
        public static string Navigator_pointsTT {
            get {
                return ResourceManager.GetString("Navigator_pointsTT", resourceCulture);
            }
        }
        
        public static string Navigator_reinfor {
            get {
                return ResourceManager.GetString("Navigator_reinfor", resourceCulture);
            }
        }
        
        public static string Navigator_ReinforcedCrossSections_Text {
            get {
                return ResourceManager.GetString("Navigator_ReinforcedCrossSections_Text", resourceCulture);
            }
        }
        
        public static string Navigator_report {
            get {
                return ResourceManager.GetString("Navigator_report", resourceCulture);
            }
        }
        
        public static string Navigator_Report_Text {
            get {
                return ResourceManager.GetString("Navigator_Report_Text", resourceCulture);
            }
        }
        
        public static string Navigator_reportTT {
            get {
                return ResourceManager.GetString("Navigator_reportTT", resourceCulture);
            }
        }
        
        public static string Navigator_res {
            get {
                return ResourceManager.GetString("Navigator_res", resourceCulture);
            }
        }
        
        public static string Navigator_resTT {
            get {
                return ResourceManager.GetString("Navigator_resTT", resourceCulture);
            }
        }
        
        public static string Navigator_results {
            get {
                return ResourceManager.GetString("Navigator_results", resourceCulture);
            }
        }

        public static string Navigator_resultsTT {
            get {
                return ResourceManager.GetString("Navigator_resultsTT", resourceCulture);
            }
        }
        
        public static string Navigator_setup {
            get {
                return ResourceManager.GetString("Navigator_setup", resourceCulture);
            }
        }
        
        public static string Navigator_setupTT {
            get {
                return ResourceManager.GetString("Navigator_setupTT", resourceCulture);
            }
        }
        
        public static string Navigator_shape {
            get {
                return ResourceManager.GetString("Navigator_shape", resourceCulture);
            }
        }
        
        public static string Navigator_shapeTT {
            get {
                return ResourceManager.GetString("Navigator_shapeTT", resourceCulture);
            }
        }
        
        public static string Navigator_X_1_2_Sections_Text {
            get {
                return ResourceManager.GetString("Navigator_X_1_2_Sections_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_2_1_Shape_Text {
            get {
                return ResourceManager.GetString("Navigator_X_2_1_Shape_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_2_2_Reinforcement_Text {
            get {
                return ResourceManager.GetString("Navigator_X_2_2_Reinforcement_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_2_3_Tendons_Text {
            get {
                return ResourceManager.GetString("Navigator_X_2_3_Tendons_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_3_1_Calculation_Text {
            get {
                return ResourceManager.GetString("Navigator_X_3_1_Calculation_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_4_1_Forces_Text {
            get {
                return ResourceManager.GetString("Navigator_X_4_1_Forces_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_4_2_Forces_Text {
            get {
                return ResourceManager.GetString("Navigator_X_4_2_Forces_Text", resourceCulture);
            }
        }
        
        public static string Navigator_X_4_3_Forces_Text {
            get {
                return ResourceManager.GetString("Navigator_X_4_3_Forces_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_bom16_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_bom16_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_btnBucklingLength_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_btnBucklingLength_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_btnLTBRestraints_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_btnLTBRestraints_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Buckling_Lengths_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Buckling_Lengths_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Cross_sections_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Cross_sections_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Deflection_Check_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Deflection_Check_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Deformations_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Deformations_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Design_Groups_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Design_Groups_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Detailed42_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Detailed42_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Detailed43_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Detailed43_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Detailed44_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Detailed44_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Detailed53_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Detailed53_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_expander1_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_expander1_Header", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_expander2_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_expander2_Header", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_expander3_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_expander3_Header", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_expander4_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_expander4_Header", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_expander6_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_expander6_Header", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Internal_Forces_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Internal_Forces_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Lateral_Restrains_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Lateral_Restrains_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_memberGroupCombo_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_memberGroupCombo_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Members_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Members_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_menuCollapse_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_menuCollapse_Header", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_menuExpandAll_Header {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_menuExpandAll_Header", resourceCulture);
            }
        }
    }
}
