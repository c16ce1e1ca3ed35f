namespace PrideZa.Translation
{
    public partial class Resources {
        
        public static string CutsPresentation_cutDirectionToolTip {
            get {
                return ResourceManager.GetString("CutsPresentation_cutDirectionToolTip", resourceCulture);
            }
        }
        
        public static string CutsPresentation_cutPointToolTip {
            get {
                return ResourceManager.GetString("CutsPresentation_cutPointToolTip", resourceCulture);
            }
        }
        
        public static string CutsPresentation_Cuts_Text {
            get {
                return ResourceManager.GetString("CutsPresentation_Cuts_Text", resourceCulture);
            }
        }
        
        public static string CutsPresentation_directionType {
            get {
                return ResourceManager.GetString("CutsPresentation_directionType", resourceCulture);
            }
        }
        
        public static string CutsPresentation_General {
            get {
                return ResourceManager.GetString("CutsPresentation_General", resourceCulture);
            }
        }
        
        public static string CutsPresentation_Horizontal {
            get {
                return ResourceManager.GetString("CutsPresentation_Horizontal", resourceCulture);
            }
        }
        
        public static string CutsPresentation_Left {
            get {
                return ResourceManager.GetString("CutsPresentation_Left", resourceCulture);
            }
        }
        
        public static string CutsPresentation_PointY_Text {
            get {
                return ResourceManager.GetString("CutsPresentation_PointY_Text", resourceCulture);
            }
        }
        
        public static string CutsPresentation_PointZ_Text {
            get {
                return ResourceManager.GetString("CutsPresentation_PointZ_Text", resourceCulture);
            }
        }
        
        public static string CutsPresentation_Right {
            get {
                return ResourceManager.GetString("CutsPresentation_Right", resourceCulture);
            }
        }
        
        public static string CutsPresentation_side {
            get {
                return ResourceManager.GetString("CutsPresentation_side", resourceCulture);
            }
        }
        
        public static string CutsPresentation_Vertical {
            get {
                return ResourceManager.GetString("CutsPresentation_Vertical", resourceCulture);
            }
        }
        
        public static string Czechia {
            get {
                return ResourceManager.GetString("Czechia", resourceCulture);
            }
        }
        
        public static string DangerousCombiListPresenter_Description {
            get {
                return ResourceManager.GetString("DangerousCombiListPresenter_Description", resourceCulture);
            }
        }
        
        public static string DangerousCombiListPresenter_IdKey {
            get {
                return ResourceManager.GetString("DangerousCombiListPresenter_IdKey", resourceCulture);
            }
        }
        
        public static string DangerousCombiListPresenter_Name {
            get {
                return ResourceManager.GetString("DangerousCombiListPresenter_Name", resourceCulture);
            }
        }
        
        public static string DangerousCombiListPresenter_Name_Text {
            get {
                return ResourceManager.GetString("DangerousCombiListPresenter_Name_Text", resourceCulture);
            }
        }
        
        public static string DataDG_View_MainGroupBox_RbnConSetup {
            get {
                return ResourceManager.GetString("DataDG_View_MainGroupBox_RbnConSetup", resourceCulture);
            }
        }
        
        public static string DataDG_View_MainGroupBox_RbnConSetupTT {
            get {
                return ResourceManager.GetString("DataDG_View_MainGroupBox_RbnConSetupTT", resourceCulture);
            }
        }
        
        public static string DataGroupListView_memData_Header {
            get {
                return ResourceManager.GetString("DataGroupListView_memData_Header", resourceCulture);
            }
        }
        
        public static string DataGroupListView_memName_Header {
            get {
                return ResourceManager.GetString("DataGroupListView_memName_Header", resourceCulture);
            }
        }
        
        public static string DataGroupListView_memType_Header {
            get {
                return ResourceManager.GetString("DataGroupListView_memType_Header", resourceCulture);
            }
        }
        
        public static string DataGroupListView_swayYY_Header {
            get {
                return ResourceManager.GetString("DataGroupListView_swayYY_Header", resourceCulture);
            }
        }
        
        public static string DataGroupListView_swayZZ_Header {
            get {
                return ResourceManager.GetString("DataGroupListView_swayZZ_Header", resourceCulture);
            }
        }
        
        public static string DataView_circular {
            get {
                return ResourceManager.GetString("DataView_circular", resourceCulture);
            }
        }
        
        public static string DataView_Copy {
            get {
                return ResourceManager.GetString("DataView_Copy", resourceCulture);
            }
        }
        
        public static string DataView_Delete {
            get {
                return ResourceManager.GetString("DataView_Delete", resourceCulture);
            }
        }
        
        public static string DataView_dir {
            get {
                return ResourceManager.GetString("DataView_dir", resourceCulture);
            }
        }
        
        public static string DataView_horizontal {
            get {
                return ResourceManager.GetString("DataView_horizontal", resourceCulture);
            }
        }
        
        public static string DataView_sizeFactor {
            get {
                return ResourceManager.GetString("DataView_sizeFactor", resourceCulture);
            }
        }
        
        public static string DataView_vertical {
            get {
                return ResourceManager.GetString("DataView_vertical", resourceCulture);
            }
        }
        
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        public static string Default_project_material {
            get {
                return ResourceManager.GetString("Default_project_material", resourceCulture);
            }
        }
        
        public static string DefaultParameter_DefaultValueHeader {
            get {
                return ResourceManager.GetString("DefaultParameter_DefaultValueHeader", resourceCulture);
            }
        }
        
        public static string DefaultParameter_EvaluatedDefaultValueHeader {
            get {
                return ResourceManager.GetString("DefaultParameter_EvaluatedDefaultValueHeader", resourceCulture);
            }
        }
        
        public static string DefaultParameter_Header {
            get {
                return ResourceManager.GetString("DefaultParameter_Header", resourceCulture);
            }
        }
        
        public static string DefaultParameter_NoDefaultSet {
            get {
                return ResourceManager.GetString("DefaultParameter_NoDefaultSet", resourceCulture);
            }
        }
        
        public static string DefaultWeld {
            get {
                return ResourceManager.GetString("DefaultWeld", resourceCulture);
            }
        }
        
        public static string DefinitionAlongTheLength {
            get {
                return ResourceManager.GetString("DefinitionAlongTheLength", resourceCulture);
            }
        }
        
        public static string DeflectionCheckBlock_deflectionCheckBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("DeflectionCheckBlock_deflectionCheckBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string DeflectionGroup_CalculateActual {
            get {
                return ResourceManager.GetString("DeflectionGroup_CalculateActual", resourceCulture);
            }
        }
        
        public static string DeflectionGroup_CalculateActualKT {
            get {
                return ResourceManager.GetString("DeflectionGroup_CalculateActualKT", resourceCulture);
            }
        }
        
        public static string DeflectionGroup_CalculateActualTT {
            get {
                return ResourceManager.GetString("DeflectionGroup_CalculateActualTT", resourceCulture);
            }
        }
        
        public static string DeflectionGroup_DeflectionGroup_Header {
            get {
                return ResourceManager.GetString("DeflectionGroup_DeflectionGroup_Header", resourceCulture);
            }
        }
        
        public static string DeflectionLimitsTable_limMax_ToolTip {
            get {
                return ResourceManager.GetString("DeflectionLimitsTable_limMax_ToolTip", resourceCulture);
            }
        }
        
        public static string DeflectionLimitsTable_limMax1_Text {
            get {
                return ResourceManager.GetString("DeflectionLimitsTable_limMax1_Text", resourceCulture);
            }
        }
        
        public static string DeflectionLimitsTable_structPartType_Text {
            get {
                return ResourceManager.GetString("DeflectionLimitsTable_structPartType_Text", resourceCulture);
            }
        }
        
        public static string DeflectionResistanceGroup_Button1_Header {
            get {
                return ResourceManager.GetString("DeflectionResistanceGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string DeflectionResistanceGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("DeflectionResistanceGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeflectionResistanceGroup_Button2_Header {
            get {
                return ResourceManager.GetString("DeflectionResistanceGroup_Button2_Header", resourceCulture);
            }
        }
        
        public static string DeflectionResistanceGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("DeflectionResistanceGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeflectionResistanceGroup_DeflectResistGroup_Header {
            get {
                return ResourceManager.GetString("DeflectionResistanceGroup_DeflectResistGroup_Header", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell6_Text", resourceCulture);
            }
        }
        
        public static string DeflectionYCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("DeflectionYCheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell6_Text", resourceCulture);
            }
        }
        
        public static string DeflectionZCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("DeflectionZCheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button1_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("DeformationGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button2_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_Button2_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("DeformationGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button3_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_Button3_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button3ToolTip_Title {
            get {
                return ResourceManager.GetString("DeformationGroup_Button3ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button4_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_Button4_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button4ToolTip_Title {
            get {
                return ResourceManager.GetString("DeformationGroup_Button4ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button5_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_Button5_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button5ToolTip_Title {
            get {
                return ResourceManager.GetString("DeformationGroup_Button5ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button6_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_Button6_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroup_Button6ToolTip_Title {
            get {
                return ResourceManager.GetString("DeformationGroup_Button6ToolTip_Title", resourceCulture);
            }
        }
        
        public static string DeformationGroup_DeformationGroup_Header {
            get {
                return ResourceManager.GetString("DeformationGroup_DeformationGroup_Header", resourceCulture);
            }
        }
        
        public static string DeformationGroupe_slabDeformations_Header {
            get {
                return ResourceManager.GetString("DeformationGroupe_slabDeformations_Header", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresent_Combination {
            get {
                return ResourceManager.GetString("DeformationMember2DPresent_Combination", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresent_Elem {
            get {
                return ResourceManager.GetString("DeformationMember2DPresent_Elem", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresent_Member {
            get {
                return ResourceManager.GetString("DeformationMember2DPresent_Member", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresent_Node {
            get {
                return ResourceManager.GetString("DeformationMember2DPresent_Node", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresentWSSlab_Combination {
            get {
                return ResourceManager.GetString("DeformationMember2DPresentWSSlab_Combination", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresentWSSlab_Node {
            get {
                return ResourceManager.GetString("DeformationMember2DPresentWSSlab_Node", resourceCulture);
            }
        }
        
        public static string DeformationMember2DPresentWSSlab_Position {
            get {
                return ResourceManager.GetString("DeformationMember2DPresentWSSlab_Position", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresent_Combination {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresent_Combination", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresent_IdKey {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresent_IdKey", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresent_Position {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresent_Position", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresent2DFrame_Combination {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresent2DFrame_Combination", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresent2DFrame_Position {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresent2DFrame_Position", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember_Combination {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember_Combination", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember_IdKey {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember_IdKey", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember_Member {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember_Member", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember_Position {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember_Position", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember2DFrame_Combination {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember2DFrame_Combination", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember2DFrame_Member {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember2DFrame_Member", resourceCulture);
            }
        }
        
        public static string DeformationOnBeamPresentMember2DFrame_Position {
            get {
                return ResourceManager.GetString("DeformationOnBeamPresentMember2DFrame_Position", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button1_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button2_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button2_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button3_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button3_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button3ToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button3ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button4_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button4_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button4ToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button4ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button5_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button5_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button5ToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button5ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button6_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button6_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Button6ToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Button6ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Displacementx {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Displacementx", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Displacementy {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Displacementy", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Displacementz {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Displacementz", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Global {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Global", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_GlobalTT {
            get {
                return ResourceManager.GetString("Deformations1DGroup_GlobalTT", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Local {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Local", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_LocalTT {
            get {
                return ResourceManager.GetString("Deformations1DGroup_LocalTT", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Member1DDeformations_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Member1DDeformations_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_OneScaleButton_Header {
            get {
                return ResourceManager.GetString("Deformations1DGroup_OneScaleButton_Header", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_OneScaleButtonToolTip_Title {
            get {
                return ResourceManager.GetString("Deformations1DGroup_OneScaleButtonToolTip_Title", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Rotationx {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Rotationx", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Rotationy {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Rotationy", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_Rotationz {
            get {
                return ResourceManager.GetString("Deformations1DGroup_Rotationz", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_View3D {
            get {
                return ResourceManager.GetString("Deformations1DGroup_View3D", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_View3DTT {
            get {
                return ResourceManager.GetString("Deformations1DGroup_View3DTT", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_ViewUncoiled {
            get {
                return ResourceManager.GetString("Deformations1DGroup_ViewUncoiled", resourceCulture);
            }
        }
        
        public static string Deformations1DGroup_ViewUncoiledTT {
            get {
                return ResourceManager.GetString("Deformations1DGroup_ViewUncoiledTT", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforFix {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforFix", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforFixToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforFixToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforFiy {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforFiy", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforFiyToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforFiyToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforFiz {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforFiz", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforFizToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforFizToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforKce {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforKce", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforKceToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforKceToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforUx {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforUx", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforUxToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforUxToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforUy {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforUy", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforUyToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforUyToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforUz {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforUz", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_DeforUzToolTip {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_DeforUzToolTip", resourceCulture);
            }
        }
        
        public static string DeformationsGroupBox_title_Header {
            get {
                return ResourceManager.GetString("DeformationsGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_DeformationType {
            get {
                return ResourceManager.GetString("DefTypeGroup_DeformationType", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_Increment {
            get {
                return ResourceManager.GetString("DefTypeGroup_Increment", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_IncrementTT {
            get {
                return ResourceManager.GetString("DefTypeGroup_IncrementTT", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_Initial {
            get {
                return ResourceManager.GetString("DefTypeGroup_Initial", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_InitialTT {
            get {
                return ResourceManager.GetString("DefTypeGroup_InitialTT", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_Total {
            get {
                return ResourceManager.GetString("DefTypeGroup_Total", resourceCulture);
            }
        }
        
        public static string DefTypeGroup_TotalTT {
            get {
                return ResourceManager.GetString("DefTypeGroup_TotalTT", resourceCulture);
            }
        }
        
        public static string DeleteGroup_Button1_Header {
            get {
                return ResourceManager.GetString("DeleteGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string DeleteGroup_Button11ToolTip_Text {
            get {
                return ResourceManager.GetString("DeleteGroup_Button11ToolTip_Text", resourceCulture);
            }
        }
        
        public static string DeleteGroup_DeleteGroup_Header {
            get {
                return ResourceManager.GetString("DeleteGroup_DeleteGroup_Header", resourceCulture);
            }
        }
        
        public static string DeltaRskAtNChanges {
            get {
                return ResourceManager.GetString("DeltaRskAtNChanges", resourceCulture);
            }
        }
        
        public static string DeltaRskAtNCycles {
            get {
                return ResourceManager.GetString("DeltaRskAtNCycles", resourceCulture);
            }
        }
        
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        public static string Design {
            get {
                return ResourceManager.GetString("Design", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_AxesRotation {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_AxesRotation", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_AxesRotationTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_AxesRotationTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_CheckValue {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_CheckValue", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_Description {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_Description", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_DescriptionTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_DescriptionTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_Members {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_Members", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_MembersTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_MembersTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_MemberType {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_MemberType", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_MemberTypeTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_MemberTypeTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_Name {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_Name", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_NameTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_NameTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_Print {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_Print", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_PrintTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_PrintTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_ResultStatus {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_ResultStatus", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_StressingBed {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_StressingBed", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_StressingBedTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_StressingBedTT", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_Valid {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_Valid", resourceCulture);
            }
        }
        
        public static string DesignBeamDataGrid_ValidTT {
            get {
                return ResourceManager.GetString("DesignBeamDataGrid_ValidTT", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_AgeOfConcrete {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_AgeOfConcrete", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_CheckHeader {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_CheckHeader", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_Combi {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_Combi", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_constrStages_Text {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_constrStages_Text", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_Description {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_Description", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_DesignHeader {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_DesignHeader", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_LCP {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_LCP", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_LGs {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_LGs", resourceCulture);
            }
        }
        
        public static string DesignBeamPresenter_Members {
            get {
                return ResourceManager.GetString("DesignBeamPresenter_Members", resourceCulture);
            }
        }
    }
}
