namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string ConcreteCheckPointApp__MainWindow_mainHostCtrl_Title {
            get {
                return ResourceManager.GetString("ConcreteCheckPointApp__MainWindow_mainHostCtrl_Title", resourceCulture);
            }
        }
        
        public static string ConcreteCheckPointApp__MainWindow_navigatorHostCtrl_Title {
            get {
                return ResourceManager.GetString("ConcreteCheckPointApp__MainWindow_navigatorHostCtrl_Title", resourceCulture);
            }
        }
        
        public static string ConcreteCheckPointApp__MainWindow_propertyHostCtrl_Title {
            get {
                return ResourceManager.GetString("ConcreteCheckPointApp__MainWindow_propertyHostCtrl_Title", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesGFRPPresenter_load {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesGFRPPresenter_load", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesGFRPPresenter_restore {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesGFRPPresenter_restore", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesGFRPPresenter_save {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesGFRPPresenter_save", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesGFRPPresenter_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesGFRPPresenter_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesPresenter_load {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesPresenter_load", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesPresenter_restore {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesPresenter_restore", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesPresenter_restoreNAD {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesPresenter_restoreNAD", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesPresenter_save {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesPresenter_save", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesPresenter_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesPresenter_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesSIAPresenter_load {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesSIAPresenter_load", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesSIAPresenter_restore {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesSIAPresenter_restore", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesSIAPresenter_save {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesSIAPresenter_save", resourceCulture);
            }
        }
        
        public static string ConcreteCodeValuesSIAPresenter_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConcreteCodeValuesSIAPresenter_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConcreteKappa {
            get {
                return ResourceManager.GetString("ConcreteKappa", resourceCulture);
            }
        }
        
        public static string ConcreteKappaTT {
            get {
                return ResourceManager.GetString("ConcreteKappaTT", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataEc2Control_Calculated_Description {
            get {
                return ResourceManager.GetString("ConcreteMemberDataEc2Control_Calculated_Description", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataEc2Control_MemberData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConcreteMemberDataEc2Control_MemberData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataEc2Control_User_input_Description {
            get {
                return ResourceManager.GetString("ConcreteMemberDataEc2Control_User_input_Description", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataGFRPControl_Calculated_Description {
            get {
                return ResourceManager.GetString("ConcreteMemberDataGFRPControl_Calculated_Description", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataGFRPControl_MemberData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConcreteMemberDataGFRPControl_MemberData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataGFRPControl_User_input_Description {
            get {
                return ResourceManager.GetString("ConcreteMemberDataGFRPControl_User_input_Description", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataSIAControl_Calculated_Description {
            get {
                return ResourceManager.GetString("ConcreteMemberDataSIAControl_Calculated_Description", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataSIAControl_CreepCoeffInfinityValue_Text {
            get {
                return ResourceManager.GetString("ConcreteMemberDataSIAControl_CreepCoeffInfinityValue_Text", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataSIAControl_MemberData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ConcreteMemberDataSIAControl_MemberData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ConcreteMemberDataSIAControl_User_input_Description {
            get {
                return ResourceManager.GetString("ConcreteMemberDataSIAControl_User_input_Description", resourceCulture);
            }
        }
        
        public static string ConcreteMoisture {
            get {
                return ResourceManager.GetString("ConcreteMoisture", resourceCulture);
            }
        }
        
        public static string ConcreteSetupEC2Presentation_Description_Text {
            get {
                return ResourceManager.GetString("ConcreteSetupEC2Presentation_Description_Text", resourceCulture);
            }
        }
        
        public static string ConcreteSetupEC2Presentation_Header_Text {
            get {
                return ResourceManager.GetString("ConcreteSetupEC2Presentation_Header_Text", resourceCulture);
            }
        }
        
        public static string ConcreteSetupEC2Presentation_Member_Text {
            get {
                return ResourceManager.GetString("ConcreteSetupEC2Presentation_Member_Text", resourceCulture);
            }
        }
        
        public static string ConcreteStrengthReductionControl_BeamReductionFactorKcDescription {
            get {
                return ResourceManager.GetString("ConcreteStrengthReductionControl_BeamReductionFactorKcDescription", resourceCulture);
            }
        }
        
        public static string ConcreteStrengthReductionControl_buttonCancel_Content {
            get {
                return ResourceManager.GetString("ConcreteStrengthReductionControl_buttonCancel_Content", resourceCulture);
            }
        }
        
        public static string ConcreteStrengthReductionControl_buttonOK_Content {
            get {
                return ResourceManager.GetString("ConcreteStrengthReductionControl_buttonOK_Content", resourceCulture);
            }
        }
        
        public static string ConcreteStrengthReductionControl_ColumnReductionFactorKcDescription {
            get {
                return ResourceManager.GetString("ConcreteStrengthReductionControl_ColumnReductionFactorKcDescription", resourceCulture);
            }
        }
        
        public static string ConcreteStrengthReductionControl_CustomValue {
            get {
                return ResourceManager.GetString("ConcreteStrengthReductionControl_CustomValue", resourceCulture);
            }
        }
        
        public static string ConcServicePointGui__RibbonControl_About_Header {
            get {
                return ResourceManager.GetString("ConcServicePointGui__RibbonControl_About_Header", resourceCulture);
            }
        }
        
        public static string ConcServicePointGui__RibbonControl_Restore_layout_to_default_Header {
            get {
                return ResourceManager.GetString("ConcServicePointGui__RibbonControl_Restore_layout_to_default_Header", resourceCulture);
            }
        }
        
        public static string ConcServicePointGui__RibbonControl_viewTab_Header {
            get {
                return ResourceManager.GetString("ConcServicePointGui__RibbonControl_viewTab_Header", resourceCulture);
            }
        }
        
        public static string ConcServicePointGui__RibbonControl_Windows_visibility_Header {
            get {
                return ResourceManager.GetString("ConcServicePointGui__RibbonControl_Windows_visibility_Header", resourceCulture);
            }
        }
        
        public static string ConcServicePointGui_StatusBar___StatusBarControl_statusBarTxt_Text {
            get {
                return ResourceManager.GetString("ConcServicePointGui_StatusBar___StatusBarControl_statusBarTxt_Text", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_addCss {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_addCss", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_asiLgTT {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_asiLgTT", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_css {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_css", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_editCss {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_editCss", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_Footbridge {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_Footbridge", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_name {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_name", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_nameTT {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_nameTT", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_notRCss {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_notRCss", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_Railwaybridge {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_Railwaybridge", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_Roadbridge {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_Roadbridge", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_role {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_role", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_roleTT {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_roleTT", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_StandardKce {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_StandardKce", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_type {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_type", resourceCulture);
            }
        }
        
        public static string ConfiguratorModule_Views_DataView_typeTT {
            get {
                return ResourceManager.GetString("ConfiguratorModule_Views_DataView_typeTT", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_add {
            get {
                return ResourceManager.GetString("ConListGroupBox_add", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_addTT {
            get {
                return ResourceManager.GetString("ConListGroupBox_addTT", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_copy {
            get {
                return ResourceManager.GetString("ConListGroupBox_copy", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_copyTT {
            get {
                return ResourceManager.GetString("ConListGroupBox_copyTT", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_edit {
            get {
                return ResourceManager.GetString("ConListGroupBox_edit", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_editTT {
            get {
                return ResourceManager.GetString("ConListGroupBox_editTT", resourceCulture);
            }
        }
        
        public static string ConListGroupBox_title_Header {
            get {
                return ResourceManager.GetString("ConListGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header_ {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header}", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_MprlRibbonGroup_mprl {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_MprlRibbonGroup_mprl", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_MprlRibbonGroup_mprlTT {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_MprlRibbonGroup_mprlTT", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_drawMesh {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_drawMesh", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_drawMeshTT {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_drawMeshTT", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_extreme {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_extreme", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_extremeTT {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_extremeTT", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPoints {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPoints", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsTTD {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsTTD", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValues {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValues", resourceCulture);
            }
        }
        
        public static string ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValuesTTD {
            get {
                return ResourceManager.GetString("ConModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValuesTTD", resourceCulture);
            }
        }
        
        public static string ConnectionCanNotBeImporterd {
            get {
                return ResourceManager.GetString("ConnectionCanNotBeImporterd", resourceCulture);
            }
        }
        
        public static string ConnectionCanNotBeImporterdTitle {
            get {
                return ResourceManager.GetString("ConnectionCanNotBeImporterdTitle", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_conn {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_conn", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_delete_string {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_delete_string", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_designM {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_designM", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_edit_string {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_edit_string", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_node {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_node", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_sel {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_sel", resourceCulture);
            }
        }
        
        public static string ConnectionDesciptorsControlForBIM_supp {
            get {
                return ResourceManager.GetString("ConnectionDesciptorsControlForBIM_supp", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_csv {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_csv", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_designM {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_designM", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_elementCnt {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_elementCnt", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_node {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_node", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_run {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_run", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_sel {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_sel", resourceCulture);
            }
        }
        
        public static string ConnectionDescriptorsControl_supp {
            get {
                return ResourceManager.GetString("ConnectionDescriptorsControl_supp", resourceCulture);
            }
        }
        
        public static string ConnectionGroupsLabelTT {
            get {
                return ResourceManager.GetString("ConnectionGroupsLabelTT", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_addCss {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_addCss", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_asiLgTT {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_asiLgTT", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_ConnBeams_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_ConnBeams_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_css {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_css", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_Designcode_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_Designcode_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_editCss {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_editCss", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_Footbridge {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_Footbridge", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_name {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_name", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_nameTT {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_nameTT", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_notRCss {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_notRCss", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_Railwaybridge {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_Railwaybridge", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_Roadbridge {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_Roadbridge", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_role {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_role", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_roleTT {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_roleTT", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_StandardKce {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_StandardKce", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_txt1_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_txt1_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_txt2_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_txt2_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_txt3_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_txt3_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_txt4_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_txt4_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_type {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_type", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_Typeofstructure_Text {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_Typeofstructure_Text", resourceCulture);
            }
        }
        
        public static string ConnectionPageBIMWizard_typeTT {
            get {
                return ResourceManager.GetString("ConnectionPageBIMWizard_typeTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Check_View____ResultsGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Check_View____ResultsGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View____LoadsView_hMx_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View____LoadsView_hMx_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View____LoadsView_hMy_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View____LoadsView_hMy_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View____LoadsView_hMz_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View____LoadsView_hMz_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View____LoadsView_hVy_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View____LoadsView_hVy_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View____LoadsView_hVz_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View____LoadsView_hVz_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_____LoadOperationGroup_loadOperationGroup_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_____LoadOperationGroup_loadOperationGroup_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCS {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCS", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCShead {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCShead", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCSheadTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCSheadTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabel {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabel", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelhead {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelhead", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_LoadsView_mxTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_LoadsView_mxTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_LoadsView_myTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_LoadsView_myTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_LoadsView_mzTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_LoadsView_mzTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_LoadsView_nTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_LoadsView_nTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_LoadsView_vyTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_LoadsView_vyTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Loads_View_LoadsView_vzTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Loads_View_LoadsView_vzTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_color {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_color", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_colorTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_colorTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_defaultBtn {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_defaultBtn", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_intro {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_intro", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_moreC {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_moreC", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_name {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_name", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_nameTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_nameTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_PaletteSetting_title {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_PaletteSetting_title", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_Ribbon_____GalleryGroup_gallery_group_Header {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_Ribbon_____GalleryGroup_gallery_group_Header", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_gallery {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_gallery", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_galleryAdd {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_galleryAdd", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_galleryAddTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_galleryAddTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_galleryTT {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Main_View_Ribbon_GalleryGroup_galleryTT", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportAllConnectionsToIFC_ScreenTip_Description {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportAllConnectionsToIFC_ScreenTip_Descripti" +
                        "on", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportAllConnectionsToIFC_ScreenTip_Title {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportAllConnectionsToIFC_ScreenTip_Title", resourceCulture);
            }
        }
        
        public static string ConnectionPlugIn_Report_View____ExportGroup_exportAllConnectionsToIFC_Text {
            get {
                return ResourceManager.GetString("ConnectionPlugIn_Report_View____ExportGroup_exportAllConnectionsToIFC_Text", resourceCulture);
            }
        }
    }
}
