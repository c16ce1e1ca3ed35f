namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string CheckMember2DEditV_maximum {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_maximum", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_meshElement_Description {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_meshElement_Description", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_meshPoint_Description {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_meshPoint_Description", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_minimum {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_minimum", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_Positions_on_members_Text {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_Positions_on_members_Text", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_posName_Text {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_posName_Text", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_reinfCssHeader_Text {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_reinfCssHeader_Text", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_selNewPos_ToolTip {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_selNewPos_ToolTip", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_selNewRT_ToolTip {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_selNewRT_ToolTip", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_showElemLbl_ToolTip {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_showElemLbl_ToolTip", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_showNodesLbl_ToolTip {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_showNodesLbl_ToolTip", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_showResultsInElem_ToolTip {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_showResultsInElem_ToolTip", resourceCulture);
            }
        }
        
        public static string CheckMember2DEditV_showResultsInNode_ToolTip {
            get {
                return ResourceManager.GetString("CheckMember2DEditV_showResultsInNode_ToolTip", resourceCulture);
            }
        }
        
        public static string CheckMemberControl_Member_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CheckMemberControl_Member_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CheckMemberControl2_Member_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CheckMemberControl2_Member_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CheckMemberEc2Control_Member_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CheckMemberEc2Control_Member_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CheckMemberGFRPControl_Member_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CheckMemberGFRPControl_Member_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CheckMemberInSectionControl_Member_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CheckMemberInSectionControl_Member_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_concreteDGTT {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_concreteDGTT", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_concreteGroup_Header {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_concreteGroup_Header", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_customParamF2 {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_customParamF2", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_dg2DOption_Content {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_dg2DOption_Content", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_dgFor2D {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_dgFor2D", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_dgIntro_Text {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_dgIntro_Text", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_dgTitle_Text {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_dgTitle_Text", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_sameL {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_sameL", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_steelDGTT {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_steelDGTT", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_steelGroup_Header {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_steelGroup_Header", resourceCulture);
            }
        }
        
        public static string CheckMemberSetupControl_tolerance {
            get {
                return ResourceManager.GetString("CheckMemberSetupControl_tolerance", resourceCulture);
            }
        }
        
        public static string CheckMemberSIAControl_Member_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CheckMemberSIAControl_Member_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCalculate {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCalculate", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCalculateAutodesign {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCalculateAutodesign", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCalculateAutodesignTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCalculateAutodesignTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCalculateTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCalculateTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCodeSetup {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCodeSetup", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCodeSetuphead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCodeSetuphead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bCodeSetupTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bCodeSetupTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bDefault {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bDefault", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bDefaultTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bDefaultTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bEqStrainCheck {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bEqStrainCheck", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bEqStrainCheckhead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bEqStrainCheckhead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bEqStrainCheckTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bEqStrainCheckTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bFoundationStressCheck {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bFoundationStressCheck", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bFoundationStressCheckhead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bFoundationStressCheckhead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bFoundationStressCheckTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bFoundationStressCheckTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bOverallCheckBtn {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bOverallCheckBtn", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bOverallCheckBtnhead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bOverallCheckBtnhead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bOverallCheckBtnTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bOverallCheckBtnTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bProjectSettings {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bProjectSettings", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bProjectSettingsHead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bProjectSettingsHead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bProjectSettingsTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bProjectSettingsTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_buckling {
            get {
                return ResourceManager.GetString("CheckOperationGroup_buckling", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bucklingCalc {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bucklingCalc", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bucklingCalcAll {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bucklingCalcAll", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bucklingCalcTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bucklingCalcTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bucklingHead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bucklingHead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_bucklingTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_bucklingTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_checkElementRibbonGroup_Header {
            get {
                return ResourceManager.GetString("CheckOperationGroup_checkElementRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_currentExtremCaseComboboxTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_currentExtremCaseComboboxTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_sLoadCaseTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_sLoadCaseTT", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_TempCheckBtn {
            get {
                return ResourceManager.GetString("CheckOperationGroup_TempCheckBtn", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_TempCheckBtnhead {
            get {
                return ResourceManager.GetString("CheckOperationGroup_TempCheckBtnhead", resourceCulture);
            }
        }
        
        public static string CheckOperationGroup_TempCheckBtnTT {
            get {
                return ResourceManager.GetString("CheckOperationGroup_TempCheckBtnTT", resourceCulture);
            }
        }
        
        public static string CheckPosition {
            get {
                return ResourceManager.GetString("CheckPosition", resourceCulture);
            }
        }
        
        public static string CheckRibbonGroup_check {
            get {
                return ResourceManager.GetString("CheckRibbonGroup_check", resourceCulture);
            }
        }
        
        public static string CheckSectionsView_delete_string {
            get {
                return ResourceManager.GetString("CheckSectionsView_delete_string", resourceCulture);
            }
        }
        
        public static string CheckSectionsView_ReferencePoint {
            get {
                return ResourceManager.GetString("CheckSectionsView_ReferencePoint", resourceCulture);
            }
        }
        
        public static string CheckSectionsView_sectionName {
            get {
                return ResourceManager.GetString("CheckSectionsView_sectionName", resourceCulture);
            }
        }
        
        public static string CheckSectionsView_sections {
            get {
                return ResourceManager.GetString("CheckSectionsView_sections", resourceCulture);
            }
        }
        
        public static string CheckSectionsView_X_string {
            get {
                return ResourceManager.GetString("CheckSectionsView_X_string", resourceCulture);
            }
        }
        
        public static string CheckSlabBriefProtocol_Check_Value {
            get {
                return ResourceManager.GetString("CheckSlabBriefProtocol_Check_Value", resourceCulture);
            }
        }
        
        public static string CheckSlabBriefProtocol_Description {
            get {
                return ResourceManager.GetString("CheckSlabBriefProtocol_Description", resourceCulture);
            }
        }
        
        public static string CheckSlabBriefProtocol_DesignGroup {
            get {
                return ResourceManager.GetString("CheckSlabBriefProtocol_DesignGroup", resourceCulture);
            }
        }
        
        public static string CheckSlabBriefProtocol_memberPropertiesBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("CheckSlabBriefProtocol_memberPropertiesBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string CheckSlabBriefProtocol_Result_Status {
            get {
                return ResourceManager.GetString("CheckSlabBriefProtocol_Result_Status", resourceCulture);
            }
        }
        
        public static string CheckSlabBriefProtocol_Slab {
            get {
                return ResourceManager.GetString("CheckSlabBriefProtocol_Slab", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_A2_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_A2_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aef1_SNIP_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aef1_SNIP_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aef1TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aef1TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aef2_SNIP_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aef2_SNIP_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aef2TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aef2TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aefTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aefTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_Al_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_Al_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_Aln_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_Aln_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_anchorsInTension {
            get {
                return ResourceManager.GetString("CheckViewDictionary_anchorsInTension", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_apl {
            get {
                return ResourceManager.GetString("CheckViewDictionary_apl", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aplt {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aplt", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_aplTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_aplTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_apltTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_apltTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_AslAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_AslAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_AvcAusTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_AvcAusTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_b11TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_b11TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_b11TTAISC {
            get {
                return ResourceManager.GetString("CheckViewDictionary_b11TTAISC", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_b12TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_b12TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_b13TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_b13TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_BearCapacityHK_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_BearCapacityHK_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_BendingResTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_BendingResTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_BoltBearCapacityHK_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_BoltBearCapacityHK_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_BrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_BrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_btw {
            get {
                return ResourceManager.GetString("CheckViewDictionary_btw", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_btwTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_btwTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_buckf {
            get {
                return ResourceManager.GetString("CheckViewDictionary_buckf", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_buckfTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_buckfTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_buckTitle {
            get {
                return ResourceManager.GetString("CheckViewDictionary_buckTitle", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c11 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c11", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c12TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c12TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c13TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c13TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c14 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c14", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c14TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c14TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c15 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c15", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_c15TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_c15TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cbrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cbrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cccTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cccTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cef {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cef", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cefrTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cefrTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cefrTTAISC {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cefrTTAISC", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cefTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cefTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CfTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CfTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllAnchorCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllAnchorCurrent", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllAnchorExtrem {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllAnchorExtrem", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllBoltsCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllBoltsCurrent", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllBoltsCurrent_Fire {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllBoltsCurrent_Fire", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllBoltsExtrem {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllBoltsExtrem", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllBoltsExtrem_Fire {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllBoltsExtrem_Fire", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllPlatesCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllPlatesCurrent", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllPlatesCurrent_Fire {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllPlatesCurrent_Fire", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllPlatesExtrem {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllPlatesExtrem", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllPlatesExtrem_Fire {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllPlatesExtrem_Fire", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllPreBoltsCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllPreBoltsCurrent", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkAllPreBoltsExtrem {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkAllPreBoltsExtrem", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkCrtCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkCrtCurrent", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkCrtExtrem {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkCrtExtrem", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkFE {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkFE", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkReplaceablePins {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkReplaceablePins", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkSummCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkSummCurrent", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_checkSummExtrem {
            get {
                return ResourceManager.GetString("CheckViewDictionary_checkSummExtrem", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cjj {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cjj", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_clc {
            get {
                return ResourceManager.GetString("CheckViewDictionary_clc", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_clcTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_clcTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CompForceHK_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CompForceHK_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CompForceIS_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CompForceIS_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_Component {
            get {
                return ResourceManager.GetString("CheckViewDictionary_Component", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_ComponentTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_ComponentTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CompResAUSTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CompResAUSTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CompressiveResTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CompressiveResTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_crt {
            get {
                return ResourceManager.GetString("CheckViewDictionary_crt", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_crtBearResW_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_crtBearResW_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CrtBlowoutTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CrtBlowoutTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CrtBreakoutShearTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CrtBreakoutShearTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CrtBreakoutTensionTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CrtBreakoutTensionTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CrtPryoutTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CrtPryoutTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_CrtPulloutTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_CrtPulloutTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_crtTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_crtTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cstTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cstTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cth {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cth", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_cthTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_cthTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_de0TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_de0TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailing {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailing", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailingTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailingTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailingTT1 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailingTT1", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailingTT2 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailingTT2", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailingTT3 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailingTT3", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailingTT4 {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailingTT4", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_detailingW {
            get {
                return ResourceManager.GetString("CheckViewDictionary_detailingW", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_electrode {
            get {
                return ResourceManager.GetString("CheckViewDictionary_electrode", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_ENelectrode {
            get {
                return ResourceManager.GetString("CheckViewDictionary_ENelectrode", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fbCrtAUSTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fbCrtAUSTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fbrdTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fbrdTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fbrdTTAISC {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fbrdTTAISC", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_Fc_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_Fc_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fcmTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fcmTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_feIS_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_feIS_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fiomAUS_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fiomAUS_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fkj {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fkj", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_fkjTT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_fkjTT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_Fl_TT {
            get {
                return ResourceManager.GetString("CheckViewDictionary_Fl_TT", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_FlatPosition {
            get {
                return ResourceManager.GetString("CheckViewDictionary_FlatPosition", resourceCulture);
            }
        }
        
        public static string CheckViewDictionary_forcesAllAnchorCurrent {
            get {
                return ResourceManager.GetString("CheckViewDictionary_forcesAllAnchorCurrent", resourceCulture);
            }
        }
    }
}
