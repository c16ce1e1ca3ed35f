namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string InteractionCheckResult6291Block_cell9_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6291Block_cell9_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell0_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell0_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell1_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell1_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell2_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell2_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell3_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell3_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell4_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell4_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell5_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell5_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell6_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell6_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell7_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell7_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell8_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell8_Text", resourceCulture);
            }
        }
        
        public static string InteractionCheckResult6292Block_cell9_Text {
            get {
                return ResourceManager.GetString("InteractionCheckResult6292Block_cell9_Text", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Button3ToolTip_Title {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Button3ToolTip_Title", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Button4ToolTip_Title {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Button4ToolTip_Title", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Button5ToolTip_Title {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Button5ToolTip_Title", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Button6ToolTip_Title {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Button6ToolTip_Title", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Combination {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Combination", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_CombinationTT {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_CombinationTT", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_Draw {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_Draw", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_DrawDes {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_DrawDes", resourceCulture);
            }
        }

        public static string InternalForcesCombiGroup_DrawRedDes {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_DrawRedDes", resourceCulture);
            }
        }

        public static string InternalForcesCombiGroup_DrawReductionRedistribution {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_DrawReductionRedistribution", resourceCulture);
            }
        }
        
        public static string InternalForcesCombiGroup_DrawReductionRedistributionTT {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_DrawReductionRedistributionTT", resourceCulture);
            }
        }

        public static string InternalForcesCombiGroup_DrawTT {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_DrawTT", resourceCulture);
            }
        }

        public static string InternalForcesCombiGroup_ResultScale {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_ResultScale", resourceCulture);
            }
        }

        public static string InternalForcesCombiGroup_ResultScaleTT {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_ResultScaleTT", resourceCulture);
            }
        }

        public static string InternalForcesCombiGroup_ViewInternalForcesGroup_Header {
            get {
                return ResourceManager.GetString("InternalForcesCombiGroup_ViewInternalForcesGroup_Header", resourceCulture);
            }
        }

        public static string InternalForcesGroup_InternalForcesGroup_Header {
            get {
                return ResourceManager.GetString("InternalForcesGroup_InternalForcesGroup_Header", resourceCulture);
            }
        }

        public static string InternalForcesGroup_LoadFxTT {
            get {
                return ResourceManager.GetString("InternalForcesGroup_LoadFxTT", resourceCulture);
            }
        }

        public static string InternalForcesGroup_LoadFyTT {
            get {
                return ResourceManager.GetString("InternalForcesGroup_LoadFyTT", resourceCulture);
            }
        }

        public static string InternalForcesGroup_LoadFzTT {
            get {
                return ResourceManager.GetString("InternalForcesGroup_LoadFzTT", resourceCulture);
            }
        }

        public static string InternalForcesGroup_LoadMxTT {
            get {
                return ResourceManager.GetString("InternalForcesGroup_LoadMxTT", resourceCulture);
            }
        }

        public static string InternalForcesGroup_LoadMyTT {
            get {
                return ResourceManager.GetString("InternalForcesGroup_LoadMyTT", resourceCulture);
            }
        }

        public static string InternalForcesGroup_LoadMzTT {
            get {
                return ResourceManager.GetString("InternalForcesGroup_LoadMzTT", resourceCulture);
            }
        }

        public static string InternalForcesLabelAngleGroup_angle {
            get {
                return ResourceManager.GetString("InternalForcesLabelAngleGroup_angle", resourceCulture);
            }
        }

        public static string InternalForcesLabelAngleGroup_angleTT {
            get {
                return ResourceManager.GetString("InternalForcesLabelAngleGroup_angleTT", resourceCulture);
            }
        }

        public static string InternalForcesLabelAngleGroup_InternalForcesGroup_Header {
            get {
                return ResourceManager.GetString("InternalForcesLabelAngleGroup_InternalForcesGroup_Header", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresent_Combination {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresent_Combination", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresent_Elem {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresent_Elem", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresent_Member {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresent_Member", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresent_Node {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresent_Node", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresentWSSlab_Combination {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresentWSSlab_Combination", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresentWSSlab_Elem {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresentWSSlab_Elem", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresentWSSlab_Member {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresentWSSlab_Member", resourceCulture);
            }
        }

        public static string InternalForcesMember2DPresentWSSlab_Node {
            get {
                return ResourceManager.GetString("InternalForcesMember2DPresentWSSlab_Node", resourceCulture);
            }
        }

        public static string InternalForcesPresent_Combination {
            get {
                return ResourceManager.GetString("InternalForcesPresent_Combination", resourceCulture);
            }
        }

        public static string InternalForcesPresent_IdKey {
            get {
                return ResourceManager.GetString("InternalForcesPresent_IdKey", resourceCulture);
            }
        }

        public static string InternalForcesPresent_Position {
            get {
                return ResourceManager.GetString("InternalForcesPresent_Position", resourceCulture);
            }
        }

        public static string InternalForcesPresent2DFrame_Combination {
            get {
                return ResourceManager.GetString("InternalForcesPresent2DFrame_Combination", resourceCulture);
            }
        }

        public static string InternalForcesPresent2DFrame_Position {
            get {
                return ResourceManager.GetString("InternalForcesPresent2DFrame_Position", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_globalExtreme {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_globalExtreme", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_globalExtremeTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_globalExtremeTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_graph {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_graph", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_graphDes {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_graphDes", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_graphTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_graphTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_impulses {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_impulses", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_impulsesDes {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_impulsesDes", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_impulsesTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_impulsesTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_intForces_Header {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_intForces_Header", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_labelValue {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_labelValue", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_labelValueDes {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_labelValueDes", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_labelValueTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_labelValueTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_localExtreme {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_localExtreme", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_localExtremeTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_localExtremeTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_memberExtreme {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_memberExtreme", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_memberExtremeTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_memberExtremeTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_noLabel {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_noLabel", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_noLabelTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_noLabelTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_sections {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_sections", resourceCulture);
            }
        }

        public static string InternalForcesPresentationGroup_sectionsTT {
            get {
                return ResourceManager.GetString("InternalForcesPresentationGroup_sectionsTT", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember_Combination {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember_Combination", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember_IdKey {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember_IdKey", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember_Member {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember_Member", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember_Position {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember_Position", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember2DFrame_Combination {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember2DFrame_Combination", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember2DFrame_Member {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember2DFrame_Member", resourceCulture);
            }
        }

        public static string InternalForcesPresentMember2DFrame_Position {
            get {
                return ResourceManager.GetString("InternalForcesPresentMember2DFrame_Position", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueNMyMz_Combination {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueNMyMz_Combination", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueNMyMz_IdKey {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueNMyMz_IdKey", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueNMyMz_Member {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueNMyMz_Member", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueNMyMz_Position {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueNMyMz_Position", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueVyVzMx_Combination {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueVyVzMx_Combination", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueVyVzMx_IdKey {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueVyVzMx_IdKey", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueVyVzMx_Member {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueVyVzMx_Member", resourceCulture);
            }
        }

        public static string InternalForcesPresentMemberFatigueVyVzMx_Position {
            get {
                return ResourceManager.GetString("InternalForcesPresentMemberFatigueVyVzMx_Position", resourceCulture);
            }
        }

        public static string InternalForcesTableBothTypeWithoutSupportTooltip {
            get {
                return ResourceManager.GetString("InternalForcesTableBothTypeWithoutSupportTooltip", resourceCulture);
            }
        }

        public static string InternalForcesTableFrameJointTooltip {
            get {
                return ResourceManager.GetString("InternalForcesTableFrameJointTooltip", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_Dimensional {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_Dimensional", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_DimensionalKT {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_DimensionalKT", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_DimensionalTT {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_DimensionalTT", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_InternalForcesTransformationGroup_Header {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_InternalForcesTransformationGroup_Header", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_Solver {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_Solver", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_SolverKT {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_SolverKT", resourceCulture);
            }
        }

        public static string InternalForcesTransformationGroup_SolverTT {
            get {
                return ResourceManager.GetString("InternalForcesTransformationGroup_SolverTT", resourceCulture);
            }
        }

        public static string InternalForcesWithSupportTooltip {
            get {
                return ResourceManager.GetString("InternalForcesWithSupportTooltip", resourceCulture);
            }
        }

        public static string InternalImport {
            get {
                return ResourceManager.GetString("InternalImport", resourceCulture);
            }
        }

        public static string InternalSync {
            get {
                return ResourceManager.GetString("InternalSync", resourceCulture);
            }
        }

        public static string InvalidComputerDate {
            get {
                return ResourceManager.GetString("InvalidComputerDate", resourceCulture);
            }
        }

        public static string InvalidEquationError {
            get {
                return ResourceManager.GetString("InvalidEquationError", resourceCulture);
            }
        }

        public static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }

        public static string ItemSelector_Add_Content {
            get {
                return ResourceManager.GetString("ItemSelector_Add_Content", resourceCulture);
            }
        }

        public static string ItemSelector_AddAll_Content {
            get {
                return ResourceManager.GetString("ItemSelector_AddAll_Content", resourceCulture);
            }
        }

        public static string ItemSelector_Available_Text {
            get {
                return ResourceManager.GetString("ItemSelector_Available_Text", resourceCulture);
            }
        }

        public static string ItemSelector_noAvailableItems_Text {
            get {
                return ResourceManager.GetString("ItemSelector_noAvailableItems_Text", resourceCulture);
            }
        }

        public static string ItemSelector_Remove_Content {
            get {
                return ResourceManager.GetString("ItemSelector_Remove_Content", resourceCulture);
            }
        }

        public static string ItemSelector_RemoveAll_Content {
            get {
                return ResourceManager.GetString("ItemSelector_RemoveAll_Content", resourceCulture);
            }
        }

        public static string ItemSelector_Selected_Text {
            get {
                return ResourceManager.GetString("ItemSelector_Selected_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_addCss {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_addCss", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_asiLgTT {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_asiLgTT", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_ConnBeams_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_ConnBeams_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_css {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_css", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_Designcode_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_Designcode_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_editCss {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_editCss", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_Footbridge {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_Footbridge", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_name {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_name", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_nameTT {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_nameTT", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_notRCss {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_notRCss", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_pAuthor_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_pAuthor_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_pDateOfCreate_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_pDateOfCreate_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_pDescription_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_pDescription_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_pProjectName_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_pProjectName_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_Railwaybridge {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_Railwaybridge", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_Roadbridge {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_Roadbridge", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_role {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_role", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_roleTT {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_roleTT", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_StandardKce {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_StandardKce", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_txt1_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_txt1_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_txt2_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_txt2_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_txt3_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_txt3_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_txt4_Text {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_txt4_Text", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_type {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_type", resourceCulture);
            }
        }

        public static string FenviRelConnectionPageBIMWizard_typeTT {
            get {
                return ResourceManager.GetString("FenviRelConnectionPageBIMWizard_typeTT", resourceCulture);
            }
        }

        public static string JointsRibbonGroup_jointsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("JointsRibbonGroup_jointsRibbonGroup_Header", resourceCulture);
            }
        }

        public static string JointsRibbonGroup_nJoint {
            get {
                return ResourceManager.GetString("JointsRibbonGroup_nJoint", resourceCulture);
            }
        }

        public static string JointsRibbonGroup_nJointH {
            get {
                return ResourceManager.GetString("JointsRibbonGroup_nJointH", resourceCulture);
            }
        }

        public static string JointsRibbonGroup_nJointTT {
            get {
                return ResourceManager.GetString("JointsRibbonGroup_nJointTT", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_Joints_Header {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_Joints_Header", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nCSVH {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nCSVH", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nCSVTT {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nCSVTT", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nExport {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nExport", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nExportH {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nExportH", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nExportTT {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nExportTT", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nJoint {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nJoint", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nJointH {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nJointH", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_nJointTT {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_nJointTT", resourceCulture);
            }
        }

        public static string JointsRibbonGroupFluent_Scale {
            get {
                return ResourceManager.GetString("JointsRibbonGroupFluent_Scale", resourceCulture);
            }
        }

        public static string JustPlacement {
            get {
                return ResourceManager.GetString("JustPlacement", resourceCulture);
            }
        }

        public static string KneeJointTypeControl_KneeJoint_ExtendMainMember {
            get {
                return ResourceManager.GetString("KneeJointTypeControl_KneeJoint_ExtendMainMember", resourceCulture);
            }
        }

        public static string KneeJointTypeControl_KneeJoint_ExtendMainMemberWithTaper {
            get {
                return ResourceManager.GetString("KneeJointTypeControl_KneeJoint_ExtendMainMemberWithTaper", resourceCulture);
            }
        }

        public static string KneeJointTypeControl_KneeJoint_OutmostEdges {
            get {
                return ResourceManager.GetString("KneeJointTypeControl_KneeJoint_OutmostEdges", resourceCulture);
            }
        }

        public static string LabelLcs3DGroup_LabelLcs3DGroup_Header {
            get {
                return ResourceManager.GetString("LabelLcs3DGroup_LabelLcs3DGroup_Header", resourceCulture);
            }
        }

        public static string LabelLcs3DGroup_Members1D {
            get {
                return ResourceManager.GetString("LabelLcs3DGroup_Members1D", resourceCulture);
            }
        }

        public static string LabelLcs3DGroup_Members1DTT {
            get {
                return ResourceManager.GetString("LabelLcs3DGroup_Members1DTT", resourceCulture);
            }
        }

        public static string LabelLcs3DGroup_Members2D {
            get {
                return ResourceManager.GetString("LabelLcs3DGroup_Members2D", resourceCulture);
            }
        }

        public static string LabelLcs3DGroup_Members2DTT {
            get {
                return ResourceManager.GetString("LabelLcs3DGroup_Members2DTT", resourceCulture);
            }
        }

        public static string LabelSettingGroup_all {
            get {
                return ResourceManager.GetString("LabelSettingGroup_all", resourceCulture);
            }
        }

        public static string LabelSettingGroup_allTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_allTT", resourceCulture);
            }
        }

        public static string LabelSettingGroup_bDrawBeamLCS {
            get {
                return ResourceManager.GetString("LabelSettingGroup_bDrawBeamLCS", resourceCulture);
            }
        }

        public static string LabelSettingGroup_bDrawBeamLCShead {
            get {
                return ResourceManager.GetString("LabelSettingGroup_bDrawBeamLCShead", resourceCulture);
            }
        }

        public static string LabelSettingGroup_bDrawBeamLCSheadTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_bDrawBeamLCSheadTT", resourceCulture);
            }
        }

        public static string LabelSettingGroup_dimLines {
            get {
                return ResourceManager.GetString("LabelSettingGroup_dimLines", resourceCulture);
            }
        }

        public static string LabelSettingGroup_dimLinesDes {
            get {
                return ResourceManager.GetString("LabelSettingGroup_dimLinesDes", resourceCulture);
            }
        }

        public static string LabelSettingGroup_dimLinesTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_dimLinesTT", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawCrossSections {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawCrossSections", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawCrossSectionsDes {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawCrossSectionsDes", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawCrossSectionsTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawCrossSectionsTT", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawGrid {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawGrid", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawGridDes {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawGridDes", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawGridTT {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawGridTT", resourceCulture);
            }
        }

        public static string LabelSettingGroup_drawInputLoad {
            get {
                return ResourceManager.GetString("LabelSettingGroup_drawInputLoad", resourceCulture);
            }
        }
    }
}
