namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string ProjectDataPresentation_EC2_CodeENDescriptionControl_fatigueTT {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENDescriptionControl_fatigueTT", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENDescriptionControl_Functionality {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENDescriptionControl_Functionality", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_AUSTRIA {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_AUSTRIA", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_BEL {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_BEL", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_CSN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_CSN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_DIN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_DIN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_EN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_EN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_na {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_na", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_NEN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_NEN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_PN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_PN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_Singapore {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_Singapore", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_STN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_STN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENSettingControl_UK {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENSettingControl_UK", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_SIA___CodeSIADescriptionControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_SIA___CodeSIADescriptionControl_projectData_PresentedObjectTy" +
                        "peName", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_SIA___CodeSIASettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_SIA___CodeSIASettingControl_projectData_PresentedObjectTypeN" +
                        "ame", resourceCulture);
            }
        }
        
        public static string ProjectDataPresenter_Author_Text {
            get {
                return ResourceManager.GetString("ProjectDataPresenter_Author_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataPresenter_Dateofcreate_Text {
            get {
                return ResourceManager.GetString("ProjectDataPresenter_Dateofcreate_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataPresenter_Description_Text {
            get {
                return ResourceManager.GetString("ProjectDataPresenter_Description_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataPresenter_Header_Text {
            get {
                return ResourceManager.GetString("ProjectDataPresenter_Header_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataPresenter_name_Text {
            get {
                return ResourceManager.GetString("ProjectDataPresenter_name_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataPresenter_projectDataBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("ProjectDataPresenter_projectDataBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSettings_analysisResults {
            get {
                return ResourceManager.GetString("ProjectItemReportSettings_analysisResults", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSettings_GMNIA {
            get {
                return ResourceManager.GetString("ProjectItemReportSettings_GMNIA", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSettings_LBA {
            get {
                return ResourceManager.GetString("ProjectItemReportSettings_LBA", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSettings_MNA {
            get {
                return ResourceManager.GetString("ProjectItemReportSettings_MNA", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_all {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_all", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_allCostEstimations {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_allCostEstimations", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_axo {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_axo", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_bom {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_bom", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_bw {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_bw", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_clipbox {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_clipbox", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_colors {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_colors", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_costEstimation {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_costEstimation", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_css {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_css", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_dirX {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_dirX", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_dirY {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_dirY", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_dirZ {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_dirZ", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_drawings {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_drawings", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_explanation {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_explanation", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_explanationTable {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_explanationTable", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_extreme {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_extreme", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_formulas {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_formulas", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_full {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_full", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_gallery {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_gallery", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_model {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_model", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_no {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_no", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_noCostEstimation {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_noCostEstimation", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_noExplanation {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_noExplanation", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_noFormulas {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_noFormulas", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_results {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_results", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_stress {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_stress", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_summary {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_summary", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_table {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_table", resourceCulture);
            }
        }
        
        public static string ProjectItemReportSetup_tlight {
            get {
                return ResourceManager.GetString("ProjectItemReportSetup_tlight", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_at {
            get {
                return ResourceManager.GetString("ProjectItemsControl_at", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_atTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_atTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_calc {
            get {
                return ResourceManager.GetString("ProjectItemsControl_calc", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_calcTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_calcTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_Capacitydesign_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_Capacitydesign_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_deleteTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_deleteTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_des {
            get {
                return ResourceManager.GetString("ProjectItemsControl_des", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_designCodeEdition {
            get {
                return ResourceManager.GetString("ProjectItemsControl_designCodeEdition", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_designSubcode {
            get {
                return ResourceManager.GetString("ProjectItemsControl_designSubcode", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_desTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_desTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_Fatigue_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_Fatigue_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_FireResistance_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_FireResistance_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_HorizontalTying_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_HorizontalTying_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_Jointdesignresistance_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_Jointdesignresistance_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_name {
            get {
                return ResourceManager.GetString("ProjectItemsControl_name", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_nameTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_nameTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_openFolder {
            get {
                return ResourceManager.GetString("ProjectItemsControl_openFolder", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_projectitems {
            get {
                return ResourceManager.GetString("ProjectItemsControl_projectitems", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_report {
            get {
                return ResourceManager.GetString("ProjectItemsControl_report", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_reportAddTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_reportAddTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_reportClearTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_reportClearTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_reportEditTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_reportEditTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_reportTT {
            get {
                return ResourceManager.GetString("ProjectItemsControl_reportTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_Stiffness_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_Stiffness_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsControl_StressStrain_Description {
            get {
                return ResourceManager.GetString("ProjectItemsControl_StressStrain_Description", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_Capacitydesign {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_Capacitydesign", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_CapacitydesignTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_CapacitydesignTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_Fatigue {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_Fatigue", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_FatigueTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_FatigueTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_FireResistance {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_FireResistance", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_FireResistanceTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_FireResistanceTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_HorizontalTying {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_HorizontalTying", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_HorizontalTyingTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_HorizontalTyingTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_Jointdesignresistance {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_Jointdesignresistance", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_JointdesignresistanceTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_JointdesignresistanceTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_Stiffness {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_Stiffness", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_StiffnessTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_StiffnessTT", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_StressStrain {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_StressStrain", resourceCulture);
            }
        }
        
        public static string ProjectItemsGroupDictionary_StressStrainTT {
            get {
                return ResourceManager.GetString("ProjectItemsGroupDictionary_StressStrainTT", resourceCulture);
            }
        }
        
        public static string ProjectParameters {
            get {
                return ResourceManager.GetString("ProjectParameters", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_groupBox1_Header {
            get {
                return ResourceManager.GetString("ProjectSettingControl_groupBox1_Header", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_label2_Text {
            get {
                return ResourceManager.GetString("ProjectSettingControl_label2_Text", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_label3_Text {
            get {
                return ResourceManager.GetString("ProjectSettingControl_label3_Text", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_Project_Description_Text {
            get {
                return ResourceManager.GetString("ProjectSettingControl_Project_Description_Text", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_Project_Name_Text {
            get {
                return ResourceManager.GetString("ProjectSettingControl_Project_Name_Text", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectSettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectSettingControl_ProjectNo_Text {
            get {
                return ResourceManager.GetString("ProjectSettingControl_ProjectNo_Text", resourceCulture);
            }
        }
        
        public static string ProjectSettings_GroupSection_Code {
            get {
                return ResourceManager.GetString("ProjectSettings_GroupSection_Code", resourceCulture);
            }
        }
        
        public static string ProjectSettings_GroupSection_Material {
            get {
                return ResourceManager.GetString("ProjectSettings_GroupSection_Material", resourceCulture);
            }
        }
        
        public static string ProjectSettings_GroupSection_Project {
            get {
                return ResourceManager.GetString("ProjectSettings_GroupSection_Project", resourceCulture);
            }
        }
        
        public static string ProjectSettings_GroupSection_Solver {
            get {
                return ResourceManager.GetString("ProjectSettings_GroupSection_Solver", resourceCulture);
            }
        }
        
        public static string PropEditDialog_CancelBtn_Content {
            get {
                return ResourceManager.GetString("PropEditDialog_CancelBtn_Content", resourceCulture);
            }
        }
        
        public static string PropEditDialog_OkBtn_Content {
            get {
                return ResourceManager.GetString("PropEditDialog_OkBtn_Content", resourceCulture);
            }
        }
        
        public static string PropEditWindow_CancelBtn_Content {
            get {
                return ResourceManager.GetString("PropEditWindow_CancelBtn_Content", resourceCulture);
            }
        }
        
        public static string PropEditWindow_OkBtn_Content {
            get {
                return ResourceManager.GetString("PropEditWindow_OkBtn_Content", resourceCulture);
            }
        }
        
        public static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }
        
        public static string PropertyGrid_MaxThicknessAddError {
            get {
                return ResourceManager.GetString("PropertyGrid.MaxThicknessAddError", resourceCulture);
            }
        }
        
        public static string PropListCollectionCombo_EditLibraryButton_ToolTip {
            get {
                return ResourceManager.GetString("PropListCollectionCombo_EditLibraryButton_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_all {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_all", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_checkPictures {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_checkPictures", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_checkPicturesTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_checkPicturesTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_detailed {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_detailed", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_detailedTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_detailedTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_expl {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_expl", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_explTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_explTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_extreme {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_extreme", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_no {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_no", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_nonconf {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_nonconf", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_nonconfTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_nonconfTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_pictureHeight {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_pictureHeight", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_pictureHeightTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_pictureHeightTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_pictures {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_pictures", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_picturesTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_picturesTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_pictureWidth {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_pictureWidth", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_pictureWidthTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_pictureWidthTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_SectionProtocolSetting_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_SectionProtocolSetting_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_tables {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_tables", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingControl_tablesTip {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingControl_tablesTip", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingPictureList_PictureName_Text {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingPictureList_PictureName_Text", resourceCulture);
            }
        }
        
        public static string ProtocolCheckSettingPictureList_Print_Text {
            get {
                return ResourceManager.GetString("ProtocolCheckSettingPictureList_Print_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_BOM {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_BOM", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_BOMPrice {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_BOMPrice", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_BOMPriceTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_BOMPriceTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_BOMTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_BOMTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_Combination {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_Combination", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_CombinationTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_CombinationTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_CrossSection {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_CrossSection", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_CrossSectionTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_CrossSectionTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_DesignGroup {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_DesignGroup", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_DesignGroupTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_DesignGroupTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_DesignMember {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_DesignMember", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_DesignMemberTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_DesignMemberTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_Document_settings_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_Document_settings_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_Material {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_Material", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_MaterialTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_MaterialTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_NewSettings_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_NewSettings_Content", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_PrintAll {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_PrintAll", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_PrintAny {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_PrintAny", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_ProjectData {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_ProjectData", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_ProjectDataTT {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_ProjectDataTT", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_SelectAll_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_SelectAll_Content", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_TableOfContents {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_TableOfContents", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_TableOfContentsToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_TableOfContentsToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControl_UnSelectAll_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsControl_UnSelectAll_Content", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_ConcreteSetupEC2Ex_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_ConcreteSetupEC2Ex_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_ConcreteSetupEC2Ex2_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_ConcreteSetupEC2Ex2_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_materials {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_materials", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_members {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_members", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_ProjectDataEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_ProjectDataEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_PropContents_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_PropContents_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_PropContentsText_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_PropContentsText_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_reinfSects {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_reinfSects", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_SectionListEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_SectionListEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlCheckBox_SelectAll_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_SelectAll_Content", resourceCulture);
            }
        }
    }
}
