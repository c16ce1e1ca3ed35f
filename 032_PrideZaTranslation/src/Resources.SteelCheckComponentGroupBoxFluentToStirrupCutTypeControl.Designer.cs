using System.Resources;

namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string SteelCheckComponentGroupBoxFluent_txt4TT {
            get {
                return ResourceManager.GetString("SteelCheckComponentGroupBoxFluent_txt4TT", resourceCulture);
            }
        }
        
        public static string SteelCheckComponentGroupBoxFluent_txt5 {
            get {
                return ResourceManager.GetString("SteelCheckComponentGroupBoxFluent_txt5", resourceCulture);
            }
        }
        
        public static string SteelCheckComponentGroupBoxFluent_txt5t {
            get {
                return ResourceManager.GetString("SteelCheckComponentGroupBoxFluent_txt5t", resourceCulture);
            }
        }
        
        public static string SteelCheckComponentGroupBoxFluent_txt5TT {
            get {
                return ResourceManager.GetString("SteelCheckComponentGroupBoxFluent_txt5TT", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_Css {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_Css", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_cssBrief_ChapterDescription {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_cssBrief_ChapterDescription", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_Description {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_Description", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_Length {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_Length", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_mat {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_mat", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_PaintingSurface {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_PaintingSurface", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_Status {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_Status", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_Utilization {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_Utilization", resourceCulture);
            }
        }
        
        public static string SteelCheckCSSBriefProtocol_Weight {
            get {
                return ResourceManager.GetString("SteelCheckCSSBriefProtocol_Weight", resourceCulture);
            }
        }
        
        public static string SteelCheckLateralRestraintsBriefProtocol_Header_Text {
            get {
                return ResourceManager.GetString("SteelCheckLateralRestraintsBriefProtocol_Header_Text", resourceCulture);
            }
        }
        
        public static string SteelCheckLateralSegmentsBriefProtocol_Header_Text {
            get {
                return ResourceManager.GetString("SteelCheckLateralSegmentsBriefProtocol_Header_Text", resourceCulture);
            }
        }
        
        public static string SteelCheckNormalRestraintsBriefProtocol_Header_Text {
            get {
                return ResourceManager.GetString("SteelCheckNormalRestraintsBriefProtocol_Header_Text", resourceCulture);
            }
        }
        
        public static string SteelCheckNormalSegmentsBriefProtocol_Header_Text {
            get {
                return ResourceManager.GetString("SteelCheckNormalSegmentsBriefProtocol_Header_Text", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_resultsGroupRibbon_Header {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_resultsGroupRibbon_Header", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_txt1 {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_txt1", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_txt1t {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_txt1t", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_txt1TT {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_txt1TT", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_txt2 {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_txt2", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_txt2t {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_txt2t", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBox_txt2TT {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBox_txt2TT", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_resultsGroupRibbon_Header {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_resultsGroupRibbon_Header", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_txt1 {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_txt1", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_txt1t {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_txt1t", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_txt1TT {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_txt1TT", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_txt2 {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_txt2", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_txt2t {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_txt2t", resourceCulture);
            }
        }
        
        public static string SteelCheckTypeOutputGroupBoxFluent_txt2TT {
            get {
                return ResourceManager.GetString("SteelCheckTypeOutputGroupBoxFluent_txt2TT", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_EditSLS {
            get {
                return ResourceManager.GetString("SteelClassGroup_EditSLS", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_EditULS {
            get {
                return ResourceManager.GetString("SteelClassGroup_EditULS", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_Extreme_Text {
            get {
                return ResourceManager.GetString("SteelClassGroup_Extreme_Text", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_globalExtreme {
            get {
                return ResourceManager.GetString("SteelClassGroup_globalExtreme", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_memberExtreme {
            get {
                return ResourceManager.GetString("SteelClassGroup_memberExtreme", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_New {
            get {
                return ResourceManager.GetString("SteelClassGroup_New", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_noExtreme {
            get {
                return ResourceManager.GetString("SteelClassGroup_noExtreme", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_ResultClassSM_Header {
            get {
                return ResourceManager.GetString("SteelClassGroup_ResultClassSM_Header", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_SLS {
            get {
                return ResourceManager.GetString("SteelClassGroup_SLS", resourceCulture);
            }
        }
        
        public static string SteelClassGroup_ULS {
            get {
                return ResourceManager.GetString("SteelClassGroup_ULS", resourceCulture);
            }
        }
        
        public static string SteelCodeValuesPresenter_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("SteelCodeValuesPresenter_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Check_Header {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Check_Header", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Code_Content {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Code_Content", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Crosssection_Text {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Crosssection_Text", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Current_Member_Header {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Current_Member_Header", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Description_Header {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Description_Header", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Group_Text {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Group_Text", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Length_Text {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Length_Text", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Material_Text {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Material_Text", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Member_Text {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Member_Text", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_MemberStatus_Content {
            get {
                return ResourceManager.GetString("SteelDataPropControl_MemberStatus_Content", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Project_Content {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Project_Content", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Project_Data_Header {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Project_Data_Header", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Status_Header {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Status_Header", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Value_Header {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Value_Header", resourceCulture);
            }
        }
        
        public static string SteelDataPropControl_Weight_Text {
            get {
                return ResourceManager.GetString("SteelDataPropControl_Weight_Text", resourceCulture);
            }
        }
        
        public static string SteelDesignDataBlock_Begin_of_check_field_Text {
            get {
                return ResourceManager.GetString("SteelDesignDataBlock_Begin_of_check_field_Text", resourceCulture);
            }
        }
        
        public static string SteelDesignDataBlock_cell1_Text {
            get {
                return ResourceManager.GetString("SteelDesignDataBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string SteelDesignDataBlock_cell2_Text {
            get {
                return ResourceManager.GetString("SteelDesignDataBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string SteelDesignDataBlock_cell3_Text {
            get {
                return ResourceManager.GetString("SteelDesignDataBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string SteelDesignDataBlock_End_of_check_field_Text {
            get {
                return ResourceManager.GetString("SteelDesignDataBlock_End_of_check_field_Text", resourceCulture);
            }
        }
        
        public static string SteelFireCalculated {
            get {
                return ResourceManager.GetString("SteelFireCalculated", resourceCulture);
            }
        }
        
        public static string SteelFireTemperature {
            get {
                return ResourceManager.GetString("SteelFireTemperature", resourceCulture);
            }
        }
        
        public static string SteelFireTemperature_itemsTT {
            get {
                return ResourceManager.GetString("SteelFireTemperature_itemsTT", resourceCulture);
            }
        }
        
        public static string SteelFireTemperatureSource {
            get {
                return ResourceManager.GetString("SteelFireTemperatureSource", resourceCulture);
            }
        }
        
        public static string SteelFireTemperatureSource_TT {
            get {
                return ResourceManager.GetString("SteelFireTemperatureSource_TT", resourceCulture);
            }
        }
        
        public static string SteelFireTemperatureTT {
            get {
                return ResourceManager.GetString("SteelFireTemperatureTT", resourceCulture);
            }
        }
        
        public static string SteelFireUserSet {
            get {
                return ResourceManager.GetString("SteelFireUserSet", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDCopy_Header {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDCopy_Header", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDCopyStruct_Header {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDCopyStruct_Header", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDCopyToolTip_Title {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDCopyToolTip_Title", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDCopyToolTipStruct_Title {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDCopyToolTipStruct_Title", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDDelete_Header {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDDelete_Header", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDDeleteToolTip_Title {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDDeleteToolTip_Title", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDEdit_Header {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDEdit_Header", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDEditToolTip_Title {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDEditToolTip_Title", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDNew_Header {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDNew_Header", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_MDNewToolTip_Title {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_MDNewToolTip_Title", resourceCulture);
            }
        }
        
        public static string SteelMemberDataGroup_Member_data_Header {
            get {
                return ResourceManager.GetString("SteelMemberDataGroup_Member_data_Header", resourceCulture);
            }
        }
        
        public static string SteelMemberDataNewEditV_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("SteelMemberDataNewEditV_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string SteelMemberDataNewEditV_PropA0_ToolTip {
            get {
                return ResourceManager.GetString("SteelMemberDataNewEditV_PropA0_ToolTip", resourceCulture);
            }
        }
        
        public static string SteelMemberDataNewEditV_PropA1_ToolTip {
            get {
                return ResourceManager.GetString("SteelMemberDataNewEditV_PropA1_ToolTip", resourceCulture);
            }
        }
        
        public static string SteelMemberDataNewEditV_PropA2_ToolTip {
            get {
                return ResourceManager.GetString("SteelMemberDataNewEditV_PropA2_ToolTip", resourceCulture);
            }
        }
        
        public static string SteelMemberDataNewEditV_PropA3_ToolTip {
            get {
                return ResourceManager.GetString("SteelMemberDataNewEditV_PropA3_ToolTip", resourceCulture);
            }
        }
        
        public static string SteelMemberDataNewEditV_range_text_Text {
            get {
                return ResourceManager.GetString("SteelMemberDataNewEditV_range_text_Text", resourceCulture);
            }
        }
        
        public static string SteelProjectDataControl_checkBox1_Content {
            get {
                return ResourceManager.GetString("SteelProjectDataControl_checkBox1_Content", resourceCulture);
            }
        }
        
        public static string SteelProjectDataControl_checkBox2_Content {
            get {
                return ResourceManager.GetString("SteelProjectDataControl_checkBox2_Content", resourceCulture);
            }
        }
        
        public static string SteelProjectDataControl_checkBox3_Content {
            get {
                return ResourceManager.GetString("SteelProjectDataControl_checkBox3_Content", resourceCulture);
            }
        }
        
        public static string SteelProjectDataControl_checkBox5_Content {
            get {
                return ResourceManager.GetString("SteelProjectDataControl_checkBox5_Content", resourceCulture);
            }
        }
        
        public static string SteelProjectDataControl_checkBox6_Content {
            get {
                return ResourceManager.GetString("SteelProjectDataControl_checkBox6_Content", resourceCulture);
            }
        }
        
        public static string SteelProjectDataControl_Overallchecksettings_Content {
            get {
                return ResourceManager.GetString("SteelProjectDataControl_Overallchecksettings_Content", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_BillOfMaterial {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_BillOfMaterial", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_BillOfMaterialTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_BillOfMaterialTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_CSSCheckPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_CSSCheckPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_CSSCheckPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_CSSCheckPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_DeflectionCheckPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_DeflectionCheckPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_DeflectionCheckPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_DeflectionCheckPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_DGPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_DGPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_DGPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_DGPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_Extreme {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_Extreme", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_ExtremeTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_ExtremeTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_FDCheckPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_FDCheckPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_FDCheckPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_FDCheckPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_Global {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_Global", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_Group {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_Group", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_IntForcesPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_IntForcesPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_IntForcesPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_IntForcesPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_Member {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_Member", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_PrintDetailTables {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_PrintDetailTables", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_PrintDetailTablesTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_PrintDetailTablesTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_SLPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_SLPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_SLPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_SLPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_StabilityCheckPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_StabilityCheckPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_StabilityCheckPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_StabilityCheckPictTT", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_StrengthCheckPict {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_StrengthCheckPict", resourceCulture);
            }
        }
        
        public static string SteelReportSetupControl_StrengthCheckPictTT {
            get {
                return ResourceManager.GetString("SteelReportSetupControl_StrengthCheckPictTT", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_Annex_A_Description {
            get {
                return ResourceManager.GetString("SteelSetupBlock_Annex_A_Description", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_Annex_B_Description {
            get {
                return ResourceManager.GetString("SteelSetupBlock_Annex_B_Description", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell0_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell0_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell1_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell10_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell10_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell11_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell11_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell12_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell12_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell13_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell13_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell14_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell14_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell15_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell15_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell16_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell16_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell17_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell17_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell2_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell3_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell4_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell5_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell5_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell6_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell6_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell6323_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell6323_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell7_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell7_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell8_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell8_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cell9_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cell9_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellCL4_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellCL4_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellDC_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellDC_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellIgnoreMzFor634_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellIgnoreMzFor634_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellIM_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellIM_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellLI_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellLI_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellMzEdMzRdLimit_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellMzEdMzRdLimit_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellUse633IfNecessar_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellUse633IfNecessar_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_cellzzyz_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_cellzzyz_Text", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_designOptBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("SteelSetupBlock_designOptBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_destabilizing_Description {
            get {
                return ResourceManager.GetString("SteelSetupBlock_destabilizing_Description", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_normal_Description {
            get {
                return ResourceManager.GetString("SteelSetupBlock_normal_Description", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_stabilizing_Description {
            get {
                return ResourceManager.GetString("SteelSetupBlock_stabilizing_Description", resourceCulture);
            }
        }
        
        public static string SteelSetupBlock_useEq62capt_Text {
            get {
                return ResourceManager.GetString("SteelSetupBlock_useEq62capt_Text", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_closeStirrup {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_closeStirrup", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_closeStirrupTT {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_closeStirrupTT", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_deleteTT {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_deleteTT", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_EndBarSelect {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_EndBarSelect", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_graphicalSetting {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_graphicalSetting", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_newTT {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_newTT", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_reinfBar {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_reinfBar", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_reinfBarTT {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_reinfBarTT", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_stepBack {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_stepBack", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_stepBackTT {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_stepBackTT", resourceCulture);
            }
        }
        
        public static string StirrupAroundBarsCreatorPresenter_stirrupAroundBarCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("StirrupAroundBarsCreatorPresenter_stirrupAroundBarCreator_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string StirrupCreatorPresenter_beginningCS {
            get {
                return ResourceManager.GetString("StirrupCreatorPresenter_beginningCS", resourceCulture);
            }
        }
        
        public static string StirrupCreatorPresenter_centreGrav {
            get {
                return ResourceManager.GetString("StirrupCreatorPresenter_centreGrav", resourceCulture);
            }
        }
        
        public static string StirrupCreatorPresenter_cssVertex {
            get {
                return ResourceManager.GetString("StirrupCreatorPresenter_cssVertex", resourceCulture);
            }
        }
        
        public static string StirrupCreatorPresenter_generalStirrupCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("StirrupCreatorPresenter_generalStirrupCreator_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string StirrupCreatorPresenter_import_Content {
            get {
                return ResourceManager.GetString("StirrupCreatorPresenter_import_Content", resourceCulture);
            }
        }
        
        public static string StirrupCutTypeControl_fiveCuts {
            get {
                return ResourceManager.GetString("StirrupCutTypeControl_fiveCuts", resourceCulture);
            }
        }
        
        public static string StirrupCutTypeControl_fiveCutsTT {
            get {
                return ResourceManager.GetString("StirrupCutTypeControl_fiveCutsTT", resourceCulture);
            }
        }
        
        public static string StirrupCutTypeControl_fourCuts {
            get {
                return ResourceManager.GetString("StirrupCutTypeControl_fourCuts", resourceCulture);
            }
        }
    }
}
