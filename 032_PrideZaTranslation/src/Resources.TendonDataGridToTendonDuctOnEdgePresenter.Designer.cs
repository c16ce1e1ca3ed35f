namespace PrideZa.Translation
{
    public partial class Resources
    {
        public static string TendonDataGrid_Begin
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Begin", resourceCulture);
            }
        }
        public static string TendonDataGrid_BothBegin
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_BothBegin", resourceCulture);
            }
        }
        public static string TendonDataGrid_BothEnd
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_BothEnd", resourceCulture);
            }
        }
        public static string TendonDataGrid_Detail
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Detail", resourceCulture);
            }
        }
        public static string TendonDataGrid_DetailTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_DetailTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_ductDiam
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_ductDiam", resourceCulture);
            }
        }
        public static string TendonDataGrid_ductDiamTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_ductDiamTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_ductMat
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_ductMat", resourceCulture);
            }
        }
        public static string TendonDataGrid_ductMatTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_ductMatTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_End
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_End", resourceCulture);
            }
        }
        public static string TendonDataGrid_Geometry
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Geometry", resourceCulture);
            }
        }
        public static string TendonDataGrid_Indication
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Indication", resourceCulture);
            }
        }
        public static string TendonDataGrid_LoadCaseName
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_LoadCaseName", resourceCulture);
            }
        }
        public static string TendonDataGrid_LoadCaseNameTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_LoadCaseNameTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_Locked
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Locked", resourceCulture);
            }
        }
        public static string TendonDataGrid_MatEdit
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_MatEdit", resourceCulture);
            }
        }
        public static string TendonDataGrid_Material
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Material", resourceCulture);
            }
        }
        public static string TendonDataGrid_MaterialTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_MaterialTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_MatFromMPRL
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_MatFromMPRL", resourceCulture);
            }
        }
        public static string TendonDataGrid_MatToMPRL
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_MatToMPRL", resourceCulture);
            }
        }
        public static string TendonDataGrid_metal
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_metal", resourceCulture);
            }
        }
        public static string TendonDataGrid_Name
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_Name", resourceCulture);
            }
        }
        public static string TendonDataGrid_NameTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_NameTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_plastic
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_plastic", resourceCulture);
            }
        }
        public static string TendonDataGrid_ResultStatus
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_ResultStatus", resourceCulture);
            }
        }
        public static string TendonDataGrid_ResultStatusTT
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_ResultStatusTT", resourceCulture);
            }
        }
        public static string TendonDataGrid_StressingType
        {
            get
            {
                return ResourceManager.GetString("TendonDataGrid_StressingType", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_allTendonLen_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_allTendonLen_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_allTendonUnitWeight_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_allTendonUnitWeight_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_allTendonWeight_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_allTendonWeight_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_AnchorageForce_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_AnchorageForce_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_AnchorageStress_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_AnchorageStress_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Check1_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Check1_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Code_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Code_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_csssMat_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_csssMat_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Current_beam_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Current_beam_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Current_Section_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Current_Section_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_CurrentTendon_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_CurrentTendon_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Geometry_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Geometry_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Import_Check_Status_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Import_Check_Status_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_ImportStatus_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_ImportStatus_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Length_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Length_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Material_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Material_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Member_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Member_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_NA_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_NA_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Overall_Check_Status_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Overall_Check_Status_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_position_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_position_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Project_Data_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Project_Data_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Project_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Project_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Prop0_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Prop0_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Prop1_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Prop1_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Prop2_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Prop2_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_SectionCheck_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_SectionCheck_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Status_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Status_Header", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Strands_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Strands_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Tendon_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Tendon_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_TendonTypeTendon_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_TendonTypeTendon_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_TotalArea_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_TotalArea_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Valid_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Valid_Text", resourceCulture);
            }
        }
        public static string TendonDesignerInfoControl_Value_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerInfoControl_Value_Header", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_BasicData
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_BasicData", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Beam
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Beam", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_BeamConstrStages
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_BeamConstrStages", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_BeamDefinition
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_BeamDefinition", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_BeamResult
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_BeamResult", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_CheckResults
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_CheckResults", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_ConstrStages
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_ConstrStages", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Deflection
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Deflection", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Detailed
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Detailed", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_EquivalentLoad
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_EquivalentLoad", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_ForceDesign
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_ForceDesign", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_InternalForces
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_InternalForces", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_LoadBalancing
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_LoadBalancing", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_menuCollapse_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_menuCollapse_Header", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_menuCollapseAll_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_menuCollapseAll_Header", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_menuExpandAll_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_menuExpandAll_Header", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Positions
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Positions", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Reinforcement
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Reinforcement", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Report
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Report", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_SectionCheck
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_SectionCheck", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Setting
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Setting", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Standard
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Standard", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_StressCalculation
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_StressCalculation", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Tendon
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Tendon", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_TendonLayout
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_TendonLayout", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_TendonResult
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_TendonResult", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_Tendons
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_Tendons", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_TendonStress
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_TendonStress", resourceCulture);
            }
        }
        public static string TendonDesignerNavigator_TendonSummary
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerNavigator_TendonSummary", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDAppCloseMsg
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDAppCloseMsg", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDAppStartMsg
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDAppStartMsg", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDDetailedCheck
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDDetailedCheck", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDDetailedCheckTooltip
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDDetailedCheckTooltip", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDDetailedCheckTooltipHeader
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDDetailedCheckTooltipHeader", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDZennefenWebSite
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDZennefenWebSite", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDModelerFileFilter
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDModelerFileFilter", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDModelerName
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDModelerName", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDName
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDName", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDReturnToModeler
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDReturnToModeler", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDReturnToModelerKT
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDReturnToModelerKT", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDReturnToModelerTT
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDReturnToModelerTT", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_CommonDictionary_TDSelectMemberFromModelerTT
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_CommonDictionary_TDSelectMemberFromModelerTT", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Date
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Date", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Page
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Page", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Project
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Project", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Sheet
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Sheet", resourceCulture);
            }
        }
        public static string TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Structure
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerTestApp_HeaderFooter_HeaderFooterDictionary_Structure", resourceCulture);
            }
        }
        public static string TendonDesignerUI_StatusBar___StatusBarControl_statusBarTxt_Text
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerUI_StatusBar___StatusBarControl_statusBarTxt_Text", resourceCulture);
            }
        }
        public static string TendonDesignerWindow_dataHostCtrl_Title
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerWindow_dataHostCtrl_Title", resourceCulture);
            }
        }
        public static string TendonDesignerWindow_infoHostCtrl_Title
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerWindow_infoHostCtrl_Title", resourceCulture);
            }
        }
        public static string TendonDesignerWindow_mainHostCtrl_Title
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerWindow_mainHostCtrl_Title", resourceCulture);
            }
        }
        public static string TendonDesignerWindow_navigatorHostCtrl_Title
        {
            get
            {
                return ResourceManager.GetString("TendonDesignerWindow_navigatorHostCtrl_Title", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_bottom
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_bottom", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_centre
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_centre", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_ExportToTXT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_ExportToTXT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_ExportToTXTExplanation
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_ExportToTXTExplanation", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_ExportToTXTToolTip
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_ExportToTXTToolTip", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_fromDM
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_fromDM", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_fromDMTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_fromDMTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_fromTendon
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_fromTendon", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_fromTendonTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_fromTendonTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridDistX
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridDistX", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridDistXTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridDistXTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridParam
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridParam", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridParamEx
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridParamEx", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridParamTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridParamTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridX
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridX", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridXTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridXTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridYZ
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridYZ", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_gridYZTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_gridYZTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_noDraw
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_noDraw", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_noDrawTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_noDrawTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_relatedTo
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_relatedTo", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_relatedToTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_relatedToTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_setGridYZ
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_setGridYZ", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_setGridYZTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_setGridYZTT", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_TendonDimensionGridGroup_Header
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_TendonDimensionGridGroup_Header", resourceCulture);
            }
        }
        public static string TendonDimensionGridGroup_top
        {
            get
            {
                return ResourceManager.GetString("TendonDimensionGridGroup_top", resourceCulture);
            }
        }
        public static string TendonDimGridSet_grid_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSet_grid_PresentedObjectTypeName", resourceCulture);
            }
        }
        public static string TendonDimGridSet_gridXY
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSet_gridXY", resourceCulture);
            }
        }
        public static string TendonDimGridSet_gridXZ
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSet_gridXZ", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_bottom
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_bottom", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_centre
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_centre", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_distance
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_distance", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_distanceTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_distanceTT", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_relatedTo
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_relatedTo", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_relatedToTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_relatedToTT", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_tableHeader
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_tableHeader", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_tableHeaderTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_tableHeaderTT", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_top
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_top", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_uniform
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_uniform", resourceCulture);
            }
        }
        public static string TendonDimGridSetOneDir_uniformTT
        {
            get
            {
                return ResourceManager.GetString("TendonDimGridSetOneDir_uniformTT", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_Begin
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_Begin", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_debonding
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_debonding", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_debondingTT
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_debondingTT", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_deleteTT
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_deleteTT", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_End
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_End", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_import_Content
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_import_Content", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_material
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_material", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_metal
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_metal", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_newTT
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_newTT", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_plastic
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_plastic", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_tendonDuctLayer_PresentedObjectTypeName
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_tendonDuctLayer_PresentedObjectTypeName", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_typeInput
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_typeInput", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_typeInputBeginTip
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_typeInputBeginTip", resourceCulture);
            }
        }
        public static string TendonDuctInLinePresenter_typeInputEndTip
        {
            get
            {
                return ResourceManager.GetString("TendonDuctInLinePresenter_typeInputEndTip", resourceCulture);
            }
        }
        public static string TendonDuctOnEdgePresenter_barsCover
        {
            get
            {
                return ResourceManager.GetString("TendonDuctOnEdgePresenter_barsCover", resourceCulture);
            }
        }
        public static string TendonDuctOnEdgePresenter_cssComp
        {
            get
            {
                return ResourceManager.GetString("TendonDuctOnEdgePresenter_cssComp", resourceCulture);
            }
        }
        public static string TendonDuctOnEdgePresenter_debonding
        {
            get
            {
                return ResourceManager.GetString("TendonDuctOnEdgePresenter_debonding", resourceCulture);
            }
        }
        public static string TendonDuctOnEdgePresenter_debondingTT
        {
            get
            {
                return ResourceManager.GetString("TendonDuctOnEdgePresenter_debondingTT", resourceCulture);
            }
        }
    }
}
