namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string NavigatorServiceOneSWCCSteel_navBtnNext_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_navBtnNext_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_navBtnPrev_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_navBtnPrev_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_NavigatorItem_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_NavigatorItem_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Normal_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Normal_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Overall_Check_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Overall_Check_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Project_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Project_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Report_settings_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Report_settings_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Result_Classes_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Result_Classes_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_selectionGroup {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_selectionGroup", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_selectionMember {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_selectionMember", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Stability_Check_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Stability_Check_Text", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_stack1_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_stack1_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorServiceOneSWCCSteel_Strength_Check_Text {
            get {
                return ResourceManager.GetString("NavigatorServiceOneSWCCSteel_Strength_Check_Text", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Check {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Check", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_CheckPrestressing {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_CheckPrestressing", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_ConcreteCheck {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_ConcreteCheck", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_ConcreteResultClasses {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_ConcreteResultClasses", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_DesignGroups {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_DesignGroups", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_DesignMembers {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_DesignMembers", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Detailed {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Detailed", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_LoadEffect {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_LoadEffect", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Member1Dcheckst {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Member1Dcheckst", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Member1Ddeformations {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Member1Ddeformations", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Member1Dforces {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Member1Dforces", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Member2Dcheck {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Member2Dcheck", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Member2Ddeformations {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Member2Ddeformations", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Member2Dforces {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Member2Dforces", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Membercheck {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Membercheck", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_memberGroupCombo_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_memberGroupCombo_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_menuCollapse_Header {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_menuCollapse_Header", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_menuExpandAll_Header {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_menuExpandAll_Header", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Mesh {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Mesh", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Model {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Model", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_navBtnNext_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_navBtnNext_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_navBtnPrev_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_navBtnPrev_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_NavigatorItem_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_NavigatorItem_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Reactions {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Reactions", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Report {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Report", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_ResultClasses {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_ResultClasses", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_selectionDesignMember {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_selectionDesignMember", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_selectionGroup {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_selectionGroup", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_selectionMember {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_selectionMember", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Setting {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Setting", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_stack1_ToolTip {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_stack1_ToolTip", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Standard {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Standard", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_SteelCheck {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_SteelCheck", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_SteelResultClasses {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_SteelResultClasses", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_Structure {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_Structure", resourceCulture);
            }
        }
        
        public static string NavigatorStructuralPresenter_txtBOM {
            get {
                return ResourceManager.GetString("NavigatorStructuralPresenter_txtBOM", resourceCulture);
            }
        }
        
        public static string NewBarsAllCssEdgesControl_buttonCancel_Content {
            get {
                return ResourceManager.GetString("NewBarsAllCssEdgesControl_buttonCancel_Content", resourceCulture);
            }
        }
        
        public static string NewBarsAllCssEdgesControl_buttonOK_Content {
            get {
                return ResourceManager.GetString("NewBarsAllCssEdgesControl_buttonOK_Content", resourceCulture);
            }
        }
        
        public static string NewBarsAllCssEdgesControl_drawCover {
            get {
                return ResourceManager.GetString("NewBarsAllCssEdgesControl_drawCover", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_apply {
            get {
                return ResourceManager.GetString("NewConItemWizardV_apply", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_ba {
            get {
                return ResourceManager.GetString("NewConItemWizardV_ba", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_Capacitydesign {
            get {
                return ResourceManager.GetString("NewConItemWizardV_Capacitydesign", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_concrete {
            get {
                return ResourceManager.GetString("NewConItemWizardV_concrete", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_descr {
            get {
                return ResourceManager.GetString("NewConItemWizardV_descr", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_designCode {
            get {
                return ResourceManager.GetString("NewConItemWizardV_designCode", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_hollow {
            get {
                return ResourceManager.GetString("NewConItemWizardV_hollow", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_Jointdesignresistance {
            get {
                return ResourceManager.GetString("NewConItemWizardV_Jointdesignresistance", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_name {
            get {
                return ResourceManager.GetString("NewConItemWizardV_name", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_openRolled {
            get {
                return ResourceManager.GetString("NewConItemWizardV_openRolled", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_platesAnglesChannels {
            get {
                return ResourceManager.GetString("NewConItemWizardV_platesAnglesChannels", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_propSectionHeader {
            get {
                return ResourceManager.GetString("NewConItemWizardV_propSectionHeader", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_selClass {
            get {
                return ResourceManager.GetString("NewConItemWizardV_selClass", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_selDesign {
            get {
                return ResourceManager.GetString("NewConItemWizardV_selDesign", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_selParam {
            get {
                return ResourceManager.GetString("NewConItemWizardV_selParam", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_selTopology {
            get {
                return ResourceManager.GetString("NewConItemWizardV_selTopology", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_steel {
            get {
                return ResourceManager.GetString("NewConItemWizardV_steel", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_Stiffness {
            get {
                return ResourceManager.GetString("NewConItemWizardV_Stiffness", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_StressStrain {
            get {
                return ResourceManager.GetString("NewConItemWizardV_StressStrain", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_Subcode {
            get {
                return ResourceManager.GetString("NewConItemWizardV_Subcode", resourceCulture);
            }
        }
        
        public static string NewConItemWizardV_weld {
            get {
                return ResourceManager.GetString("NewConItemWizardV_weld", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_beam {
            get {
                return ResourceManager.GetString("NewDGCommandView_beam", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_beamSlab {
            get {
                return ResourceManager.GetString("NewDGCommandView_beamSlab", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_column {
            get {
                return ResourceManager.GetString("NewDGCommandView_column", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_designGroubLbl_Content {
            get {
                return ResourceManager.GetString("NewDGCommandView_designGroubLbl_Content", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_enableFilter_Content {
            get {
                return ResourceManager.GetString("NewDGCommandView_enableFilter_Content", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_mtLbl_Content {
            get {
                return ResourceManager.GetString("NewDGCommandView_mtLbl_Content", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_optionsBtn_Content {
            get {
                return ResourceManager.GetString("NewDGCommandView_optionsBtn_Content", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_rib {
            get {
                return ResourceManager.GetString("NewDGCommandView_rib", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_selectionCtrl_AvailableItemsTitle {
            get {
                return ResourceManager.GetString("NewDGCommandView_selectionCtrl_AvailableItemsTitle", resourceCulture);
            }
        }
        
        public static string NewDGCommandView_truss {
            get {
                return ResourceManager.GetString("NewDGCommandView_truss", resourceCulture);
            }
        }
        
        public static string NewDMCommandView_AssignedDG_Content {
            get {
                return ResourceManager.GetString("NewDMCommandView_AssignedDG_Content", resourceCulture);
            }
        }
        
        public static string NewDMCommandView_designMemberLbl_Content {
            get {
                return ResourceManager.GetString("NewDMCommandView_designMemberLbl_Content", resourceCulture);
            }
        }
        
        public static string NewDMCommandView_newDgBtn_Content {
            get {
                return ResourceManager.GetString("NewDMCommandView_newDgBtn_Content", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_Diaphragm {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_Diaphragm", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_DiaphragmDes {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_DiaphragmDes", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_DiaphragmTT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_DiaphragmTT", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_FrameJoints {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_FrameJoints", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_FrameJointsDes {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_FrameJointsDes", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_FrameJointsTT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_FrameJointsTT", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_member1D {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_member1D", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_member1DDes {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_member1DDes", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_member1DTT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_member1DTT", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_newE {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_newE", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_newEhead {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_newEhead", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_newETT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_newETT", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_solidblock {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_solidblock", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_solidblockDes {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_solidblockDes", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_solidblockTT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_solidblockTT", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_title_Header {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_walDes {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_walDes", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_wall {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_wall", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_wall3D {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_wall3D", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_wall3D_Des {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_wall3D_Des", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_wall3D_TT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_wall3D_TT", resourceCulture);
            }
        }
        
        public static string NewDRDesignMemberGroupBox_walTT {
            get {
                return ResourceManager.GetString("NewDRDesignMemberGroupBox_walTT", resourceCulture);
            }
        }
        
        public static string NewEntities {
            get {
                return ResourceManager.GetString("NewEntities", resourceCulture);
            }
        }
        
        public static string NewGroup_nDisshead {
            get {
                return ResourceManager.GetString("NewGroup_nDisshead", resourceCulture);
            }
        }
        
        public static string NewGroup_nDissTT {
            get {
                return ResourceManager.GetString("NewGroup_nDissTT", resourceCulture);
            }
        }
        
        public static string NewGroup_newRibbonGroup_Header {
            get {
                return ResourceManager.GetString("NewGroup_newRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string NewGroup_newTempHead {
            get {
                return ResourceManager.GetString("NewGroup_newTempHead", resourceCulture);
            }
        }
        
        public static string NewGroup_newTempTT {
            get {
                return ResourceManager.GetString("NewGroup_newTempTT", resourceCulture);
            }
        }
        
        public static string NewGroup_nLoa {
            get {
                return ResourceManager.GetString("NewGroup_nLoa", resourceCulture);
            }
        }
        
        public static string NewGroup_nLoahead {
            get {
                return ResourceManager.GetString("NewGroup_nLoahead", resourceCulture);
            }
        }
        
        public static string NewGroup_nLoaTT {
            get {
                return ResourceManager.GetString("NewGroup_nLoaTT", resourceCulture);
            }
        }
        
        public static string NewGroup_nMem {
            get {
                return ResourceManager.GetString("NewGroup_nMem", resourceCulture);
            }
        }
        
        public static string NewGroup_nMemhead {
            get {
                return ResourceManager.GetString("NewGroup_nMemhead", resourceCulture);
            }
        }
        
        public static string NewGroup_nMemTT {
            get {
                return ResourceManager.GetString("NewGroup_nMemTT", resourceCulture);
            }
        }
        
        public static string NewGroup_nOp {
            get {
                return ResourceManager.GetString("NewGroup_nOp", resourceCulture);
            }
        }
        
        public static string NewGroup_nOphead {
            get {
                return ResourceManager.GetString("NewGroup_nOphead", resourceCulture);
            }
        }
        
        public static string NewGroup_nOpTT {
            get {
                return ResourceManager.GetString("NewGroup_nOpTT", resourceCulture);
            }
        }
        
        public static string NewLoadTDevice {
            get {
                return ResourceManager.GetString("NewLoadTDevice", resourceCulture);
            }
        }
        
        public static string NewMember {
            get {
                return ResourceManager.GetString("NewMember", resourceCulture);
            }
        }
        
        public static string NewReinfor {
            get {
                return ResourceManager.GetString("NewReinfor", resourceCulture);
            }
        }
        
        public static string NewReinfTypeV_name1_Text {
            get {
                return ResourceManager.GetString("NewReinfTypeV_name1_Text", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_bar {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_bar", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_barTT {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_barTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_buttonCancel_Content {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_buttonCancel_Content", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_buttonOK_Content {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_buttonOK_Content", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_closeStirrup {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_closeStirrup", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_closeStirrupTT {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_closeStirrupTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_endBarSelect {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_endBarSelect", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_endBarSelectTT {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_endBarSelectTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_graphicalSetting {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_graphicalSetting", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_startBarSelect {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_startBarSelect", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_startBarSelectTT {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_startBarSelectTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_stepBack {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_stepBack", resourceCulture);
            }
        }
        
        public static string NewStirrrupAroundBarsControl_stepBackTT {
            get {
                return ResourceManager.GetString("NewStirrrupAroundBarsControl_stepBackTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_buttonCancel_Content {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_buttonCancel_Content", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_buttonOK_Content {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_buttonOK_Content", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_closeStirrup {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_closeStirrup", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_closeStirrupTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_closeStirrupTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_drawComponentPoints {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_drawComponentPoints", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_drawComponentPointsTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_drawComponentPointsTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_drawIntersections {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_drawIntersections", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_drawIntersectionsTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_drawIntersectionsTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_drawOpeningPoints {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_drawOpeningPoints", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_drawOpeningPointsTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_drawOpeningPointsTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_endBarSelect {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_endBarSelect", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_endBarSelectTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_endBarSelectTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_graphicalSetting {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_graphicalSetting", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_labelPoints {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_labelPoints", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_labelPointsTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_labelPointsTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_point {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_point", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_pointTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_pointTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_startBarSelect {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_startBarSelect", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_startBarSelectTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_startBarSelectTT", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_stepBack {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_stepBack", resourceCulture);
            }
        }
        
        public static string NewStirrrupFromCssControl_stepBackTT {
            get {
                return ResourceManager.GetString("NewStirrrupFromCssControl_stepBackTT", resourceCulture);
            }
        }
        
        public static string NewSupport {
            get {
                return ResourceManager.GetString("NewSupport", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New {
            get {
                return ResourceManager.GetString("NewTendonGroup_New", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New2 {
            get {
                return ResourceManager.GetString("NewTendonGroup_New2", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New2KT {
            get {
                return ResourceManager.GetString("NewTendonGroup_New2KT", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New2ToolExpl {
            get {
                return ResourceManager.GetString("NewTendonGroup_New2ToolExpl", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New3 {
            get {
                return ResourceManager.GetString("NewTendonGroup_New3", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New3KT {
            get {
                return ResourceManager.GetString("NewTendonGroup_New3KT", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_New3ToolExpl {
            get {
                return ResourceManager.GetString("NewTendonGroup_New3ToolExpl", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_NewKT {
            get {
                return ResourceManager.GetString("NewTendonGroup_NewKT", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_NewPretensionedInLine {
            get {
                return ResourceManager.GetString("NewTendonGroup_NewPretensionedInLine", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_NewPretensionedInLineKT {
            get {
                return ResourceManager.GetString("NewTendonGroup_NewPretensionedInLineKT", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_NewPretensionedInLineToolTip {
            get {
                return ResourceManager.GetString("NewTendonGroup_NewPretensionedInLineToolTip", resourceCulture);
            }
        }
        
        public static string NewTendonGroup_NewPretensionedOnEdge {
            get {
                return ResourceManager.GetString("NewTendonGroup_NewPretensionedOnEdge", resourceCulture);
            }
        }
    }
}
