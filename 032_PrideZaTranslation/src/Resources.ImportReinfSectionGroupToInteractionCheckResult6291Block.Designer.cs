namespace PrideZa.Translation {
    public partial class Resources {

        public static string ImportReinfSectionGroup_Import_Header {
            get {
                return ResourceManager.GetString("ImportReinfSectionGroup_Import_Header", resourceCulture);
            }
        }
        
        public static string ImportSettingGroup_CollorsBtn_Header {
            get {
                return ResourceManager.GetString("ImportSettingGroup_CollorsBtn_Header", resourceCulture);
            }
        }
        
        public static string ImportSettingGroup_CollorsBtnToolTip_Title {
            get {
                return ResourceManager.GetString("ImportSettingGroup_CollorsBtnToolTip_Title", resourceCulture);
            }
        }
        
        public static string ImportSettingGroup_settingG_Header {
            get {
                return ResourceManager.GetString("ImportSettingGroup_settingG_Header", resourceCulture);
            }
        }
        
        public static string ImportSettingGroup_settingUnitsToolTip_Title {
            get {
                return ResourceManager.GetString("ImportSettingGroup_settingUnitsToolTip_Title", resourceCulture);
            }
        }
        
        public static string ImportStarted {
            get {
                return ResourceManager.GetString("ImportStarted", resourceCulture);
            }
        }
        
        public static string ImportTab_ElroLia_Header {
            get {
                return ResourceManager.GetString("ImportTab_ElroLia_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_ElroLiaButton_Header {
            get {
                return ResourceManager.GetString("ImportTab_ElroLiaButton_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_zennefen_Header {
            get {
                return ResourceManager.GetString("ImportTab_zennefen_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_EpwImportElementsItem_Header {
            get {
                return ResourceManager.GetString("ImportTab_EpwImportElementsItem_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_EpwImportMacroItem_Header {
            get {
                return ResourceManager.GetString("ImportTab_EpwImportMacroItem_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_ImportEpwButton_Header {
            get {
                return ResourceManager.GetString("ImportTab_ImportEpwButton_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_ImportRFEMButton_Header {
            get {
                return ResourceManager.GetString("ImportTab_ImportRFEMButton_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_ImportRStabButton_Header {
            get {
                return ResourceManager.GetString("ImportTab_ImportRStabButton_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_ImportSENButton_Header {
            get {
                return ResourceManager.GetString("ImportTab_ImportSENButton_Header", resourceCulture);
            }
        }
        
        public static string ImportTab_Tortetra_Header {
            get {
                return ResourceManager.GetString("ImportTab_Tortetra_Header", resourceCulture);
            }
        }
        
        public static string ImportToIDSetupControl_createGeneralCss {
            get {
                return ResourceManager.GetString("ImportToIDSetupControl_createGeneralCss", resourceCulture);
            }
        }
        
        public static string ImportToIDSetupControl_effectiveWidthType {
            get {
                return ResourceManager.GetString("ImportToIDSetupControl_effectiveWidthType", resourceCulture);
            }
        }
        
        public static string ImportToIDSetupControl_numThickness {
            get {
                return ResourceManager.GetString("ImportToIDSetupControl_numThickness", resourceCulture);
            }
        }

        public static string ImportToIDSetupControl_title {
            get {
                return ResourceManager.GetString("ImportToIDSetupControl_title", resourceCulture);
            }
        }
        
        public static string ImportToIDSetupControl_width {
            get {
                return ResourceManager.GetString("ImportToIDSetupControl_width", resourceCulture);
            }
        }
        
        public static string ImportValue {
            get {
                return ResourceManager.GetString("ImportValue", resourceCulture);
            }
        }
        
        public static string InclinedReinfBarTypeControl_bendUp {
            get {
                return ResourceManager.GetString("InclinedReinfBarTypeControl_bendUp", resourceCulture);
            }
        }
        
        public static string InclinedReinfBarTypeControl_bendUpTT {
            get {
                return ResourceManager.GetString("InclinedReinfBarTypeControl_bendUpTT", resourceCulture);
            }
        }
        
        public static string InclinedReinfBarTypeControl_fullLength {
            get {
                return ResourceManager.GetString("InclinedReinfBarTypeControl_fullLength", resourceCulture);
            }
        }
        
        public static string InclinedReinfBarTypeControl_fullLengthTT {
            get {
                return ResourceManager.GetString("InclinedReinfBarTypeControl_fullLengthTT", resourceCulture);
            }
        }
        
        public static string InclinedReinfBarTypeControl_inputLength {
            get {
                return ResourceManager.GetString("InclinedReinfBarTypeControl_inputLength", resourceCulture);
            }
        }
        
        public static string InclinedReinfBarTypeControl_inputLengthTT {
            get {
                return ResourceManager.GetString("InclinedReinfBarTypeControl_inputLengthTT", resourceCulture);
            }
        }
        
        public static string India_Steel {
            get {
                return ResourceManager.GetString("India_Steel", resourceCulture);
            }
        }
        
        public static string InitialsControl_ReinfInitials_Text {
            get {
                return ResourceManager.GetString("InitialsControl_ReinfInitials_Text", resourceCulture);
            }
        }
        
        public static string InitialsControl_ReinfInitialTypeText_Text {
            get {
                return ResourceManager.GetString("InitialsControl_ReinfInitialTypeText_Text", resourceCulture);
            }
        }
        
        public static string InnerNodesView_deleteNodeToolTip {
            get {
                return ResourceManager.GetString("InnerNodesView_deleteNodeToolTip", resourceCulture);
            }
        }
        
        public static string InnerNodesView_tnodes {
            get {
                return ResourceManager.GetString("InnerNodesView_tnodes", resourceCulture);
            }
        }
        
        public static string InnerSegmentView_begin {
            get {
                return ResourceManager.GetString("InnerSegmentView_begin", resourceCulture);
            }
        }
        
        public static string InnerSegmentView_end {
            get {
                return ResourceManager.GetString("InnerSegmentView_end", resourceCulture);
            }
        }
        
        public static string InnerSegmentView_lhead {
            get {
                return ResourceManager.GetString("InnerSegmentView_lhead", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_AfterLongTermLosses {
            get {
                return ResourceManager.GetString("InputLoadDictionary_AfterLongTermLosses", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_AfterTransfer {
            get {
                return ResourceManager.GetString("InputLoadDictionary_AfterTransfer", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_angleX {
            get {
                return ResourceManager.GetString("InputLoadDictionary_angleX", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_BeforeTransfer {
            get {
                return ResourceManager.GetString("InputLoadDictionary_BeforeTransfer", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_CalculateInitial {
            get {
                return ResourceManager.GetString("InputLoadDictionary_CalculateInitial", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_CheckLimitationTable {
            get {
                return ResourceManager.GetString("InputLoadDictionary_CheckLimitationTable", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_CombinationType {
            get {
                return ResourceManager.GetString("InputLoadDictionary_CombinationType", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_CombinationTypeToolTip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_CombinationTypeToolTip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_ComponentBased {
            get {
                return ResourceManager.GetString("InputLoadDictionary_ComponentBased", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_CssComponent {
            get {
                return ResourceManager.GetString("InputLoadDictionary_CssComponent", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_CssInitials {
            get {
                return ResourceManager.GetString("InputLoadDictionary_CssInitials", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_DeformationPlaneType {
            get {
                return ResourceManager.GetString("InputLoadDictionary_DeformationPlaneType", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_DeltaSigmaPrTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_DeltaSigmaPrTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_direction {
            get {
                return ResourceManager.GetString("InputLoadDictionary_direction", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_explPic1 {
            get {
                return ResourceManager.GetString("InputLoadDictionary_explPic1", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_explPic2 {
            get {
                return ResourceManager.GetString("InputLoadDictionary_explPic2", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_InitialLoadToolTip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_InitialLoadToolTip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_InteractionLimitation {
            get {
                return ResourceManager.GetString("InputLoadDictionary_InteractionLimitation", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_InternalForceType {
            get {
                return ResourceManager.GetString("InputLoadDictionary_InternalForceType", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LimitationType {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LimitationType", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LimitationTypeToolTip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LimitationTypeToolTip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LoadTime {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LoadTime", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LoadTimeTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LoadTimeTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LoadType {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LoadType", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LoadTypeToolTip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LoadTypeToolTip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LongTerm {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LongTerm", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_LongTermLossesTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_LongTermLossesTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_mainStressDir {
            get {
                return ResourceManager.GetString("InputLoadDictionary_mainStressDir", resourceCulture);
            }
        }

        public static string InputLoadDictionary_NotDefinedLimitation {
            get {
                return ResourceManager.GetString("InputLoadDictionary_NotDefinedLimitation", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_NumberOfCssComponentTT {
            get {
                return ResourceManager.GetString("InputLoadDictionary_NumberOfCssComponentTT", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_Occured {
            get {
                return ResourceManager.GetString("InputLoadDictionary_Occured", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_PermanentLoadToolTip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_PermanentLoadToolTip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_Prestressing {
            get {
                return ResourceManager.GetString("InputLoadDictionary_Prestressing", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_PrestressTime {
            get {
                return ResourceManager.GetString("InputLoadDictionary_PrestressTime", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_PrestressTimeTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_PrestressTimeTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_ReinforcementBar {
            get {
                return ResourceManager.GetString("InputLoadDictionary_ReinforcementBar", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_ShortTerm {
            get {
                return ResourceManager.GetString("InputLoadDictionary_ShortTerm", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_ShortTermLossesTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_ShortTermLossesTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SigmaLtlTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SigmaLtlTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SigmaPm0Tooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SigmaPm0Tooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SigmaPmaxTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SigmaPmaxTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SigmaStlTooltip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SigmaStlTooltip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SLSChar {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SLSChar", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SLSFreq {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SLSFreq", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_SLSQP {
            get {
                return ResourceManager.GetString("InputLoadDictionary_SLSQP", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_StagedInternalForcesTT {
            get {
                return ResourceManager.GetString("InputLoadDictionary_StagedInternalForcesTT", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_Tendon {
            get {
                return ResourceManager.GetString("InputLoadDictionary_Tendon", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_TendonsNotInStages {
            get {
                return ResourceManager.GetString("InputLoadDictionary_TendonsNotInStages", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_TimeEffectApplicationTT {
            get {
                return ResourceManager.GetString("InputLoadDictionary_TimeEffectApplicationTT", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_UltimateLimitState {
            get {
                return ResourceManager.GetString("InputLoadDictionary_UltimateLimitState", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_UseInChecks {
            get {
                return ResourceManager.GetString("InputLoadDictionary_UseInChecks", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_UseInChecksToolTip {
            get {
                return ResourceManager.GetString("InputLoadDictionary_UseInChecksToolTip", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_userDir {
            get {
                return ResourceManager.GetString("InputLoadDictionary_userDir", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_UserInput {
            get {
                return ResourceManager.GetString("InputLoadDictionary_UserInput", resourceCulture);
            }
        }
        
        public static string InputLoadDictionary_UserInputInitial {
            get {
                return ResourceManager.GetString("InputLoadDictionary_UserInputInitial", resourceCulture);
            }
        }
        
        public static string InputLoadsActionStagesControl_InitialDeterminationText_Text {
            get {
                return ResourceManager.GetString("InputLoadsActionStagesControl_InitialDeterminationText_Text", resourceCulture);
            }
        }
        
        public static string InputLoadsActionStagesControl_PermanentLoad_Text {
            get {
                return ResourceManager.GetString("InputLoadsActionStagesControl_PermanentLoad_Text", resourceCulture);
            }
        }
        
        public static string InputLoadsActionStagesControl_Prestressing_Text {
            get {
                return ResourceManager.GetString("InputLoadsActionStagesControl_Prestressing_Text", resourceCulture);
            }
        }
        
        public static string InputLoadsActionStagesControl_PrestressingIncrements_Text {
            get {
                return ResourceManager.GetString("InputLoadsActionStagesControl_PrestressingIncrements_Text", resourceCulture);
            }
        }
        
        public static string InputLoadsActionStagesControl_PrestressingTotal_Text {
            get {
                return ResourceManager.GetString("InputLoadsActionStagesControl_PrestressingTotal_Text", resourceCulture);
            }
        }
        
        public static string InputLoadsActionStagesControl_PrestressInputTypeText_Text {
            get {
                return ResourceManager.GetString("InputLoadsActionStagesControl_PrestressInputTypeText_Text", resourceCulture);
            }
        }
        
        public static string InputLoadStagedSectionExtremeControl_DesingLoad_Text {
            get {
                return ResourceManager.GetString("InputLoadStagedSectionExtremeControl_DesingLoad_Text", resourceCulture);
            }
        }
        
        public static string Installed {
            get {
                return ResourceManager.GetString("Installed", resourceCulture);
            }
        }
        
        public static string Installing {
            get {
                return ResourceManager.GetString("Installing", resourceCulture);
            }
        }
        
        public static string InstallPlugins {
            get {
                return ResourceManager.GetString("InstallPlugins", resourceCulture);
            }
        }
        
        public static string InstallSummary {
            get {
                return ResourceManager.GetString("InstallSummary", resourceCulture);
            }
        }
        
        public static string IntDiagramDlg_IntDiagramWindow_Title {
            get {
                return ResourceManager.GetString("IntDiagramDlg_IntDiagramWindow_Title", resourceCulture);
            }
        }
        
        public static string IntegrationSDS2PlugFolder {
            get {
                return ResourceManager.GetString("IntegrationSDS2PlugFolder", resourceCulture);
            }
        }
        
        public static string IntegrationSDS2PlugFolderTitle {
            get {
                return ResourceManager.GetString("IntegrationSDS2PlugFolderTitle", resourceCulture);
            }
        }
        
        public static string IntegrationSDS2SelectPlugFolder {
            get {
                return ResourceManager.GetString("IntegrationSDS2SelectPlugFolder", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_asltid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_asltid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_asyid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_asyid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_aszid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_aszid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell0_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell0_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell1_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell1_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell17_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell17_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell18_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell18_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell2_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell2_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell3_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell3_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_cell4_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_cell4_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_mhltid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_mhltid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_mhyid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_mhyid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_mhzid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_mhzid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_msltid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_msltid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_msyid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_msyid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_mszid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_mszid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_psiltid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_psiltid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_psiyid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_psiyid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633Method2Block_psizid_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633Method2Block_psizid_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell17_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell17_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell18_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell18_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck633ResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("InteractionCheck633ResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell0_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell0_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell1_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell1_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell10_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell10_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell11_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell11_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell2_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell2_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell3_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell3_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell4_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell4_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell5_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell5_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell6_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell6_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell7_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell7_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell8_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell8_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheck634Block_cell9_Text {
            get {
                return ResourceManager.GetString("InteractionCheck634Block_cell9_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell0_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell0_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell1_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell1_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell10_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell10_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell11_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell11_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell12_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell12_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell13_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell13_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell2_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell2_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell3_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell3_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell4_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell4_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell5_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell5_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell6_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell6_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell7_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell7_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell8_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell8_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult61Block_cell9_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult61Block_cell9_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell0_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell0_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell1_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell1_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell10_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell10_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell11_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell11_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell11a_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell11a_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell12_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell12_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell12a_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell12a_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell13_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell13_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell14_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell14_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell15_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell15_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell16_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell16_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell17_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell17_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell2_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell2_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell3_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell3_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell4_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell4_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell5_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell5_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell6_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell6_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell7_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell7_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6291Block_cell8_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell8_Text", resourceCulture);
            }
        }
    }
}
