namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string DRDPlugIn_Report_View_ReportTypeGroup_bBrief {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportTypeGroup_bBrief", resourceCulture);
            }
        }
        
        public static string DRDPlugIn_Report_View_ReportTypeGroup_bBriefTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportTypeGroup_bBriefTT", resourceCulture);
            }
        }
        
        public static string DRDPlugIn_Report_View_ReportTypeGroup_bDetailed {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportTypeGroup_bDetailed", resourceCulture);
            }
        }
        
        public static string DRDPlugIn_Report_View_ReportTypeGroup_bDetailedTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportTypeGroup_bDetailedTT", resourceCulture);
            }
        }
        
        public static string DRDSetupDlg_CancelButton_Content {
            get {
                return ResourceManager.GetString("DRDSetupDlg_CancelButton_Content", resourceCulture);
            }
        }
        
        public static string DRDSetupDlg_collapseAll {
            get {
                return ResourceManager.GetString("DRDSetupDlg_collapseAll", resourceCulture);
            }
        }
        
        public static string DRDSetupDlg_expandAll {
            get {
                return ResourceManager.GetString("DRDSetupDlg_expandAll", resourceCulture);
            }
        }
        
        public static string DRDSetupDlg_OKButton_Content {
            get {
                return ResourceManager.GetString("DRDSetupDlg_OKButton_Content", resourceCulture);
            }
        }
        
        public static string DRDSetupDlg_pd_Title {
            get {
                return ResourceManager.GetString("DRDSetupDlg_pd_Title", resourceCulture);
            }
        }
        
        public static string DRDSetupDlg_restore {
            get {
                return ResourceManager.GetString("DRDSetupDlg_restore", resourceCulture);
            }
        }
        
        public static string DRDTopoSelectDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("DRDTopoSelectDialog_CancelButton_Content", resourceCulture);
            }
        }
        
        public static string DRDTopoSelectDialog_CssTypeDialog_Title {
            get {
                return ResourceManager.GetString("DRDTopoSelectDialog_CssTypeDialog_Title", resourceCulture);
            }
        }
        
        public static string DuctView_areaTT {
            get {
                return ResourceManager.GetString("DuctView_areaTT", resourceCulture);
            }
        }
        
        public static string DuctView_diameterTT {
            get {
                return ResourceManager.GetString("DuctView_diameterTT", resourceCulture);
            }
        }
        
        public static string DuctView_header {
            get {
                return ResourceManager.GetString("DuctView_header", resourceCulture);
            }
        }
        
        public static string DuctView_layer {
            get {
                return ResourceManager.GetString("DuctView_layer", resourceCulture);
            }
        }
        
        public static string DuctView_newInLine {
            get {
                return ResourceManager.GetString("DuctView_newInLine", resourceCulture);
            }
        }
        
        public static string DuctView_newInLineTT {
            get {
                return ResourceManager.GetString("DuctView_newInLineTT", resourceCulture);
            }
        }
        
        public static string DuctView_newOnEdge {
            get {
                return ResourceManager.GetString("DuctView_newOnEdge", resourceCulture);
            }
        }
        
        public static string DuctView_newOnEdgeTT {
            get {
                return ResourceManager.GetString("DuctView_newOnEdgeTT", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfAcceptCommand {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfAcceptCommand", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfAcceptCommandTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfAcceptCommandTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfBlackOnly {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfBlackOnly", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfBlackOnlyTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfBlackOnlyTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfDeclineCommand {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfDeclineCommand", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfDeclineCommandTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfDeclineCommandTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfDisretize {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfDisretize", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfDisretizeTT {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfDisretizeTT", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfNumber {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfNumber", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfNumberTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfNumberTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlanes {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlanes", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlanesTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlanesTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlaneXY {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlaneXY", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlaneXYTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlaneXYTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlaneXZ {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlaneXZ", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlaneXZTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlaneXZTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlaneYZ {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlaneYZ", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfPlaneYZTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfPlaneYZTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfSelectAll {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfSelectAll", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfSelectAllTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfSelectAllTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfUnitsM {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfUnitsM", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfUnitsMM {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfUnitsMM", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfUnitsMMTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfUnitsMMTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfUnitsMTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfUnitsMTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfUnselectAll {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfUnselectAll", resourceCulture);
            }
        }
        
        public static string DxfDictionary_DxfUnselectAllTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_DxfUnselectAllTTD", resourceCulture);
            }
        }
        
        public static string DxfDictionary_Entities {
            get {
                return ResourceManager.GetString("DxfDictionary_Entities", resourceCulture);
            }
        }
        
        public static string DxfDictionary_EntityTypes {
            get {
                return ResourceManager.GetString("DxfDictionary_EntityTypes", resourceCulture);
            }
        }
        
        public static string DxfDictionary_Layers {
            get {
                return ResourceManager.GetString("DxfDictionary_Layers", resourceCulture);
            }
        }
        
        public static string DxfDictionary_OpenDxfFile {
            get {
                return ResourceManager.GetString("DxfDictionary_OpenDxfFile", resourceCulture);
            }
        }
        
        public static string DxfDictionary_OpenDxfFileTTD {
            get {
                return ResourceManager.GetString("DxfDictionary_OpenDxfFileTTD", resourceCulture);
            }
        }
        
        public static string DxfFinishCommandGroup_currentCommand_Header {
            get {
                return ResourceManager.GetString("DxfFinishCommandGroup_currentCommand_Header", resourceCulture);
            }
        }
        
        public static string DxfGroup_bBXFTT {
            get {
                return ResourceManager.GetString("DxfGroup_bBXFTT", resourceCulture);
            }
        }
        
        public static string DxfGroup_bDXF {
            get {
                return ResourceManager.GetString("DxfGroup_bDXF", resourceCulture);
            }
        }
        
        public static string DxfGroup_dxfGroup_Header {
            get {
                return ResourceManager.GetString("DxfGroup_dxfGroup_Header", resourceCulture);
            }
        }
        
        public static string DxfImportControl_entitiesDock_Header {
            get {
                return ResourceManager.GetString("DxfImportControl_entitiesDock_Header", resourceCulture);
            }
        }
        
        public static string DxfImportControl_entityTypesDock_Header {
            get {
                return ResourceManager.GetString("DxfImportControl_entityTypesDock_Header", resourceCulture);
            }
        }
        
        public static string DxfImportControl_layersDock_Header {
            get {
                return ResourceManager.GetString("DxfImportControl_layersDock_Header", resourceCulture);
            }
        }
        
        public static string DxfImportControl_mainDocu_Header {
            get {
                return ResourceManager.GetString("DxfImportControl_mainDocu_Header", resourceCulture);
            }
        }
        
        public static string DxfImportControl_viewDock_Header {
            get {
                return ResourceManager.GetString("DxfImportControl_viewDock_Header", resourceCulture);
            }
        }
        
        public static string DxfOpenFileGroup_dxfFile_Header {
            get {
                return ResourceManager.GetString("DxfOpenFileGroup_dxfFile_Header", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialog_exportdim_Content {
            get {
                return ResourceManager.GetString("DxfSaveFileDialog_exportdim_Content", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialog_exportScale_Content {
            get {
                return ResourceManager.GetString("DxfSaveFileDialog_exportScale_Content", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialog_exportSett_Text {
            get {
                return ResourceManager.GetString("DxfSaveFileDialog_exportSett_Text", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialog_fillReg_Content {
            get {
                return ResourceManager.GetString("DxfSaveFileDialog_fillReg_Content", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialog_selectLayer_Text {
            get {
                return ResourceManager.GetString("DxfSaveFileDialog_selectLayer_Text", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialog_selectLayers_Text {
            get {
                return ResourceManager.GetString("DxfSaveFileDialog_selectLayers_Text", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialogExtensionControl_exportSett_Text {
            get {
                return ResourceManager.GetString("DxfSaveFileDialogExtensionControl_exportSett_Text", resourceCulture);
            }
        }
        
        public static string DxfSaveFileDialogExtensionControl_selectUnit_Text {
            get {
                return ResourceManager.GetString("DxfSaveFileDialogExtensionControl_selectUnit_Text", resourceCulture);
            }
        }
        
        public static string DxfSelectionGroup_selection_Header {
            get {
                return ResourceManager.GetString("DxfSelectionGroup_selection_Header", resourceCulture);
            }
        }
        
        public static string EdgeCoverGrid_dist {
            get {
                return ResourceManager.GetString("EdgeCoverGrid_dist", resourceCulture);
            }
        }
        
        public static string EdgesCoverPresentation_Component_Text {
            get {
                return ResourceManager.GetString("EdgesCoverPresentation_Component_Text", resourceCulture);
            }
        }
        
        public static string EdgesCoverPresentation_Cover_Text {
            get {
                return ResourceManager.GetString("EdgesCoverPresentation_Cover_Text", resourceCulture);
            }
        }
        
        public static string EdgesCoverPresentation_Edge_Text {
            get {
                return ResourceManager.GetString("EdgesCoverPresentation_Edge_Text", resourceCulture);
            }
        }
        
        public static string EdgesCoverPresentation_edgeCoverToolTip {
            get {
                return ResourceManager.GetString("EdgesCoverPresentation_edgeCoverToolTip", resourceCulture);
            }
        }
        
        public static string EdgesCoverPresentation_Type_Text {
            get {
                return ResourceManager.GetString("EdgesCoverPresentation_Type_Text", resourceCulture);
            }
        }
        
        public static string EdgesCoverPresentation_typeCoverToolTip {
            get {
                return ResourceManager.GetString("EdgesCoverPresentation_typeCoverToolTip", resourceCulture);
            }
        }
        
        public static string EdgesExposedToFire {
            get {
                return ResourceManager.GetString("EdgesExposedToFire", resourceCulture);
            }
        }
        
        public static string EditableContentControl_AplyBtn_Content {
            get {
                return ResourceManager.GetString("EditableContentControl_AplyBtn_Content", resourceCulture);
            }
        }
        
        public static string EditConnectionCommandView_connLbl_Content {
            get {
                return ResourceManager.GetString("EditConnectionCommandView_connLbl_Content", resourceCulture);
            }
        }
        
        public static string EditCrossSectionDlg_CancelBtn_Content {
            get {
                return ResourceManager.GetString("EditCrossSectionDlg_CancelBtn_Content", resourceCulture);
            }
        }
        
        public static string EditCrossSectionDlg_OkBtn_Content {
            get {
                return ResourceManager.GetString("EditCrossSectionDlg_OkBtn_Content", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_change {
            get {
                return ResourceManager.GetString("EditMaterialGroup_change", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_changeTT {
            get {
                return ResourceManager.GetString("EditMaterialGroup_changeTT", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_changeTT_material {
            get {
                return ResourceManager.GetString("EditMaterialGroup_changeTT_material", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_clean {
            get {
                return ResourceManager.GetString("EditMaterialGroup_clean", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_cleanTT {
            get {
                return ResourceManager.GetString("EditMaterialGroup_cleanTT", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_copy {
            get {
                return ResourceManager.GetString("EditMaterialGroup_copy", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_copyTT {
            get {
                return ResourceManager.GetString("EditMaterialGroup_copyTT", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_copyTT_material {
            get {
                return ResourceManager.GetString("EditMaterialGroup_copyTT_material", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_delete {
            get {
                return ResourceManager.GetString("EditMaterialGroup_delete", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_deleteTT {
            get {
                return ResourceManager.GetString("EditMaterialGroup_deleteTT", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_deleteTT_material {
            get {
                return ResourceManager.GetString("EditMaterialGroup_deleteTT_material", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_edit {
            get {
                return ResourceManager.GetString("EditMaterialGroup_edit", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_editHeader_Header {
            get {
                return ResourceManager.GetString("EditMaterialGroup_editHeader_Header", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_editTT {
            get {
                return ResourceManager.GetString("EditMaterialGroup_editTT", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_editTT_material {
            get {
                return ResourceManager.GetString("EditMaterialGroup_editTT_material", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_saveToMprl {
            get {
                return ResourceManager.GetString("EditMaterialGroup_saveToMprl", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_saveToMprlTT {
            get {
                return ResourceManager.GetString("EditMaterialGroup_saveToMprlTT", resourceCulture);
            }
        }
        
        public static string EditMaterialGroup_saveToMprlTT_material {
            get {
                return ResourceManager.GetString("EditMaterialGroup_saveToMprlTT_material", resourceCulture);
            }
        }
        
        public static string EditModelPropertyLink {
            get {
                return ResourceManager.GetString("EditModelPropertyLink", resourceCulture);
            }
        }
        
        public static string EditNameControl_propName1_Text {
            get {
                return ResourceManager.GetString("EditNameControl_propName1_Text", resourceCulture);
            }
        }
        
        public static string Edu {
            get {
                return ResourceManager.GetString("Edu", resourceCulture);
            }
        }
        
        public static string EffectiveThroat {
            get {
                return ResourceManager.GetString("EffectiveThroat", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssControl_buttonCancel_Content {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssControl_buttonCancel_Content", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssControl_buttonOK_Content {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssControl_buttonOK_Content", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_buttonCancel_Content {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_buttonCancel_Content", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_buttonOK_Content {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_buttonOK_Content", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_defaultEffShapeFromBar {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_defaultEffShapeFromBar", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_defaultEffShapeFromBarTT {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_defaultEffShapeFromBarTT", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_finishDefinitionBars {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_finishDefinitionBars", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_finishDefinitionBarsTT {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_finishDefinitionBarsTT", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_startDefinitionBars {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_startDefinitionBars", resourceCulture);
            }
        }
        
        public static string EffectiveTorsionCssSIAControl_startDefinitionBarsTT {
            get {
                return ResourceManager.GetString("EffectiveTorsionCssSIAControl_startDefinitionBarsTT", resourceCulture);
            }
        }
        
        public static string EffShearCssPresenter_shearCssCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("EffShearCssPresenter_shearCssCreator_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string EffShearCssPresenter_UserValueBw {
            get {
                return ResourceManager.GetString("EffShearCssPresenter_UserValueBw", resourceCulture);
            }
        }
        
        public static string EffShearCssPresenter_UserValueD {
            get {
                return ResourceManager.GetString("EffShearCssPresenter_UserValueD", resourceCulture);
            }
        }
        
        public static string EffShearCssPresenter_UserValueZ {
            get {
                return ResourceManager.GetString("EffShearCssPresenter_UserValueZ", resourceCulture);
            }
        }
        
        public static string EffStirrupForTorsionPresenterEC2_stirrupFromCssCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("EffStirrupForTorsionPresenterEC2_stirrupFromCssCreator_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string EffStirrupForTorsionPresenterSIA_method1TipSIA {
            get {
                return ResourceManager.GetString("EffStirrupForTorsionPresenterSIA_method1TipSIA", resourceCulture);
            }
        }
        
        public static string EffStirrupForTorsionPresenterSIA_stirrupFromCssCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("EffStirrupForTorsionPresenterSIA_stirrupFromCssCreator_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ElementGroup_delete {
            get {
                return ResourceManager.GetString("ElementGroup_delete", resourceCulture);
            }
        }
        
        public static string ElementGroup_deleteTT {
            get {
                return ResourceManager.GetString("ElementGroup_deleteTT", resourceCulture);
            }
        }
        
        public static string ElementGroup_edit {
            get {
                return ResourceManager.GetString("ElementGroup_edit", resourceCulture);
            }
        }
        
        public static string ElementGroup_editTT {
            get {
                return ResourceManager.GetString("ElementGroup_editTT", resourceCulture);
            }
        }
        
        public static string ElementGroup_elementGroup_Header {
            get {
                return ResourceManager.GetString("ElementGroup_elementGroup_Header", resourceCulture);
            }
        }
        
        public static string Enterprise {
            get {
                return ResourceManager.GetString("Enterprise", resourceCulture);
            }
        }
        
        public static string EnumValue_Automatic {
            get {
                return ResourceManager.GetString("EnumValue_Automatic", resourceCulture);
            }
        }
        
        public static string EnumValue_AutomaticAndMachine {
            get {
                return ResourceManager.GetString("EnumValue_AutomaticAndMachine", resourceCulture);
            }
        }
        
        public static string EnumValue_Manual {
            get {
                return ResourceManager.GetString("EnumValue_Manual", resourceCulture);
            }
        }
        
        public static string EnumValue_ManualSmallRodDiam {
            get {
                return ResourceManager.GetString("EnumValue_ManualSmallRodDiam", resourceCulture);
            }
        }
        
        public static string EquivalentLoadTab_Impulse {
            get {
                return ResourceManager.GetString("EquivalentLoadTab_Impulse", resourceCulture);
            }
        }
        
        public static string ErrorTitleUnableToOpenTheApplication {
            get {
                return ResourceManager.GetString("ErrorTitleUnableToOpenTheApplication", resourceCulture);
            }
        }
        
        public static string EU {
            get {
                return ResourceManager.GetString("EU", resourceCulture);
            }
        }
        
        public static string EU_Concrete {
            get {
                return ResourceManager.GetString("EU_Concrete", resourceCulture);
            }
        }
        
        public static string EU_Steel {
            get {
                return ResourceManager.GetString("EU_Steel", resourceCulture);
            }
        }
        
        public static string EvaluateResultsTitle {
            get {
                return ResourceManager.GetString("EvaluateResultsTitle", resourceCulture);
            }
        }
        
        public static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        public static string ExportActualResultsGroup_xls {
            get {
                return ResourceManager.GetString("ExportActualResultsGroup_xls", resourceCulture);
            }
        }
        
        public static string ExportActualResultsGroup_xlsDes {
            get {
                return ResourceManager.GetString("ExportActualResultsGroup_xlsDes", resourceCulture);
            }
        }
        
        public static string ExportActualResultsGroup_xlsTT {
            get {
                return ResourceManager.GetString("ExportActualResultsGroup_xlsTT", resourceCulture);
            }
        }
        
        public static string ExportBracketData_bracket {
            get {
                return ResourceManager.GetString("ExportBracketData_bracket", resourceCulture);
            }
        }
        
        public static string ExportBracketData_bracketDes {
            get {
                return ResourceManager.GetString("ExportBracketData_bracketDes", resourceCulture);
            }
        }
        
        public static string ExportBracketData_bracketTT {
            get {
                return ResourceManager.GetString("ExportBracketData_bracketTT", resourceCulture);
            }
        }
        
        public static string ExportBracketData_export_Header {
            get {
                return ResourceManager.GetString("ExportBracketData_export_Header", resourceCulture);
            }
        }
        
        public static string ExportConcreteBlockForCheckingInDetail {
            get {
                return ResourceManager.GetString("ExportConcreteBlockForCheckingInDetail", resourceCulture);
            }
        }
        
        public static string ExportConcreteBlockForCheckingInDetailForConcreteBlock {
            get {
                return ResourceManager.GetString("ExportConcreteBlockForCheckingInDetailForConcreteBlock", resourceCulture);
            }
        }
        
        public static string ExportConcreteBlockForCheckingInDetailNoConcrete {
            get {
                return ResourceManager.GetString("ExportConcreteBlockForCheckingInDetailNoConcrete", resourceCulture);
            }
        }
        
        public static string ExportConcreteBlockForCheckingInDetailNoConcreteBlock {
            get {
                return ResourceManager.GetString("ExportConcreteBlockForCheckingInDetailNoConcreteBlock", resourceCulture);
            }
        }
        
        public static string ExportConcreteBlockForCheckingInDetailNoResults {
            get {
                return ResourceManager.GetString("ExportConcreteBlockForCheckingInDetailNoResults", resourceCulture);
            }
        }
        
        public static string ExportConcreteBlockTT {
            get {
                return ResourceManager.GetString("ExportConcreteBlockTT", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_exportBimPlus {
            get {
                return ResourceManager.GetString("ExportIOMGroup_exportBimPlus", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_exportBimPlusTT {
            get {
                return ResourceManager.GetString("ExportIOMGroup_exportBimPlusTT", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_exportIOM {
            get {
                return ResourceManager.GetString("ExportIOMGroup_exportIOM", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_exportIOM_Header {
            get {
                return ResourceManager.GetString("ExportIOMGroup_exportIOM_Header", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_exportIOMTT {
            get {
                return ResourceManager.GetString("ExportIOMGroup_exportIOMTT", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_importBimPlus {
            get {
                return ResourceManager.GetString("ExportIOMGroup_importBimPlus", resourceCulture);
            }
        }
        
        public static string ExportIOMGroup_importBimPlusTT {
            get {
                return ResourceManager.GetString("ExportIOMGroup_importBimPlusTT", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_complete {
            get {
                return ResourceManager.GetString("ExportReinfSection_complete", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_completeImportDisTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_completeImportDisTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_completeImportTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_completeImportTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_completeTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_completeTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_css {
            get {
                return ResourceManager.GetString("ExportReinfSection_css", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_cssImportDisTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_cssImportDisTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_cssImportTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_cssImportTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_cssTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_cssTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_export {
            get {
                return ResourceManager.GetString("ExportReinfSection_export", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_Export_Header {
            get {
                return ResourceManager.GetString("ExportReinfSection_Export_Header", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_exportCssDis {
            get {
                return ResourceManager.GetString("ExportReinfSection_exportCssDis", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_exportDisText {
            get {
                return ResourceManager.GetString("ExportReinfSection_exportDisText", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_exportText {
            get {
                return ResourceManager.GetString("ExportReinfSection_exportText", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_import {
            get {
                return ResourceManager.GetString("ExportReinfSection_import", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_importDisText {
            get {
                return ResourceManager.GetString("ExportReinfSection_importDisText", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_importText {
            get {
                return ResourceManager.GetString("ExportReinfSection_importText", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_reinf {
            get {
                return ResourceManager.GetString("ExportReinfSection_reinf", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_reinfDisTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_reinfDisTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_reinfImportDisTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_reinfImportDisTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_reinfImportTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_reinfImportTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_reinfTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_reinfTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_tendon {
            get {
                return ResourceManager.GetString("ExportReinfSection_tendon", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_tendonDisTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_tendonDisTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_tendonImportDisTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_tendonImportDisTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_tendonImportTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_tendonImportTip", resourceCulture);
            }
        }
        
        public static string ExportReinfSection_tendonTip {
            get {
                return ResourceManager.GetString("ExportReinfSection_tendonTip", resourceCulture);
            }
        }
    }
}
