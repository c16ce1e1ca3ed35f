namespace PrideZa.Translation {
    using System.CodeDom.Compiler;
    using System.Resources;
    
    public partial class Resources {

        public static string StructModelViewerTab_StructuralModelDataLabels
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_StructuralModelDataLabels", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_StructuralModelLcs
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_StructuralModelLcs", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_StructuralModelLoadCases
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_StructuralModelLoadCases", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Structure
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_Structure", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ULS
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_ULS", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ViewSettings
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_ViewSettings", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ViewToolbox
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_ViewToolbox", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Windows_visibility_Header
        {
            get
            {
                return ResourceManager.GetString("StructModelViewerTab_Windows_visibility_Header", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_AnalysisModel
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_AnalysisModel", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Code_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Code_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Crosssection_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Crosssection_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Current_Design_Group_Header
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Current_Design_Group_Header", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Current_Design_Member_Header
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Current_Design_Member_Header", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_DesignMembers_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_DesignMembers_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_DesignMembersCount_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_DesignMembersCount_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_DGName_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_DGName_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_DGResult_Header
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_DGResult_Header", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_DGType_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_DGType_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_DMName_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_DMName_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Length_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Length_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Material_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Material_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NA_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NA_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NationalCode
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NationalCode", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofElements1D
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofElements1D", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofLc
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofLc", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofMembers1D
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofMembers1D", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofMembers2D
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofMembers2D", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofNodes
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofNodes", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofQuads
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofQuads", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumberofTrias
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumberofTrias", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_NumCss
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_NumCss", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_OverallCheckStatus
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_OverallCheckStatus", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Project_Data_Header
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Project_Data_Header", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Project_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Project_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_StructuralModel
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_StructuralModel", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Thickness_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Thickness_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelInfoControl_Weight_Text
        {
            get
            {
                return ResourceManager.GetString("StructuralModelInfoControl_Weight_Text", resourceCulture);
            }
        }
        
        public static string StructuralModelPresenterGUI_ColorSpectrumControl_ColorSpectrum
        {
            get
            {
                return ResourceManager.GetString("StructuralModelPresenterGUI_ColorSpectrumControl_ColorSpectrum", resourceCulture);
            }
        }
        
        public static string StructureAppearance_AllMembersSolid
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_AllMembersSolid", resourceCulture);
            }
        }
        
        public static string StructureAppearance_AllMembersSolidTT
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_AllMembersSolidTT", resourceCulture);
            }
        }
        
        public static string StructureAppearance_CurentMemberSolid
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_CurentMemberSolid", resourceCulture);
            }
        }
        
        public static string StructureAppearance_CurentMemberSolidTT
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_CurentMemberSolidTT", resourceCulture);
            }
        }
        
        public static string StructureAppearance_LabelBgToolTip_Text
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_LabelBgToolTip_Text", resourceCulture);
            }
        }
        
        public static string StructureAppearance_LabelOnToolTip_Text
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_LabelOnToolTip_Text", resourceCulture);
            }
        }
        
        public static string StructureAppearance_viewSG_Header
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_viewSG_Header", resourceCulture);
            }
        }
        
        public static string StructureAppearance_WireModel
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_WireModel", resourceCulture);
            }
        }
        
        public static string StructureAppearance_WireModelTT
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_WireModelTT", resourceCulture);
            }
        }
        
        public static string StructureAppearance_zoomCurrent_Header
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_zoomCurrent_Header", resourceCulture);
            }
        }
        
        public static string StructureAppearance_zoomCurrentToolTip_Text
        {
            get
            {
                return ResourceManager.GetString("StructureAppearance_zoomCurrentToolTip_Text", resourceCulture);
            }
        }
        
        public static string StructureData_Button1_Header
        {
            get
            {
                return ResourceManager.GetString("StructureData_Button1_Header", resourceCulture);
            }
        }
        
        public static string StructureData_Button1ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("StructureData_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string StructureData_Button2_Header
        {
            get
            {
                return ResourceManager.GetString("StructureData_Button2_Header", resourceCulture);
            }
        }
        
        public static string StructureData_Button2ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("StructureData_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string StructureData_StructureData_Header
        {
            get
            {
                return ResourceManager.GetString("StructureData_StructureData_Header", resourceCulture);
            }
        }
        
        public static string StructureDataGroup_Button1_Header
        {
            get
            {
                return ResourceManager.GetString("StructureDataGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string StructureDataGroup_Button1ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("StructureDataGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string StructureDataGroup_Button2_Header
        {
            get
            {
                return ResourceManager.GetString("StructureDataGroup_Button2_Header", resourceCulture);
            }
        }
        
        public static string StructureDataGroup_Button2ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("StructureDataGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string StructureDataGroup_StructureData_Header
        {
            get
            {
                return ResourceManager.GetString("StructureDataGroup_StructureData_Header", resourceCulture);
            }
        }
        
        public static string SummaryResultsGroup_resultsRibbonGroup_Header
        {
            get
            {
                return ResourceManager.GetString("SummaryResultsGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string SummaryTabControl_type
        {
            get
            {
                return ResourceManager.GetString("SummaryTabControl_type", resourceCulture);
            }
        }
        
        public static string Support3DView_free
        {
            get
            {
                return ResourceManager.GetString("Support3DView_free", resourceCulture);
            }
        }
        
        public static string Support3DView_lengthSupp
        {
            get
            {
                return ResourceManager.GetString("Support3DView_lengthSupp", resourceCulture);
            }
        }
        
        public static string Support3DView_nodeTT
        {
            get
            {
                return ResourceManager.GetString("Support3DView_nodeTT", resourceCulture);
            }
        }
        
        public static string Support3DView_nsupp
        {
            get
            {
                return ResourceManager.GetString("Support3DView_nsupp", resourceCulture);
            }
        }
        
        public static string Support3DView_rigid
        {
            get
            {
                return ResourceManager.GetString("Support3DView_rigid", resourceCulture);
            }
        }
        
        public static string Support3DView_SelectSupp
        {
            get
            {
                return ResourceManager.GetString("Support3DView_SelectSupp", resourceCulture);
            }
        }
        
        public static string Support3DView_tnodes
        {
            get
            {
                return ResourceManager.GetString("Support3DView_tnodes", resourceCulture);
            }
        }
        
        public static string Support3DView_widthTT
        {
            get
            {
                return ResourceManager.GetString("Support3DView_widthTT", resourceCulture);
            }
        }
        
        public static string Support3DView_zSupp
        {
            get
            {
                return ResourceManager.GetString("Support3DView_zSupp", resourceCulture);
            }
        }
        
        public static string Support3DView_zSuppTT
        {
            get
            {
                return ResourceManager.GetString("Support3DView_zSuppTT", resourceCulture);
            }
        }
        
        public static string SupportControl_tt1
        {
            get
            {
                return ResourceManager.GetString("SupportControl_tt1", resourceCulture);
            }
        }
        
        public static string SupportControl_tt2
        {
            get
            {
                return ResourceManager.GetString("SupportControl_tt2", resourceCulture);
            }
        }
        
        public static string SupportControl_tt3
        {
            get
            {
                return ResourceManager.GetString("SupportControl_tt3", resourceCulture);
            }
        }
        
        public static string SupportControl3D_tt1
        {
            get
            {
                return ResourceManager.GetString("SupportControl3D_tt1", resourceCulture);
            }
        }
        
        public static string SupportControl3D_tt2
        {
            get
            {
                return ResourceManager.GetString("SupportControl3D_tt2", resourceCulture);
            }
        }
        
        public static string SupportControl3D_tt3
        {
            get
            {
                return ResourceManager.GetString("SupportControl3D_tt3", resourceCulture);
            }
        }
        
        public static string SupportInNode
        {
            get
            {
                return ResourceManager.GetString("SupportInNode", resourceCulture);
            }
        }
        
        public static string SupportStiffnessView_StiffInNode
        {
            get
            {
                return ResourceManager.GetString("SupportStiffnessView_StiffInNode", resourceCulture);
            }
        }
        
        public static string SupportStiffnessView_StiffnessOnLine
        {
            get
            {
                return ResourceManager.GetString("SupportStiffnessView_StiffnessOnLine", resourceCulture);
            }
        }
        
        public static string SupportView_column2_Header
        {
            get
            {
                return ResourceManager.GetString("SupportView_column2_Header", resourceCulture);
            }
        }
        
        public static string SupportView_column3_Header
        {
            get
            {
                return ResourceManager.GetString("SupportView_column3_Header", resourceCulture);
            }
        }
        
        public static string SupportView_column4_Header
        {
            get
            {
                return ResourceManager.GetString("SupportView_column4_Header", resourceCulture);
            }
        }
        
        public static string SupportView_free
        {
            get
            {
                return ResourceManager.GetString("SupportView_free", resourceCulture);
            }
        }
        
        public static string SupportView_lengthSupp
        {
            get
            {
                return ResourceManager.GetString("SupportView_lengthSupp", resourceCulture);
            }
        }
        
        public static string SupportView_nodeTT
        {
            get
            {
                return ResourceManager.GetString("SupportView_nodeTT", resourceCulture);
            }
        }
        
        public static string SupportView_rigid
        {
            get
            {
                return ResourceManager.GetString("SupportView_rigid", resourceCulture);
            }
        }
        
        public static string SupportView_ryTT
        {
            get
            {
                return ResourceManager.GetString("SupportView_ryTT", resourceCulture);
            }
        }
        
        public static string SupportView_tnodes
        {
            get
            {
                return ResourceManager.GetString("SupportView_tnodes", resourceCulture);
            }
        }
        
        public static string SupportView_xTT
        {
            get
            {
                return ResourceManager.GetString("SupportView_xTT", resourceCulture);
            }
        }
        
        public static string SupportView_zTT
        {
            get
            {
                return ResourceManager.GetString("SupportView_zTT", resourceCulture);
            }
        }
        
        public static string Switch2D3DGroupBox_sw
        {
            get
            {
                return ResourceManager.GetString("Switch2D3DGroupBox_sw", resourceCulture);
            }
        }
        
        public static string Switch2D3DGroupBox_swTT
        {
            get
            {
                return ResourceManager.GetString("Switch2D3DGroupBox_swTT", resourceCulture);
            }
        }
        
        public static string SwitchControl_tt
        {
            get
            {
                return ResourceManager.GetString("SwitchControl_tt", resourceCulture);
            }
        }
        
        public static string Sync
        {
            get
            {
                return ResourceManager.GetString("Sync", resourceCulture);
            }
        }
        
        public static string SyncErrorCCM
        {
            get
            {
                return ResourceManager.GetString("SyncErrorCCM", resourceCulture);
            }
        }
        
        public static string SyncingModel
        {
            get
            {
                return ResourceManager.GetString("SyncingModel", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_BucklingCoefficients_Header
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_BucklingCoefficients_Header", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Cancel
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Cancel", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_OK
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_OK", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop0_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop0_ToolTipServiceToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop0_ToolTipServiceToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop01_Text
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop01_Text", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop1_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop1_ToolTipServiceToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop1_ToolTipServiceToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop2_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop2_ToolTipServiceToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop2_ToolTipServiceToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop3_ToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string SystemLengthSetValueControl_Prop3_ToolTipServiceToolTip
        {
            get
            {
                return ResourceManager.GetString("SystemLengthSetValueControl_Prop3_ToolTipServiceToolTip", resourceCulture);
            }
        }
        
        public static string Table64NEN_T1
        {
            get
            {
                return ResourceManager.GetString("Table64NEN_T1", resourceCulture);
            }
        }
        
        public static string Table64NEN_T2
        {
            get
            {
                return ResourceManager.GetString("Table64NEN_T2", resourceCulture);
            }
        }
        
        public static string TableGroup_expCSV
        {
            get
            {
                return ResourceManager.GetString("TableGroup_expCSV", resourceCulture);
            }
        }
        
        public static string TableGroup_expCSVTT
        {
            get
            {
                return ResourceManager.GetString("TableGroup_expCSVTT", resourceCulture);
            }
        }
        
        public static string TableGroup_impCon
        {
            get
            {
                return ResourceManager.GetString("TableGroup_impCon", resourceCulture);
            }
        }
        
        public static string TableGroup_impConTT
        {
            get
            {
                return ResourceManager.GetString("TableGroup_impConTT", resourceCulture);
            }
        }
        
        public static string TableGroup_impCSV
        {
            get
            {
                return ResourceManager.GetString("TableGroup_impCSV", resourceCulture);
            }
        }
        
        public static string TableGroup_impCSVTT
        {
            get
            {
                return ResourceManager.GetString("TableGroup_impCSVTT", resourceCulture);
            }
        }
        
        public static string TableGroup_Settings
        {
            get
            {
                return ResourceManager.GetString("TableGroup_Settings", resourceCulture);
            }
        }
        
        public static string TableGroup_SettingsToolTip
        {
            get
            {
                return ResourceManager.GetString("TableGroup_SettingsToolTip", resourceCulture);
            }
        }
        
        public static string TableGroup_tableGroup_Header
        {
            get
            {
                return ResourceManager.GetString("TableGroup_tableGroup_Header", resourceCulture);
            }
        }
        
        public static string TableGroupGroup_impCon
        {
            get
            {
                return ResourceManager.GetString("TableGroupGroup_impCon", resourceCulture);
            }
        }
        
        public static string TableGroupGroup_impConTT
        {
            get
            {
                return ResourceManager.GetString("TableGroupGroup_impConTT", resourceCulture);
            }
        }
        
        public static string TableGroupGroup_impCSV
        {
            get
            {
                return ResourceManager.GetString("TableGroupGroup_impCSV", resourceCulture);
            }
        }
        
        public static string TableGroupGroup_impCSVTT
        {
            get
            {
                return ResourceManager.GetString("TableGroupGroup_impCSVTT", resourceCulture);
            }
        }
        
        public static string TableGroupGroup_tableGroup_Header
        {
            get
            {
                return ResourceManager.GetString("TableGroupGroup_tableGroup_Header", resourceCulture);
            }
        }
        
        public static string TableOfContentsBlock_ChapterDescription
        {
            get
            {
                return ResourceManager.GetString("TableOfContentsBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string TableOfContentsBlock_ChapterNumber
        {
            get
            {
                return ResourceManager.GetString("TableOfContentsBlock_ChapterNumber", resourceCulture);
            }
        }
        
        public static string TableOfContentsBlock_ContentTitle_Text
        {
            get
            {
                return ResourceManager.GetString("TableOfContentsBlock_ContentTitle_Text", resourceCulture);
            }
        }
        
        public static string Tabs__BasicSettingGroup_CollorsBtn_Header
        {
            get
            {
                return ResourceManager.GetString("Tabs__BasicSettingGroup_CollorsBtn_Header", resourceCulture);
            }
        }
        
        public static string Tabs__BasicSettingGroup_CollorsBtnToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("Tabs__BasicSettingGroup_CollorsBtnToolTip_Title", resourceCulture);
            }
        }
        
        public static string Tabs__BasicSettingGroup_settingG_Header
        {
            get
            {
                return ResourceManager.GetString("Tabs__BasicSettingGroup_settingG_Header", resourceCulture);
            }
        }
        
        public static string TargetType
        {
            get
            {
                return ResourceManager.GetString("TargetType", resourceCulture);
            }
        }
        
        public static string Temperature
        {
            get
            {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        public static string TemplateResources_DatabaseLocked
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_DatabaseLocked", resourceCulture);
            }
        }
        
        public static string TemplateResources_Delete
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Delete", resourceCulture);
            }
        }
        
        public static string TemplateResources_Description
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Description", resourceCulture);
            }
        }
        
        public static string TemplateResources_DestinationFolder
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_DestinationFolder", resourceCulture);
            }
        }
        
        public static string TemplateResources_Details
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Details", resourceCulture);
            }
        }
        
        public static string TemplateResources_Edit
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Edit", resourceCulture);
            }
        }
        
        public static string TemplateResources_Export
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Export", resourceCulture);
            }
        }
        
        public static string TemplateResources_FilterTitle
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_FilterTitle", resourceCulture);
            }
        }
        
        public static string TemplateResources_GalleryTree
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_GalleryTree", resourceCulture);
            }
        }
        
        public static string TemplateResources_Import
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Import", resourceCulture);
            }
        }
        
        public static string TemplateResources_InstalLstTitle
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_InstalLstTitle", resourceCulture);
            }
        }
        
        public static string TemplateResources_Keywords
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Keywords", resourceCulture);
            }
        }
        
        public static string TemplateResources_Name
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Name", resourceCulture);
            }
        }
        
        public static string TemplateResources_NewFolder
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_NewFolder", resourceCulture);
            }
        }
        
        public static string TemplateResources_NoSelection
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_NoSelection", resourceCulture);
            }
        }
        
        public static string TemplateResources_NoSelectionPG
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_NoSelectionPG", resourceCulture);
            }
        }
        
        public static string TemplateResources_Path
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Path", resourceCulture);
            }
        }
        
        public static string TemplateResources_Picture
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Picture", resourceCulture);
            }
        }
        
        public static string TemplateResources_PictureDetails
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_PictureDetails", resourceCulture);
            }
        }
        
        public static string TemplateResources_Template
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Template", resourceCulture);
            }
        }
        
        public static string TemplateResources_TemplateDetails
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_TemplateDetails", resourceCulture);
            }
        }
        
        public static string TemplateResources_Templates
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Templates", resourceCulture);
            }
        }
        
        public static string TemplateResources_Thumbnail
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Thumbnail", resourceCulture);
            }
        }
        
        public static string TemplateResources_Version
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_Version", resourceCulture);
            }
        }
        
        public static string TemplateResources_WorkingFolder
        {
            get
            {
                return ResourceManager.GetString("TemplateResources_WorkingFolder", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_applySimpleTemplateBtn
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_applySimpleTemplateBtn", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_applySimpleTemplateBtnTT
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_applySimpleTemplateBtnTT", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_applyTempFromFile
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_applyTempFromFile", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_applyTemplate
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_applyTemplate", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_saveAsTemplate
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_saveAsTemplate", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_template_Header
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_template_Header", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_templateExport
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_templateExport", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_templateMng
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_templateMng", resourceCulture);
            }
        }
        
        public static string TemplatesGroup_title_Header
        {
            get
            {
                return ResourceManager.GetString("TemplatesGroup_title_Header", resourceCulture);
            }
        }
        
        public static string TendonAreaInCssView_TendonArea
        {
            get
            {
                return ResourceManager.GetString("TendonAreaInCssView_TendonArea", resourceCulture);
            }
        }
        
        public static string TendonAreaInCssView_TendonAreaTotal
        {
            get
            {
                return ResourceManager.GetString("TendonAreaInCssView_TendonAreaTotal", resourceCulture);
            }
        }
        
        public static string TendonAreaInCssView_TendonAreaZMinus
        {
            get
            {
                return ResourceManager.GetString("TendonAreaInCssView_TendonAreaZMinus", resourceCulture);
            }
        }
        
        public static string TendonAreaInCssView_TendonAreaZPlus
        {
            get
            {
                return ResourceManager.GetString("TendonAreaInCssView_TendonAreaZPlus", resourceCulture);
            }
        }
        
        public static string TendonAreaInCssView_TendonType
        {
            get
            {
                return ResourceManager.GetString("TendonAreaInCssView_TendonType", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_BillOfMaterial
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_BillOfMaterial", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_BillOfMaterialTT
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_BillOfMaterialTT", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_Extreme
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_Extreme", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_ExtremeTT
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_ExtremeTT", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_Global
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_Global", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_Group
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_Group", resourceCulture);
            }
        }
        
        public static string TendonBriefReportSetupControl_Member
        {
            get
            {
                return ResourceManager.GetString("TendonBriefReportSetupControl_Member", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_barsCover
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_barsCover", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_edgeEnds
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_edgeEnds", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_fullDist
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_fullDist", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_halfDist
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_halfDist", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_horizontal
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_horizontal", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_leftCover
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_leftCover", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_principal
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_principal", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_rightCover
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_rightCover", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_transverse
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_transverse", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_typeEnds
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_typeEnds", resourceCulture);
            }
        }
        
        public static string TendonColumnsPresenter_typeLayerWall
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_typeLayerWall", resourceCulture);
            }
        }

        public static string TendonColumnsPresenter_vertical
        {
            get
            {
                return ResourceManager.GetString("TendonColumnsPresenter_vertical", resourceCulture);
            }
        }
    }
}
