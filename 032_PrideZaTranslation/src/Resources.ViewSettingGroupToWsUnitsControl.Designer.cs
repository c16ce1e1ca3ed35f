namespace PrideZa.Translation {
    /// <summary>
    ///   Třída prostředku silného typu pro vyhledávání řetězců atd.
    /// </summary>
    // Tato třída byla automaticky generována třídou StronglyTypedResourceBuilder
    // pomocí nástroje, jako je ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a potom znovu spusťte nástroj ResGen
    // s možností /str nebo znovu sestavte projekt VS.
    public partial class Resources {

        public static string ViewSettingGroup_allTransparenthead {
            get {
                return ResourceManager.GetString("ViewSettingGroup_allTransparenthead", resourceCulture);
            }
        }

        public static string ViewSettingGroup_allTransparentTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_allTransparentTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_bEyeshotDrawing {
            get {
                return ResourceManager.GetString("ViewSettingGroup_bEyeshotDrawing", resourceCulture);
            }
        }

        public static string ViewSettingGroup_bEyeshotDrawingD {
            get {
                return ResourceManager.GetString("ViewSettingGroup_bEyeshotDrawingD", resourceCulture);
            }
        }

        public static string ViewSettingGroup_bEyeshotDrawingH {
            get {
                return ResourceManager.GetString("ViewSettingGroup_bEyeshotDrawingH", resourceCulture);
            }
        }

        public static string ViewSettingGroup_calcModel {
            get {
                return ResourceManager.GetString("ViewSettingGroup_calcModel", resourceCulture);
            }
        }

        public static string ViewSettingGroup_calcModelDes {
            get {
                return ResourceManager.GetString("ViewSettingGroup_calcModelDes", resourceCulture);
            }
        }

        public static string ViewSettingGroup_calcModelTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_calcModelTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_CurentMemberSolid {
            get {
                return ResourceManager.GetString("ViewSettingGroup_CurentMemberSolid", resourceCulture);
            }
        }

        public static string ViewSettingGroup_CurentMemberSolidTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_CurentMemberSolidTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_EndShortening {
            get {
                return ResourceManager.GetString("ViewSettingGroup_EndShortening", resourceCulture);
            }
        }

        public static string ViewSettingGroup_EndShorteningTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_EndShorteningTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_full3DDrawing {
            get {
                return ResourceManager.GetString("ViewSettingGroup_full3DDrawing", resourceCulture);
            }
        }

        public static string ViewSettingGroup_full3DDrawingDes {
            get {
                return ResourceManager.GetString("ViewSettingGroup_full3DDrawingDes", resourceCulture);
            }
        }

        public static string ViewSettingGroup_full3DDrawingTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_full3DDrawingTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_model2D {
            get {
                return ResourceManager.GetString("ViewSettingGroup_model2D", resourceCulture);
            }
        }

        public static string ViewSettingGroup_model2DDes {
            get {
                return ResourceManager.GetString("ViewSettingGroup_model2DDes", resourceCulture);
            }
        }

        public static string ViewSettingGroup_model2DTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_model2DTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_ortogonal {
            get {
                return ResourceManager.GetString("ViewSettingGroup_ortogonal", resourceCulture);
            }
        }

        public static string ViewSettingGroup_ortogonalTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_ortogonalTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_perspective {
            get {
                return ResourceManager.GetString("ViewSettingGroup_perspective", resourceCulture);
            }
        }

        public static string ViewSettingGroup_perspectiveTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_perspectiveTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_view_settings_Header {
            get {
                return ResourceManager.GetString("ViewSettingGroup_view_settings_Header", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewAxo {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewAxo", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewAxohead {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewAxohead", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewAxoTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewAxoTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewSG_Header {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewSG_Header", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewX {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewX", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewXhead {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewXhead", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewXTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewXTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewY {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewY", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewYhead {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewYhead", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewYTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewYTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewZ {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewZ", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewZhead {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewZhead", resourceCulture);
            }
        }

        public static string ViewSettingGroup_viewZTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_viewZTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_wireFrame {
            get {
                return ResourceManager.GetString("ViewSettingGroup_wireFrame", resourceCulture);
            }
        }

        public static string ViewSettingGroup_wireFrameDes {
            get {
                return ResourceManager.GetString("ViewSettingGroup_wireFrameDes", resourceCulture);
            }
        }

        public static string ViewSettingGroup_wireFrameTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_wireFrameTT", resourceCulture);
            }
        }

        public static string ViewSettingGroup_WireModel {
            get {
                return ResourceManager.GetString("ViewSettingGroup_WireModel", resourceCulture);
            }
        }

        public static string ViewSettingGroup_WireModelTT {
            get {
                return ResourceManager.GetString("ViewSettingGroup_WireModelTT", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_All {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_All", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_Button11ToolTip_Text {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_Button11ToolTip_Text", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_cssExtreme {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_cssExtreme", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_globalExtreme {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_globalExtreme", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_materialExtreme {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_materialExtreme", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_noExtreme {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_noExtreme", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_One {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_One", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_ResultsDiagrams1 {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_ResultsDiagrams1", resourceCulture);
            }
        }

        public static string ViewSettingGroupRes_sectionExtreme {
            get {
                return ResourceManager.GetString("ViewSettingGroupRes_sectionExtreme", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_Button1ToolTip_Title", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_Button2ToolTip_Title", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_Button6ToolTip_Text {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_Button6ToolTip_Text", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_Button7ToolTip_Text {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_Button7ToolTip_Text", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_Button8ToolTip_Text {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_Button8ToolTip_Text", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_Item1_Content {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_Item1_Content", resourceCulture);
            }
        }

        public static string ViewSettingsGroup_ViewSettingGroup1_Header {
            get {
                return ResourceManager.GetString("ViewSettingsGroup_ViewSettingGroup1_Header", resourceCulture);
            }
        }

        public static string ViewStructureGroup_Solid {
            get {
                return ResourceManager.GetString("ViewStructureGroup_Solid", resourceCulture);
            }
        }

        public static string ViewStructureGroup_SolidKT {
            get {
                return ResourceManager.GetString("ViewStructureGroup_SolidKT", resourceCulture);
            }
        }

        public static string ViewStructureGroup_SolidTT {
            get {
                return ResourceManager.GetString("ViewStructureGroup_SolidTT", resourceCulture);
            }
        }

        public static string ViewStructureGroup_ViewStructureGroup_Header {
            get {
                return ResourceManager.GetString("ViewStructureGroup_ViewStructureGroup_Header", resourceCulture);
            }
        }

        public static string ViewStructureGroup_Wire {
            get {
                return ResourceManager.GetString("ViewStructureGroup_Wire", resourceCulture);
            }
        }

        public static string ViewStructureGroup_WireKT {
            get {
                return ResourceManager.GetString("ViewStructureGroup_WireKT", resourceCulture);
            }
        }

        public static string ViewStructureGroup_WireTT {
            get {
                return ResourceManager.GetString("ViewStructureGroup_WireTT", resourceCulture);
            }
        }

        public static string ViewTab_Data {
            get {
                return ResourceManager.GetString("ViewTab_Data", resourceCulture);
            }
        }

        public static string ViewTab_DataKT {
            get {
                return ResourceManager.GetString("ViewTab_DataKT", resourceCulture);
            }
        }

        public static string ViewTab_DataToolTip {
            get {
                return ResourceManager.GetString("ViewTab_DataToolTip", resourceCulture);
            }
        }

        public static string ViewTab_Info {
            get {
                return ResourceManager.GetString("ViewTab_Info", resourceCulture);
            }
        }

        public static string ViewTab_InfoKT {
            get {
                return ResourceManager.GetString("ViewTab_InfoKT", resourceCulture);
            }
        }

        public static string ViewTab_InfoToolTip {
            get {
                return ResourceManager.GetString("ViewTab_InfoToolTip", resourceCulture);
            }
        }

        public static string ViewTab_Navigator {
            get {
                return ResourceManager.GetString("ViewTab_Navigator", resourceCulture);
            }
        }

        public static string ViewTab_NavigatorKT {
            get {
                return ResourceManager.GetString("ViewTab_NavigatorKT", resourceCulture);
            }
        }

        public static string ViewTab_NavigatorToolTip {
            get {
                return ResourceManager.GetString("ViewTab_NavigatorToolTip", resourceCulture);
            }
        }

        public static string ViewTab_vindowsVisibility_Header {
            get {
                return ResourceManager.GetString("ViewTab_vindowsVisibility_Header", resourceCulture);
            }
        }

        public static string ViewUncoiledGroup_labelPoints {
            get {
                return ResourceManager.GetString("ViewUncoiledGroup_labelPoints", resourceCulture);
            }
        }

        public static string ViewUncoiledGroup_labelPointsTT {
            get {
                return ResourceManager.GetString("ViewUncoiledGroup_labelPointsTT", resourceCulture);
            }
        }

        public static string VoltageExponent {
            get {
                return ResourceManager.GetString("VoltageExponent", resourceCulture);
            }
        }

        public static string VolumeLoad {
            get {
                return ResourceManager.GetString("VolumeLoad", resourceCulture);
            }
        }

        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        public static string Warning_check_level {
            get {
                return ResourceManager.GetString("Warning_check_level", resourceCulture);
            }
        }

        public static string Warning_plastic_strain {
            get {
                return ResourceManager.GetString("Warning_plastic_strain", resourceCulture);
            }
        }

        public static string WebOpeningV_Circle_Description {
            get {
                return ResourceManager.GetString("WebOpeningV_Circle_Description", resourceCulture);
            }
        }

        public static string WebOpeningV_ExcentricityZ_ToolTip {
            get {
                return ResourceManager.GetString("WebOpeningV_ExcentricityZ_ToolTip", resourceCulture);
            }
        }

        public static string WebOpeningV_height_ToolTip1 {
            get {
                return ResourceManager.GetString("WebOpeningV_height_ToolTip1", resourceCulture);
            }
        }

        public static string WebOpeningV_Height_ToolTip2 {
            get {
                return ResourceManager.GetString("WebOpeningV_Height_ToolTip2", resourceCulture);
            }
        }

        public static string WebOpeningV_Rectangle_Description {
            get {
                return ResourceManager.GetString("WebOpeningV_Rectangle_Description", resourceCulture);
            }
        }

        public static string WebOpeningV_Shape_ToolTip {
            get {
                return ResourceManager.GetString("WebOpeningV_Shape_ToolTip", resourceCulture);
            }
        }

        public static string WebOpeningV_WebOpening_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("WebOpeningV_WebOpening_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string WebOpeningV_width_ToolTip {
            get {
                return ResourceManager.GetString("WebOpeningV_width_ToolTip", resourceCulture);
            }
        }

        public static string WebOpeningV_WShape_Text {
            get {
                return ResourceManager.GetString("WebOpeningV_WShape_Text", resourceCulture);
            }
        }

        public static string Weld_size {
            get {
                return ResourceManager.GetString("Weld_size", resourceCulture);
            }
        }

        public static string WeldDataControl_American_Butt {
            get {
                return ResourceManager.GetString("WeldDataControl_American_Butt", resourceCulture);
            }
        }

        public static string WeldDataControl_American_custFormat {
            get {
                return ResourceManager.GetString("WeldDataControl_American_custFormat", resourceCulture);
            }
        }

        public static string WeldDataControl_American_default {
            get {
                return ResourceManager.GetString("WeldDataControl_American_default", resourceCulture);
            }
        }

        public static string WeldDataControl_American_DoubleFillet {
            get {
                return ResourceManager.GetString("WeldDataControl_American_DoubleFillet", resourceCulture);
            }
        }

        public static string WeldDataControl_American_FilletA {
            get {
                return ResourceManager.GetString("WeldDataControl_American_FilletA", resourceCulture);
            }
        }

        public static string WeldDataControl_American_FilletB {
            get {
                return ResourceManager.GetString("WeldDataControl_American_FilletB", resourceCulture);
            }
        }

        public static string WeldDataControl_American_NoWeld {
            get {
                return ResourceManager.GetString("WeldDataControl_American_NoWeld", resourceCulture);
            }
        }

        public static string WeldDataControl_PJP {
            get {
                return ResourceManager.GetString("WeldDataControl_PJP", resourceCulture);
            }
        }

        public static string WeldDataControl2_Butt {
            get {
                return ResourceManager.GetString("WeldDataControl2_Butt", resourceCulture);
            }
        }

        public static string WeldDataControl2_custFormat {
            get {
                return ResourceManager.GetString("WeldDataControl2_custFormat", resourceCulture);
            }
        }

        public static string WeldDataControl2_default {
            get {
                return ResourceManager.GetString("WeldDataControl2_default", resourceCulture);
            }
        }

        public static string WeldDataControl2_DoubleFillet {
            get {
                return ResourceManager.GetString("WeldDataControl2_DoubleFillet", resourceCulture);
            }
        }

        public static string WeldDataControl2_FilletA {
            get {
                return ResourceManager.GetString("WeldDataControl2_FilletA", resourceCulture);
            }
        }

        public static string WeldDataControl2_FilletB {
            get {
                return ResourceManager.GetString("WeldDataControl2_FilletB", resourceCulture);
            }
        }

        public static string WeldDataControl2_NoWeld {
            get {
                return ResourceManager.GetString("WeldDataControl2_NoWeld", resourceCulture);
            }
        }

        public static string WeldDataControl2_ThroatThickness {
            get {
                return ResourceManager.GetString("WeldDataControl2_ThroatThickness", resourceCulture);
            }
        }

        public static string WeldingTypeSNIP_Automatic {
            get {
                return ResourceManager.GetString("WeldingTypeSNIP_Automatic", resourceCulture);
            }
        }

        public static string WeldingTypeSNIP_AutomaticAndMachine {
            get {
                return ResourceManager.GetString("WeldingTypeSNIP_AutomaticAndMachine", resourceCulture);
            }
        }

        public static string WeldingTypeSNIP_Manual {
            get {
                return ResourceManager.GetString("WeldingTypeSNIP_Manual", resourceCulture);
            }
        }

        public static string WeldingTypeSNIP_ManualSmallRodDiam {
            get {
                return ResourceManager.GetString("WeldingTypeSNIP_ManualSmallRodDiam", resourceCulture);
            }
        }

        public static string WeldLoadTypeCHN_Dynamic {
            get {
                return ResourceManager.GetString("WeldLoadTypeCHN_Dynamic", resourceCulture);
            }
        }

        public static string WeldLoadTypeCHN_Static {
            get {
                return ResourceManager.GetString("WeldLoadTypeCHN_Static", resourceCulture);
            }
        }

        public static string WeldSectionCaptionFAT {
            get {
                return ResourceManager.GetString("WeldSectionCaptionFAT", resourceCulture);
            }
        }

        public static string WeldThroatTh {
            get {
                return ResourceManager.GetString("WeldThroatTh", resourceCulture);
            }
        }

        public static string WizardControl_myBack_Content {
            get {
                return ResourceManager.GetString("WizardControl_myBack_Content", resourceCulture);
            }
        }

        public static string WizardControl_myCancel1_Content {
            get {
                return ResourceManager.GetString("WizardControl_myCancel1_Content", resourceCulture);
            }
        }

        public static string WizardControl_myNext_Content {
            get {
                return ResourceManager.GetString("WizardControl_myNext_Content", resourceCulture);
            }
        }

        public static string WizardDialog_annex {
            get {
                return ResourceManager.GetString("WizardDialog_annex", resourceCulture);
            }
        }

        public static string WizardDialog_author {
            get {
                return ResourceManager.GetString("WizardDialog_author", resourceCulture);
            }
        }

        public static string WizardDialog_codeExpl {
            get {
                return ResourceManager.GetString("WizardDialog_codeExpl", resourceCulture);
            }
        }

        public static string WizardDialog_cover {
            get {
                return ResourceManager.GetString("WizardDialog_cover", resourceCulture);
            }
        }

        public static string WizardDialog_coverTT {
            get {
                return ResourceManager.GetString("WizardDialog_coverTT", resourceCulture);
            }
        }

        public static string WizardDialog_diaphragm {
            get {
                return ResourceManager.GetString("WizardDialog_diaphragm", resourceCulture);
            }
        }

        public static string WizardDialog_frameJoints {
            get {
                return ResourceManager.GetString("WizardDialog_frameJoints", resourceCulture);
            }
        }

        public static string WizardDialog_general {
            get {
                return ResourceManager.GetString("WizardDialog_general", resourceCulture);
            }
        }

        public static string WizardDialog_generalInput {
            get {
                return ResourceManager.GetString("WizardDialog_generalInput", resourceCulture);
            }
        }

        public static string WizardDialog_member1D {
            get {
                return ResourceManager.GetString("WizardDialog_member1D", resourceCulture);
            }
        }

        public static string WizardDialog_newFromTempl {
            get {
                return ResourceManager.GetString("WizardDialog_newFromTempl", resourceCulture);
            }
        }

        public static string WizardDialog_prestress {
            get {
                return ResourceManager.GetString("WizardDialog_prestress", resourceCulture);
            }
        }

        public static string WizardDialog_prestressTT {
            get {
                return ResourceManager.GetString("WizardDialog_prestressTT", resourceCulture);
            }
        }

        public static string WizardDialog_reinforcement {
            get {
                return ResourceManager.GetString("WizardDialog_reinforcement", resourceCulture);
            }
        }

        public static string WizardDialog_reinforcementTT {
            get {
                return ResourceManager.GetString("WizardDialog_reinforcementTT", resourceCulture);
            }
        }

        public static string WizardDialog_solidblock {
            get {
                return ResourceManager.GetString("WizardDialog_solidblock", resourceCulture);
            }
        }

        public static string WizardDialog_templates {
            get {
                return ResourceManager.GetString("WizardDialog_templates", resourceCulture);
            }
        }

        public static string WizardDialog_wall {
            get {
                return ResourceManager.GetString("WizardDialog_wall", resourceCulture);
            }
        }

        public static string WizardDlg_btnCancel_Content {
            get {
                return ResourceManager.GetString("WizardDlg_btnCancel_Content", resourceCulture);
            }
        }

        public static string WizardDlg_btnFinish_Content {
            get {
                return ResourceManager.GetString("WizardDlg_btnFinish_Content", resourceCulture);
            }
        }

        public static string WizardDlg_btnOK_Content {
            get {
                return ResourceManager.GetString("WizardDlg_btnOK_Content", resourceCulture);
            }
        }

        public static string WrongNumberOfParameters {
            get {
                return ResourceManager.GetString("WrongNumberOfParameters", resourceCulture);
            }
        }

        public static string WrongUserNameOrPasswordError {
            get {
                return ResourceManager.GetString("WrongUserNameOrPasswordError", resourceCulture);
            }
        }

        public static string Ws_MainPage_Dt {
            get {
                return ResourceManager.GetString("Ws_MainPage_Dt", resourceCulture);
            }
        }

        public static string Ws_MainPage_Navi {
            get {
                return ResourceManager.GetString("Ws_MainPage_Navi", resourceCulture);
            }
        }

        public static string Ws_MainPage_Sc {
            get {
                return ResourceManager.GetString("Ws_MainPage_Sc", resourceCulture);
            }
        }

        public static string WsAppPreferencesControl_Imperial_Content {
            get {
                return ResourceManager.GetString("WsAppPreferencesControl_Imperial_Content", resourceCulture);
            }
        }

        public static string WsAppPreferencesControl_langTextBox_Text {
            get {
                return ResourceManager.GetString("WsAppPreferencesControl_langTextBox_Text", resourceCulture);
            }
        }

        public static string WsAppPreferencesControl_loadCustLogoText_Text {
            get {
                return ResourceManager.GetString("WsAppPreferencesControl_loadCustLogoText_Text", resourceCulture);
            }
        }

        public static string WsAppPreferencesControl_Metric_Content {
            get {
                return ResourceManager.GetString("WsAppPreferencesControl_Metric_Content", resourceCulture);
            }
        }

        public static string WsAppPreferencesControl_resetCustLogoText_Text {
            get {
                return ResourceManager.GetString("WsAppPreferencesControl_resetCustLogoText_Text", resourceCulture);
            }
        }

        public static string WsAppPreferencesControl_UnitSystem_Content {
            get {
                return ResourceManager.GetString("WsAppPreferencesControl_UnitSystem_Content", resourceCulture);
            }
        }

        public static string WsDataRibbonGroup_dheader_Header {
            get {
                return ResourceManager.GetString("WsDataRibbonGroup_dheader_Header", resourceCulture);
            }
        }

        public static string WsDataRibbonGroup_redo {
            get {
                return ResourceManager.GetString("WsDataRibbonGroup_redo", resourceCulture);
            }
        }

        public static string WsDataRibbonGroup_redoTT {
            get {
                return ResourceManager.GetString("WsDataRibbonGroup_redoTT", resourceCulture);
            }
        }

        public static string WsDataRibbonGroup_undo {
            get {
                return ResourceManager.GetString("WsDataRibbonGroup_undo", resourceCulture);
            }
        }

        public static string WsDataRibbonGroup_undoTT {
            get {
                return ResourceManager.GetString("WsDataRibbonGroup_undoTT", resourceCulture);
            }
        }

        public static string WsLibItemDialog_cancel {
            get {
                return ResourceManager.GetString("WsLibItemDialog_cancel", resourceCulture);
            }
        }

        public static string WsLibItemDialog_ok {
            get {
                return ResourceManager.GetString("WsLibItemDialog_ok", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_CancelButton_Content", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_collapseAll {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_collapseAll", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_expandAll {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_expandAll", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_OKButton_Content", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_pd_Title {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_pd_Title", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_Reset_Content {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_Reset_Content", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_ResetTT {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_ResetTT", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_Save_Content {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_Save_Content", resourceCulture);
            }
        }

        public static string WsLibItemPropertyDialog_SaveTT {
            get {
                return ResourceManager.GetString("WsLibItemPropertyDialog_SaveTT", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_close {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_close", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_closeTT {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_closeTT", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_file {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_file", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_fileTT {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_fileTT", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_new {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_new", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_newTT {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_newTT", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_open {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_open", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_openTT {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_openTT", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_pheader_Header {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_pheader_Header", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_save {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_save", resourceCulture);
            }
        }

        public static string WsMainRibbonGroup_saveTT {
            get {
                return ResourceManager.GetString("WsMainRibbonGroup_saveTT", resourceCulture);
            }
        }

        public static string WsMainRibbonGroupNoProject_about {
            get {
                return ResourceManager.GetString("WsMainRibbonGroupNoProject_about", resourceCulture);
            }
        }

        public static string WsMainRibbonGroupNoProject_lic {
            get {
                return ResourceManager.GetString("WsMainRibbonGroupNoProject_lic", resourceCulture);
            }
        }

        public static string WsMainRibbonGroupNoProject_pheader_Header {
            get {
                return ResourceManager.GetString("WsMainRibbonGroupNoProject_pheader_Header", resourceCulture);
            }
        }

        public static string WsMainRibbonGroupNoProject_pref {
            get {
                return ResourceManager.GetString("WsMainRibbonGroupNoProject_pref", resourceCulture);
            }
        }

        public static string WsMainRibbonGroupNoProject_units {
            get {
                return ResourceManager.GetString("WsMainRibbonGroupNoProject_units", resourceCulture);
            }
        }

        public static string WsParamValueTypeControl_header {
            get {
                return ResourceManager.GetString("WsParamValueTypeControl_header", resourceCulture);
            }
        }

        public static string WsParamValueTypeControl_TT {
            get {
                return ResourceManager.GetString("WsParamValueTypeControl_TT", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_add {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_add", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_addAll {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_addAll", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_available {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_available", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_cancel {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_cancel", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_ok {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_ok", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_remove {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_remove", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_removeAll {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_removeAll", resourceCulture);
            }
        }

        public static string WsSelectItemDialog_selected {
            get {
                return ResourceManager.GetString("WsSelectItemDialog_selected", resourceCulture);
            }
        }

        public static string WsUnitsControl_f {
            get {
                return ResourceManager.GetString("WsUnitsControl_f", resourceCulture);
            }
        }
    }
}
