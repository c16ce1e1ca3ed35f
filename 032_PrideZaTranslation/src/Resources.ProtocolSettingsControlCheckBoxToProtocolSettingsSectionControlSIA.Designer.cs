namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string ProtocolSettingsControlCheckBox_UnSelectAll_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlCheckBox_UnSelectAll_Content", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlListView_DetailedSettings_Header {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlListView_DetailedSettings_Header", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlListView_Print_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlListView_Print_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsControlListView_SectionName_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsControlListView_SectionName_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_DesignBeams {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_DesignBeams", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_DesignBeamsToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_DesignBeamsToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_EditTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_EditTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_EquivalentLoad {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_EquivalentLoad", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_EquivalentLoadToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_EquivalentLoadToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Explanations {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Explanations", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_ExplanationsToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_ExplanationsToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_GeometryDesignBeam {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_GeometryDesignBeam", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_GeometryDesignBeamToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_GeometryDesignBeamToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_GeometryTendon {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_GeometryTendon", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_GeometryTendonToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_GeometryTendonToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Losses {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Losses", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_LossesToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_LossesToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Name {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Name", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_NameToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_NameToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Nonconformity {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Nonconformity", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_NonconformityToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_NonconformityToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Picture {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Picture", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_PictureToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_PictureToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Positions {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Positions", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_PositionsToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_PositionsToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_ProtocolSettingsDesignBeam_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_ProtocolSettingsDesignBeam_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_SelectAll {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_SelectAll", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Setting {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Setting", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_SettingToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_SettingToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Stages {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Stages", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_StagesToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_StagesToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Stress {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Stress", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_StressToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_StressToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_Tendons {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_Tendons", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_TendonsSummary {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_TendonsSummary", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_TendonsSummaryToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_TendonsSummaryToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_TendonsToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_TendonsToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamControl_UnselectAll {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamControl_UnselectAll", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_ConstructionStages {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_ConstructionStages", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_ConstructionStagesToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_ConstructionStagesToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_DesignBeamsList {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_DesignBeamsList", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_DesignBeamsListToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_DesignBeamsListToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_PrestressMatList {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_PrestressMatList", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_PrestressMatListToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_PrestressMatListToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_ProjectData {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_ProjectData", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_ProjectDataToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_ProjectDataToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_SelectAll_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_SelectAll_Content", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_Summary {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_Summary", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_SummaryToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_SummaryToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_TableOfContents {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_TableOfContents", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_TableOfContentsToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_TableOfContentsToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_TendonsList {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_TendonsList", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_TendonsListToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_TendonsListToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsCheckBox_UnSelectAll_Content {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsCheckBox_UnSelectAll_Content", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsDesignBeamsControl_Document_settings_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolSettingsDesignBeamsControl_Document_settings_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_all {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_all", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_checkPictures {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_checkPictures", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_checkPicturesTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_checkPicturesTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_detailed {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_detailed", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_detailedTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_detailedTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_expl {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_expl", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_explTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_explTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_extreme {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_extreme", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_no {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_no", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_nonconf {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_nonconf", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_nonconfTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_nonconfTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_pictureHeight {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_pictureHeight", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_pictureHeightTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_pictureHeightTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_pictures {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_pictures", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_picturesTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_picturesTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_pictureWidth {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_pictureWidth", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_pictureWidthTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_pictureWidthTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_SectionProtocolSetting_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_SectionProtocolSetting_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_tables {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_tables", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemControl_tablesTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemControl_tablesTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemPictureList_PictureName_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemPictureList_PictureName_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemPictureList_Print_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemPictureList_Print_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemTableList_Print_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemTableList_Print_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsItemTableList_TableName_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsItemTableList_TableName_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_BasicDataEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_BasicDataEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_LoadsEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_LoadsEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop00_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop00_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop01_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop01_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop02_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop02_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop11_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop11_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop111_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop111_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop1111_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop1111_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop11L_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop11L_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop11S_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop11S_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop12_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop12_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop12L_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop12L_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop12S_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop12S_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop13_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop13_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop14_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop14_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop15_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop15_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop21_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop21_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop5_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop5_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop6_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop6_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop7_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop7_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop8_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop8_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_Prop9_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_Prop9_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResCheckFireResistance_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResCheckFireResistance_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSBrittleFailureECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSBrittleFailureECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSCheckCrackWidthEC2_1_1Ex_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSCheckCrackWidthEC2_1_1Ex_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSCheckCrackWidthEC2_1_1ExL_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSCheckCrackWidthEC2_1_1ExL_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSCheckCrackWidthEC2_1_1ExS_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSCheckCrackWidthEC2_1_1ExS_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSDeflectionECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSDeflectionECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSStiffnessECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSStiffnessECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSStressLimitationECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSStressLimitationECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSStressLimitationECENExL_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSStressLimitationECENExL_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResSLSStressLimitationECENExS_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResSLSStressLimitationECENExS_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResULSCheckDetailingECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResULSCheckDetailingECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResULSCheckInteractionECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResULSCheckInteractionECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResULSCheckMNKappaECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResULSCheckMNKappaECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResULSCheckResponseEC2_1_1Ex_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResULSCheckResponseEC2_1_1Ex_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResULSCheckShearECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResULSCheckShearECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResULSCheckTorsionECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResULSCheckTorsionECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_ResultDiagramCapacityEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_ResultDiagramCapacityEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlEc2_SectionProtocolSetting_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlEc2_SectionProtocolSetting_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_BasicDataEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_BasicDataEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_LoadsEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_LoadsEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_Prop00_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_Prop00_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_Prop01_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_Prop01_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_Prop1111_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_Prop1111_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_Prop5_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_Prop5_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_Prop6_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_Prop6_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_ResULSCheckMNKappaECENEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_ResULSCheckMNKappaECENEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_ResULSCheckResponseEC2_1_1Ex_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_ResULSCheckResponseEC2_1_1Ex_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_ResultDiagramCapacityEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_ResultDiagramCapacityEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlGFRP_SectionProtocolSetting_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlGFRP_SectionProtocolSetting_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_BasicDataEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_BasicDataEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_LoadsEx_Text {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_LoadsEx_Text", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_Prop00_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_Prop00_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_Prop01_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_Prop01_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_Prop02_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_Prop02_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_Prop11_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_Prop11_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_Prop111_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_Prop111_ToolTip", resourceCulture);
            }
        }
        
        public static string ProtocolSettingsSectionControlSIA_Prop1111_ToolTip {
            get {
                return ResourceManager.GetString("ProtocolSettingsSectionControlSIA_Prop1111_ToolTip", resourceCulture);
            }
        }
    }
}
