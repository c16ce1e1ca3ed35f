namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string PretensionedTendonGroupInLinePresenter_Area {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Area", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_AreaTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_AreaTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_Base {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Base", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BaseTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BaseTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BeginPoint {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BeginPoint", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BeginPointTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BeginPointTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BlanketedLength {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BlanketedLength", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BlanketedLengthBegin {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BlanketedLengthBegin", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BlanketedLengthBeginTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BlanketedLengthBeginTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BlanketedLengthEnd {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BlanketedLengthEnd", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BlanketedLengthEndTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BlanketedLengthEndTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_BlanketedLengthTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_BlanketedLengthTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_CrossSection {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_CrossSection", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_CrossSectionTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_CrossSectionTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_DeleteDrapeTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_DeleteDrapeTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_Diameter {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Diameter", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_DiameterTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_DiameterTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_dimLines {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_dimLines", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_Drapes {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Drapes", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_DrapesTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_DrapesTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_EndPoint {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_EndPoint", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_EndPointTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_EndPointTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_filterVertexes {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_filterVertexes", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_filterVertexesTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_filterVertexesTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_numInLayer {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_numInLayer", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_OffsetX {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_OffsetX", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_OffsetXTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_OffsetXTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_OffsetY {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_OffsetY", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_OffsetYTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_OffsetYTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_Point {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Point", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_PointTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_PointTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_Position {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Position", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_PositionTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_PositionTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_Relative {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_Relative", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupInLinePresenter_RelativeTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupInLinePresenter_RelativeTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_AddDrapeTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_AddDrapeTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Area {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Area", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_AreaTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_AreaTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Base {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Base", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BaseTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BaseTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BlanketedLength {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BlanketedLength", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BlanketedLengthBegin {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BlanketedLengthBegin", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BlanketedLengthBeginTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BlanketedLengthBeginTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BlanketedLengthEnd {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BlanketedLengthEnd", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BlanketedLengthEndTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BlanketedLengthEndTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_BlanketedLengthTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_BlanketedLengthTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_cover {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_cover", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_coverTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_coverTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_CrossSection {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_CrossSection", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_CrossSectionTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_CrossSectionTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_DeleteDrapeTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_DeleteDrapeTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Diameter {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Diameter", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_DiameterTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_DiameterTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_dimLines {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_dimLines", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Drapes {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Drapes", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_DrapesTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_DrapesTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_edge {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_edge", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_edgeCover {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_edgeCover", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_edgeCoverTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_edgeCoverTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_edgeTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_edgeTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_EndBars {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_EndBars", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_EndBarsTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_EndBarsTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Ends {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Ends", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_FullDist {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_FullDist", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_HalfDist {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_HalfDist", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_leftCover {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_leftCover", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_leftCoverTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_leftCoverTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_numInLayer {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_numInLayer", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Position {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Position", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_PositionTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_PositionTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_Relative {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_Relative", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_RelativeTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_RelativeTT", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_rightCover {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_rightCover", resourceCulture);
            }
        }
        
        public static string PretensionedTendonGroupOnEdgePresenter_rightCoverTT {
            get {
                return ResourceManager.GetString("PretensionedTendonGroupOnEdgePresenter_rightCoverTT", resourceCulture);
            }
        }
        
        public static string PrintGroup_ExportTitle {
            get {
                return ResourceManager.GetString("PrintGroup_ExportTitle", resourceCulture);
            }
        }
        
        public static string PrintGroup_ExportToolTip {
            get {
                return ResourceManager.GetString("PrintGroup_ExportToolTip", resourceCulture);
            }
        }
        
        public static string PrintGroup_pdf {
            get {
                return ResourceManager.GetString("PrintGroup_pdf", resourceCulture);
            }
        }
        
        public static string PrintGroup_pdfTT {
            get {
                return ResourceManager.GetString("PrintGroup_pdfTT", resourceCulture);
            }
        }
        
        public static string PrintGroup_previewPrint_Header {
            get {
                return ResourceManager.GetString("PrintGroup_previewPrint_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_previewPrintToolTip_Title {
            get {
                return ResourceManager.GetString("PrintGroup_previewPrintToolTip_Title", resourceCulture);
            }
        }
        
        public static string PrintGroup_print {
            get {
                return ResourceManager.GetString("PrintGroup_print", resourceCulture);
            }
        }
        
        public static string PrintGroup_PrintBtn_Header {
            get {
                return ResourceManager.GetString("PrintGroup_PrintBtn_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_printGroup_Header {
            get {
                return ResourceManager.GetString("PrintGroup_printGroup_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_PrintGroup2_Header {
            get {
                return ResourceManager.GetString("PrintGroup_PrintGroup2_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_printPr {
            get {
                return ResourceManager.GetString("PrintGroup_printPr", resourceCulture);
            }
        }
        
        public static string PrintGroup_PrintPreviewTitle {
            get {
                return ResourceManager.GetString("PrintGroup_PrintPreviewTitle", resourceCulture);
            }
        }
        
        public static string PrintGroup_PrintPreviewToolTip {
            get {
                return ResourceManager.GetString("PrintGroup_PrintPreviewToolTip", resourceCulture);
            }
        }
        
        public static string PrintGroup_printPrint_Header {
            get {
                return ResourceManager.GetString("PrintGroup_printPrint_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_printPrintToolTip_Title {
            get {
                return ResourceManager.GetString("PrintGroup_printPrintToolTip_Title", resourceCulture);
            }
        }
        
        public static string PrintGroup_printPrTT {
            get {
                return ResourceManager.GetString("PrintGroup_printPrTT", resourceCulture);
            }
        }
        
        public static string PrintGroup_PrintTitle {
            get {
                return ResourceManager.GetString("PrintGroup_PrintTitle", resourceCulture);
            }
        }
        
        public static string PrintGroup_PrintToolTip {
            get {
                return ResourceManager.GetString("PrintGroup_PrintToolTip", resourceCulture);
            }
        }
        
        public static string PrintGroup_printTT {
            get {
                return ResourceManager.GetString("PrintGroup_printTT", resourceCulture);
            }
        }
        
        public static string PrintGroup_saveAsPrint_Header {
            get {
                return ResourceManager.GetString("PrintGroup_saveAsPrint_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_saveAsPrintToolTip_Title {
            get {
                return ResourceManager.GetString("PrintGroup_saveAsPrintToolTip_Title", resourceCulture);
            }
        }
        
        public static string PrintGroup_saveDocAs_Header {
            get {
                return ResourceManager.GetString("PrintGroup_saveDocAs_Header", resourceCulture);
            }
        }
        
        public static string PrintGroup_saveDocAsToolTip_Title {
            get {
                return ResourceManager.GetString("PrintGroup_saveDocAsToolTip_Title", resourceCulture);
            }
        }
        
        public static string PrintGroup_word {
            get {
                return ResourceManager.GetString("PrintGroup_word", resourceCulture);
            }
        }
        
        public static string PrintGroup_wordTT {
            get {
                return ResourceManager.GetString("PrintGroup_wordTT", resourceCulture);
            }
        }
        
        public static string ProcessingConnection {
            get {
                return ResourceManager.GetString("ProcessingConnection", resourceCulture);
            }
        }
        
        public static string ProcessingSubstructure {
            get {
                return ResourceManager.GetString("ProcessingSubstructure", resourceCulture);
            }
        }
        
        public static string ProgressSplashWindow_cancelText_Text {
            get {
                return ResourceManager.GetString("ProgressSplashWindow_cancelText_Text", resourceCulture);
            }
        }
        
        public static string ProgressWindow_cancelButt_Content {
            get {
                return ResourceManager.GetString("ProgressWindow_cancelButt_Content", resourceCulture);
            }
        }
        
        public static string ProgressWindow_stopImportButton_Description {
            get {
                return ResourceManager.GetString("ProgressWindow_stopImportButton_Description", resourceCulture);
            }
        }
        
        public static string ProgressWindow_taskBarItemInfo1_Description {
            get {
                return ResourceManager.GetString("ProgressWindow_taskBarItemInfo1_Description", resourceCulture);
            }
        }
        
        public static string Project_item_settings {
            get {
                return ResourceManager.GetString("Project_item_settings", resourceCulture);
            }
        }
        
        public static string Project_settings_header {
            get {
                return ResourceManager.GetString("Project_settings_header", resourceCulture);
            }
        }
        
        public static string ProjectControl_Create_a_new_Project_Text {
            get {
                return ResourceManager.GetString("ProjectControl_Create_a_new_Project_Text", resourceCulture);
            }
        }
        
        public static string ProjectControl_expander1_Header {
            get {
                return ResourceManager.GetString("ProjectControl_expander1_Header", resourceCulture);
            }
        }
        
        public static string ProjectControl_expander2_Header {
            get {
                return ResourceManager.GetString("ProjectControl_expander2_Header", resourceCulture);
            }
        }
        
        public static string ProjectControl_Open_an_existing_project_Text {
            get {
                return ResourceManager.GetString("ProjectControl_Open_an_existing_project_Text", resourceCulture);
            }
        }
        
        public static string ProjectControl_Project_Title {
            get {
                return ResourceManager.GetString("ProjectControl_Project_Title", resourceCulture);
            }
        }
        
        public static string ProjectData__CodeSettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectData__CodeSettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectData_CodeSettingControl_code {
            get {
                return ResourceManager.GetString("ProjectData_CodeSettingControl_code", resourceCulture);
            }
        }
        
        public static string ProjectData_CodeSettingControl_EN {
            get {
                return ResourceManager.GetString("ProjectData_CodeSettingControl_EN", resourceCulture);
            }
        }
        
        public static string ProjectData_CodeSettingControl_SIA {
            get {
                return ResourceManager.GetString("ProjectData_CodeSettingControl_SIA", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2___CodeENDescriptionControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectData_EC2___CodeENDescriptionControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2___CodeENSettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectData_EC2___CodeENSettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2_CodeENDescriptionControl_annexNN {
            get {
                return ResourceManager.GetString("ProjectData_EC2_CodeENDescriptionControl_annexNN", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2_CodeENDescriptionControl_annexNNTT {
            get {
                return ResourceManager.GetString("ProjectData_EC2_CodeENDescriptionControl_annexNNTT", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2_CodeENDescriptionControl_fatigue {
            get {
                return ResourceManager.GetString("ProjectData_EC2_CodeENDescriptionControl_fatigue", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2_CodeENDescriptionControl_fatigueTT {
            get {
                return ResourceManager.GetString("ProjectData_EC2_CodeENDescriptionControl_fatigueTT", resourceCulture);
            }
        }
        
        public static string ProjectData_EC2_CodeENDescriptionControl_Functionality {
            get {
                return ResourceManager.GetString("ProjectData_EC2_CodeENDescriptionControl_Functionality", resourceCulture);
            }
        }
        
        public static string ProjectData_SIA___CodeSIADescriptionControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectData_SIA___CodeSIADescriptionControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectData_SIA___CodeSIASettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectData_SIA___CodeSIASettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_FootBridges_Description {
            get {
                return ResourceManager.GetString("ProjectDataControl_FootBridges_Description", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_groupBox1_Header {
            get {
                return ResourceManager.GetString("ProjectDataControl_groupBox1_Header", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_groupBox2_Header {
            get {
                return ResourceManager.GetString("ProjectDataControl_groupBox2_Header", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_label2_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_label2_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_label3_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_label3_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_LoadGroupsUpdate_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_LoadGroupsUpdate_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_NoBridge_Description {
            get {
                return ResourceManager.GetString("ProjectDataControl_NoBridge_Description", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_Project_Description_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_Project_Description_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_Project_Name_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_Project_Name_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectDataControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_ProjectNo_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_ProjectNo_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_RailwayBridges_Description {
            get {
                return ResourceManager.GetString("ProjectDataControl_RailwayBridges_Description", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_RoadBridges_Description {
            get {
                return ResourceManager.GetString("ProjectDataControl_RoadBridges_Description", resourceCulture);
            }
        }
        
        public static string ProjectDataControl_TypeBridge_Text {
            get {
                return ResourceManager.GetString("ProjectDataControl_TypeBridge_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoEN_Code_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoEN_Code_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoEN_NA_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoEN_NA_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoEN_Project_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoEN_Project_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoEN_WorkingLife_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoEN_WorkingLife_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoGFRP_Code_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoGFRP_Code_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoGFRP_Project_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoGFRP_Project_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoGFRP_WorkingLife_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoGFRP_WorkingLife_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoSIA_Code_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoSIA_Code_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoSIA_Project_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoSIA_Project_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataInfoSIA_WorkingLife_Text {
            get {
                return ResourceManager.GetString("ProjectDataInfoSIA_WorkingLife_Text", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation__CodeSettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectDataPresentation__CodeSettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_CodeSettingControl_code {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_CodeSettingControl_code", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_CodeSettingControl_EN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_CodeSettingControl_EN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_CodeSettingControl_SIA {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_CodeSettingControl_SIA", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2___CodeENDescriptionControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2___CodeENDescriptionControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2___CodeENSettingControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2___CodeENSettingControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENDescriptionControl_annexNN {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENDescriptionControl_annexNN", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENDescriptionControl_annexNNTT {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENDescriptionControl_annexNNTT", resourceCulture);
            }
        }
        
        public static string ProjectDataPresentation_EC2_CodeENDescriptionControl_fatigue {
            get {
                return ResourceManager.GetString("ProjectDataPresentation_EC2_CodeENDescriptionControl_fatigue", resourceCulture);
            }
        }
    }
}
