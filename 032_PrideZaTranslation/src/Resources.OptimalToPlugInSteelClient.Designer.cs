namespace PrideZa.Translation {
    public partial class Resources {

        public static string Optimal_check_level {
            get {
                return ResourceManager.GetString("Optimal_check_level", resourceCulture);
            }
        }

        public static string OptimizationGroup_area {
            get {
                return ResourceManager.GetString("OptimizationGroup_area", resourceCulture);
            }
        }

        public static string OptimizationGroup_areaDescription {
            get {
                return ResourceManager.GetString("OptimizationGroup_areaDescription", resourceCulture);
            }
        }

        public static string OptimizationGroup_areaTitle {
            get {
                return ResourceManager.GetString("OptimizationGroup_areaTitle", resourceCulture);
            }
        }

        public static string OptimizationGroup_linear {
            get {
                return ResourceManager.GetString("OptimizationGroup_linear", resourceCulture);
            }
        }

        public static string OptimizationGroup_linearDescription {
            get {
                return ResourceManager.GetString("OptimizationGroup_linearDescription", resourceCulture);
            }
        }

        public static string OptimizationGroup_linearTitle {
            get {
                return ResourceManager.GetString("OptimizationGroup_linearTitle", resourceCulture);
            }
        }

        public static string OptimizationGroup_nonlinTopology {
            get {
                return ResourceManager.GetString("OptimizationGroup_nonlinTopology", resourceCulture);
            }
        }

        public static string OptimizationGroup_nonlinTopologyDescription {
            get {
                return ResourceManager.GetString("OptimizationGroup_nonlinTopologyDescription", resourceCulture);
            }
        }

        public static string OptimizationGroup_nonlinTopologyTitle {
            get {
                return ResourceManager.GetString("OptimizationGroup_nonlinTopologyTitle", resourceCulture);
            }
        }

        public static string OptimizationGroup_topology {
            get {
                return ResourceManager.GetString("OptimizationGroup_topology", resourceCulture);
            }
        }

        public static string OptimizationGroup_topologyDescription {
            get {
                return ResourceManager.GetString("OptimizationGroup_topologyDescription", resourceCulture);
            }
        }

        public static string OptimizationGroup_topologyTitle {
            get {
                return ResourceManager.GetString("OptimizationGroup_topologyTitle", resourceCulture);
            }
        }

        public static string OptionsControl_langTextBox_Text {
            get {
                return ResourceManager.GetString("OptionsControl_langTextBox_Text", resourceCulture);
            }
        }

        public static string OptionsControl_loadCustLogoText_Text {
            get {
                return ResourceManager.GetString("OptionsControl_loadCustLogoText_Text", resourceCulture);
            }
        }

        public static string OptionsControl_logoTextBox_Text {
            get {
                return ResourceManager.GetString("OptionsControl_logoTextBox_Text", resourceCulture);
            }
        }

        public static string OptionsControl_resetCustLogoText_Text {
            get {
                return ResourceManager.GetString("OptionsControl_resetCustLogoText_Text", resourceCulture);
            }
        }

        public static string OriginalName {
            get {
                return ResourceManager.GetString("OriginalName", resourceCulture);
            }
        }

        public static string Other_new_entities {
            get {
                return ResourceManager.GetString("Other_new_entities", resourceCulture);
            }
        }

        public static string OverallReportTestGroup_tt3 {
            get {
                return ResourceManager.GetString("OverallReportTestGroup_tt3", resourceCulture);
            }
        }

        public static string OverallReportTestGroup_tt4 {
            get {
                return ResourceManager.GetString("OverallReportTestGroup_tt4", resourceCulture);
            }
        }

        public static string OverallReportTestGroup_ttt3 {
            get {
                return ResourceManager.GetString("OverallReportTestGroup_ttt3", resourceCulture);
            }
        }

        public static string OverallReportTestGroup_ttt4 {
            get {
                return ResourceManager.GetString("OverallReportTestGroup_ttt4", resourceCulture);
            }
        }

        public static string OverallReportTestGroup_tx3 {
            get {
                return ResourceManager.GetString("OverallReportTestGroup_tx3", resourceCulture);
            }
        }

        public static string OverallReportTestGroup_tx4 {
            get {
                return ResourceManager.GetString("OverallReportTestGroup_tx4", resourceCulture);
            }
        }

        public static string OverallReportTestGroupF_tt3 {
            get {
                return ResourceManager.GetString("OverallReportTestGroupF_tt3", resourceCulture);
            }
        }

        public static string OverallReportTestGroupF_tt4 {
            get {
                return ResourceManager.GetString("OverallReportTestGroupF_tt4", resourceCulture);
            }
        }

        public static string OverallReportTestGroupF_ttt3 {
            get {
                return ResourceManager.GetString("OverallReportTestGroupF_ttt3", resourceCulture);
            }
        }

        public static string OverallReportTestGroupF_ttt4 {
            get {
                return ResourceManager.GetString("OverallReportTestGroupF_ttt4", resourceCulture);
            }
        }

        public static string OverallReportTestGroupF_tx3 {
            get {
                return ResourceManager.GetString("OverallReportTestGroupF_tx3", resourceCulture);
            }
        }

        public static string OverallReportTestGroupF_tx4 {
            get {
                return ResourceManager.GetString("OverallReportTestGroupF_tx4", resourceCulture);
            }
        }

        public static string Palette_Background_bottom {
            get {
                return ResourceManager.GetString("Palette_Background_bottom", resourceCulture);
            }
        }

        public static string Palette_Background_top {
            get {
                return ResourceManager.GetString("Palette_Background_top", resourceCulture);
            }
        }

        public static string PaletteSettingControl_PaletteSetting_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("PaletteSettingControl_PaletteSetting_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string PaletteSettingsGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("PaletteSettingsGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }

        public static string PaletteSettingView_checkNotOk_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_checkNotOk_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_checkNotOkT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_checkNotOkT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_checkOk_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_checkOk_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_checkOkT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_checkOkT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_clrHeader_Header {
            get {
                return ResourceManager.GetString("PaletteSettingView_clrHeader_Header", resourceCulture);
            }
        }

        public static string PaletteSettingView_cmember_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_cmember_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_cmemberT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_cmemberT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_curmem_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_curmem_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_curmemT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_curmemT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_distrLTB_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_distrLTB_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_distrLTBT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_distrLTBT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_dmIntro_Text {
            get {
                return ResourceManager.GetString("PaletteSettingView_dmIntro_Text", resourceCulture);
            }
        }

        public static string PaletteSettingView_dmTitle_Text {
            get {
                return ResourceManager.GetString("PaletteSettingView_dmTitle_Text", resourceCulture);
            }
        }

        public static string PaletteSettingView_itemHeader_Header {
            get {
                return ResourceManager.GetString("PaletteSettingView_itemHeader_Header", resourceCulture);
            }
        }

        public static string PaletteSettingView_member_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_member_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_memberT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_memberT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_ptrestr_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_ptrestr_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_ptrestrT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_ptrestrT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_selTendon_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_selTendon_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_selTendonT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_selTendonT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_smember_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_smember_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_smemberT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_smemberT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_supports_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_supports_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_supportsT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_supportsT_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_tendon_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_tendon_Description", resourceCulture);
            }
        }

        public static string PaletteSettingView_tendonT_Description {
            get {
                return ResourceManager.GetString("PaletteSettingView_tendonT_Description", resourceCulture);
            }
        }

        public static string ParamAcceptableValue {
            get {
                return ResourceManager.GetString("ParamAcceptableValue", resourceCulture);
            }
        }

        public static string ParamApplyFailed {
            get {
                return ResourceManager.GetString("ParamApplyFailed", resourceCulture);
            }
        }

        public static string ParamBoltNotFound {
            get {
                return ResourceManager.GetString("ParamBoltNotFound", resourceCulture);
            }
        }

        public static string ParamCssNotFound {
            get {
                return ResourceManager.GetString("ParamCssNotFound", resourceCulture);
            }
        }

        public static string ParameterImportFailed {
            get {
                return ResourceManager.GetString("ParameterImportFailed", resourceCulture);
            }
        }

        public static string Parameters_Add_ModelLink {
            get {
                return ResourceManager.GetString("Parameters_Add_ModelLink", resourceCulture);
            }
        }

        public static string ParametersForSNCurvesOfPrestressingSteelOther {
            get {
                return ResourceManager.GetString("ParametersForSNCurvesOfPrestressingSteelOther", resourceCulture);
            }
        }

        public static string ParametersList_DescriptionHeader {
            get {
                return ResourceManager.GetString("ParametersList_DescriptionHeader", resourceCulture);
            }
        }

        public static string ParametersList_IdentifierHeader {
            get {
                return ResourceManager.GetString("ParametersList_IdentifierHeader", resourceCulture);
            }
        }

        public static string ParametersList_LoadParamsHeaderTT {
            get {
                return ResourceManager.GetString("ParametersList_LoadParamsHeaderTT", resourceCulture);
            }
        }

        public static string ParametersList_NewParamTypeHeader {
            get {
                return ResourceManager.GetString("ParametersList_NewParamTypeHeader", resourceCulture);
            }
        }

        public static string ParametersList_ParametersDefHeader {
            get {
                return ResourceManager.GetString("ParametersList_ParametersDefHeader", resourceCulture);
            }
        }

        public static string ParametersList_ParameterValidationHeader {
            get {
                return ResourceManager.GetString("ParametersList_ParameterValidationHeader", resourceCulture);
            }
        }

        public static string ParametersList_ParamTypeHeader {
            get {
                return ResourceManager.GetString("ParametersList_ParamTypeHeader", resourceCulture);
            }
        }

        public static string ParametersList_ParamValueHeader {
            get {
                return ResourceManager.GetString("ParametersList_ParamValueHeader", resourceCulture);
            }
        }

        public static string ParametersList_ReferenceGuide {
            get {
                return ResourceManager.GetString("ParametersList_ReferenceGuide", resourceCulture);
            }
        }

        public static string ParametersList_SaveParamsHeaderTT {
            get {
                return ResourceManager.GetString("ParametersList_SaveParamsHeaderTT", resourceCulture);
            }
        }

        public static string ParamExpression {
            get {
                return ResourceManager.GetString("ParamExpression", resourceCulture);
            }
        }

        public static string ParamIdNotFilled {
            get {
                return ResourceManager.GetString("ParamIdNotFilled", resourceCulture);
            }
        }

        public static string ParamMatNotFound {
            get {
                return ResourceManager.GetString("ParamMatNotFound", resourceCulture);
            }
        }

        public static string ParamModelLink_IsActive {
            get {
                return ResourceManager.GetString("ParamModelLink_IsActive", resourceCulture);
            }
        }

        public static string ParamModelLinkId {
            get {
                return ResourceManager.GetString("ParamModelLinkId", resourceCulture);
            }
        }

        public static string ParamNotBeamId {
            get {
                return ResourceManager.GetString("ParamNotBeamId", resourceCulture);
            }
        }

        public static string ParamNotBool {
            get {
                return ResourceManager.GetString("ParamNotBool", resourceCulture);
            }
        }

        public static string ParamNotCoordX {
            get {
                return ResourceManager.GetString("ParamNotCoordX", resourceCulture);
            }
        }

        public static string ParamNotCoordY {
            get {
                return ResourceManager.GetString("ParamNotCoordY", resourceCulture);
            }
        }

        public static string ParamNotCoordZ {
            get {
                return ResourceManager.GetString("ParamNotCoordZ", resourceCulture);
            }
        }

        public static string ParamNotDouble {
            get {
                return ResourceManager.GetString("ParamNotDouble", resourceCulture);
            }
        }

        public static string ParamNotInteger {
            get {
                return ResourceManager.GetString("ParamNotInteger", resourceCulture);
            }
        }

        public static string ParamNotNumGroup {
            get {
                return ResourceManager.GetString("ParamNotNumGroup", resourceCulture);
            }
        }

        public static string ParamNotOperarionId {
            get {
                return ResourceManager.GetString("ParamNotOperarionId", resourceCulture);
            }
        }

        public static string ParamNotPropertyId {
            get {
                return ResourceManager.GetString("ParamNotPropertyId", resourceCulture);
            }
        }

        public static string ParamPointValueNotCorrect {
            get {
                return ResourceManager.GetString("ParamPointValueNotCorrect", resourceCulture);
            }
        }

        public static string ParamRequierd3Val {
            get {
                return ResourceManager.GetString("ParamRequierd3Val", resourceCulture);
            }
        }

        public static string Params_Edit_Validation {
            get {
                return ResourceManager.GetString("Params_Edit_Validation", resourceCulture);
            }
        }

        public static string Params_ExpressinonTT {
            get {
                return ResourceManager.GetString("Params_ExpressinonTT", resourceCulture);
            }
        }

        public static string Params_UnitTT {
            get {
                return ResourceManager.GetString("Params_UnitTT", resourceCulture);
            }
        }

        public static string Params_Visible {
            get {
                return ResourceManager.GetString("Params_Visible", resourceCulture);
            }
        }

        public static string ParamSameValue {
            get {
                return ResourceManager.GetString("ParamSameValue", resourceCulture);
            }
        }

        public static string ParamsIntFormatFail {
            get {
                return ResourceManager.GetString("ParamsIntFormatFail", resourceCulture);
            }
        }

        public static string ParamsValidationAllowedItemError {
            get {
                return ResourceManager.GetString("ParamsValidationAllowedItemError", resourceCulture);
            }
        }

        public static string ParamsValidationFail {
            get {
                return ResourceManager.GetString("ParamsValidationFail", resourceCulture);
            }
        }

        public static string ParamsValidationRuleError {
            get {
                return ResourceManager.GetString("ParamsValidationRuleError", resourceCulture);
            }
        }

        public static string ParamToModelPropsLink_LinksDefHeader {
            get {
                return ResourceManager.GetString("ParamToModelPropsLink_LinksDefHeader", resourceCulture);
            }
        }

        public static string ParamToModelPropsLink_LoadDefaults {
            get {
                return ResourceManager.GetString("ParamToModelPropsLink_LoadDefaults", resourceCulture);
            }
        }

        public static string ParamToModelPropsLink_ModelPropHeader {
            get {
                return ResourceManager.GetString("ParamToModelPropsLink_ModelPropHeader", resourceCulture);
            }
        }

        public static string ParamToModelPropsLink_ParameterHeader {
            get {
                return ResourceManager.GetString("ParamToModelPropsLink_ParameterHeader", resourceCulture);
            }
        }

        public static string ParamToModelPropsLink_SetToModelCaption {
            get {
                return ResourceManager.GetString("ParamToModelPropsLink_SetToModelCaption", resourceCulture);
            }
        }

        public static string ParamToModelPropsLink_UpdateFromModelCaption {
            get {
                return ResourceManager.GetString("ParamToModelPropsLink_UpdateFromModelCaption", resourceCulture);
            }
        }

        public static string ParamType {
            get {
                return ResourceManager.GetString("ParamType", resourceCulture);
            }
        }

        public static string ParamUnknowEnum {
            get {
                return ResourceManager.GetString("ParamUnknowEnum", resourceCulture);
            }
        }

        public static string ParamUnknowMaterial {
            get {
                return ResourceManager.GetString("ParamUnknowMaterial", resourceCulture);
            }
        }

        public static string ParamUnknowOperationProperty {
            get {
                return ResourceManager.GetString("ParamUnknowOperationProperty", resourceCulture);
            }
        }

        public static string ParamUnknowType {
            get {
                return ResourceManager.GetString("ParamUnknowType", resourceCulture);
            }
        }

        public static string ParamUnsupported {
            get {
                return ResourceManager.GetString("ParamUnsupported", resourceCulture);
            }
        }

        public static string PartialRibbonGroup_partialRibbonGroup_Header {
            get {
                return ResourceManager.GetString("PartialRibbonGroup_partialRibbonGroup_Header", resourceCulture);
            }
        }

        public static string PartTypeSwitchControl_tt {
            get {
                return ResourceManager.GetString("PartTypeSwitchControl_tt", resourceCulture);
            }
        }

        public static string PatchDevice {
            get {
                return ResourceManager.GetString("PatchDevice", resourceCulture);
            }
        }

        public static string PEn {
            get {
                return ResourceManager.GetString("PEn", resourceCulture);
            }
        }

        public static string PEx {
            get {
                return ResourceManager.GetString("PEx", resourceCulture);
            }
        }

        public static string PickPoint {
            get {
                return ResourceManager.GetString("PickPoint", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_css {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_css", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_cssTT {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_cssTT", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_loads {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_loads", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_loadsTT {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_loadsTT", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_material {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_material", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_materialTT {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_materialTT", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_pictureLoads {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_pictureLoads", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_pictureLoadsTT {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_pictureLoadsTT", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_projectData {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_projectData", resourceCulture);
            }
        }

        public static string Pilo_View_ReportSetupControl_projectDataTT {
            get {
                return ResourceManager.GetString("Pilo_View_ReportSetupControl_projectDataTT", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_Combi {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_Combi", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hGeom {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hGeom", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hLoads {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hLoads", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hProject {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hProject", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hr2 {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hr2", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hr3 {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hr3", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hr4 {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hr4", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_hRes {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_hRes", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_Lc {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_Lc", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_Li {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_Li", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_Mat {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_Mat", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_Model {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_Model", resourceCulture);
            }
        }

        public static string PiloModelerNavigator_ProjectData {
            get {
                return ResourceManager.GetString("PiloModelerNavigator_ProjectData", resourceCulture);
            }
        }

        public static string PinCap {
            get {
                return ResourceManager.GetString("PinCap", resourceCulture);
            }
        }

        public static string PinCapDiameter {
            get {
                return ResourceManager.GetString("PinCapDiameter", resourceCulture);
            }
        }

        public static string PinCapThickness {
            get {
                return ResourceManager.GetString("PinCapThickness", resourceCulture);
            }
        }

        public static string PinOverlap {
            get {
                return ResourceManager.GetString("PinOverlap", resourceCulture);
            }
        }

        public static string PlacementBeam {
            get {
                return ResourceManager.GetString("PlacementBeam", resourceCulture);
            }
        }

        public static string PlacementOriginal {
            get {
                return ResourceManager.GetString("PlacementOriginal", resourceCulture);
            }
        }

        public static string PlateEditor_View_MainView_zoomFitTT {
            get {
                return ResourceManager.GetString("PlateEditor_View_MainView_zoomFitTT", resourceCulture);
            }
        }

        public static string PlateWithSideControl_FrontSideToolTip {
            get {
                return ResourceManager.GetString("PlateWithSideControl_FrontSideToolTip", resourceCulture);
            }
        }

        public static string PlateWithSideControl_Rear_SideToolTip {
            get {
                return ResourceManager.GetString("PlateWithSideControl_Rear_SideToolTip", resourceCulture);
            }
        }

        public static string PlugIn_View___ConSetupDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("PlugIn_View___ConSetupDialog_CancelButton_Content", resourceCulture);
            }
        }

        public static string PlugIn_View___ConSetupDialog_concrSetup_Title {
            get {
                return ResourceManager.GetString("PlugIn_View___ConSetupDialog_concrSetup_Title", resourceCulture);
            }
        }

        public static string PlugIn_View___ConSetupDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("PlugIn_View___ConSetupDialog_OKButton_Content", resourceCulture);
            }
        }

        public static string PlugIn_View_ConSetupDialog_collapseAll {
            get {
                return ResourceManager.GetString("PlugIn_View_ConSetupDialog_collapseAll", resourceCulture);
            }
        }

        public static string PlugIn_View_ConSetupDialog_expandAll {
            get {
                return ResourceManager.GetString("PlugIn_View_ConSetupDialog_expandAll", resourceCulture);
            }
        }

        public static string PlugIn_View_MainGroupBox_RbnConSetup {
            get {
                return ResourceManager.GetString("PlugIn_View_MainGroupBox_RbnConSetup", resourceCulture);
            }
        }

        public static string PlugIn_View_MainGroupBox_RbnConSetupTT {
            get {
                return ResourceManager.GetString("PlugIn_View_MainGroupBox_RbnConSetupTT", resourceCulture);
            }
        }

        public static string PlugIn_View_ReportSetupControl_loads {
            get {
                return ResourceManager.GetString("PlugIn_View_ReportSetupControl_loads", resourceCulture);
            }
        }

        public static string PlugIn_View_ReportSetupControl_loadsTT {
            get {
                return ResourceManager.GetString("PlugIn_View_ReportSetupControl_loadsTT", resourceCulture);
            }
        }

        public static string PlugIn_View_ReportSetupControl_pictureLoads {
            get {
                return ResourceManager.GetString("PlugIn_View_ReportSetupControl_pictureLoads", resourceCulture);
            }
        }

        public static string PlugIn_View_ReportSetupControl_pictureLoadsTT {
            get {
                return ResourceManager.GetString("PlugIn_View_ReportSetupControl_pictureLoadsTT", resourceCulture);
            }
        }

        public static string PlugIn_VM____ConEditorVM_exportToIFCModelFilterString_allFiles {
            get {
                return ResourceManager.GetString("PlugIn_VM____ConEditorVM_exportToIFCModelFilterString_allFiles", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_Check {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_Check", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_DeflectionChecks {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_DeflectionChecks", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_LimitDeflection {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_LimitDeflection", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_MaxDeflection {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_MaxDeflection", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_OverallCheckStatus {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_OverallCheckStatus", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_SectionsChecks {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_SectionsChecks", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_Status {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_Status", resourceCulture);
            }
        }

        public static string PlugInConcreteClient_Results_View_ResultsDetailView_Value {
            get {
                return ResourceManager.GetString("PlugInConcreteClient_Results_View_ResultsDetailView_Value", resourceCulture);
            }
        }

        public static string PlugInData_View___ConSetupDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("PlugInData_View___ConSetupDialog_CancelButton_Content", resourceCulture);
            }
        }

        public static string PlugInData_View___ConSetupDialog_concrSetup_Title {
            get {
                return ResourceManager.GetString("PlugInData_View___ConSetupDialog_concrSetup_Title", resourceCulture);
            }
        }

        public static string PlugInData_View___ConSetupDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("PlugInData_View___ConSetupDialog_OKButton_Content", resourceCulture);
            }
        }

        public static string PlugInData_View_ConSetupDialog_collapseAll {
            get {
                return ResourceManager.GetString("PlugInData_View_ConSetupDialog_collapseAll", resourceCulture);
            }
        }

        public static string PlugInData_View_ConSetupDialog_expandAll {
            get {
                return ResourceManager.GetString("PlugInData_View_ConSetupDialog_expandAll", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_DesignDataControl_dm {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_DesignDataControl_dm", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_DesignDataControl_tx1 {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_DesignDataControl_tx1", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_DesignDataControl_tx2 {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_DesignDataControl_tx2", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_DesignDataControl_tx3 {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_DesignDataControl_tx3", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_DesignDataControl_tx4 {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_DesignDataControl_tx4", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_begPosition {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_begPosition", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_deleteTT {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_deleteTT", resourceCulture);
            }
        }

        public static string PlugInSteelClient_Design_View_LTBLineRestraintListControl_endPosition {
            get {
                return ResourceManager.GetString("PlugInSteelClient_Design_View_LTBLineRestraintListControl_endPosition", resourceCulture);
            }
        }
    }
}
