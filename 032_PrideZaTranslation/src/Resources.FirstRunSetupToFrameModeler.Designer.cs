namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string FirstRunSetup_Intro {
            get {
                return ResourceManager.GetString("FirstRunSetup_Intro", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell0_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell1_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell10_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell10_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell11_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell11_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell2_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell3_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell4_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell5_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell6_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell6_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell7_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell8_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell8_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cell9_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cell9_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cellcurve_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cellcurve_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cellk_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cellk_Text", resourceCulture);
            }
        }

        public static string FleuralBckCheckResultBlock_cellLcr_Text {
            get {
                return ResourceManager.GetString("FleuralBckCheckResultBlock_cellLcr_Text", resourceCulture);
            }
        }

        public static string FlowDocumentSupport__HeaderProjectInfo_AuthName_Text {
            get {
                return ResourceManager.GetString("FlowDocumentSupport__HeaderProjectInfo_AuthName_Text", resourceCulture);
            }
        }

        public static string FlowDocumentSupport__HeaderProjectInfo_ProjName_Text {
            get {
                return ResourceManager.GetString("FlowDocumentSupport__HeaderProjectInfo_ProjName_Text", resourceCulture);
            }
        }

        public static string FlowDocumentSupport__HeaderProjectInfo_ProjNr_Text {
            get {
                return ResourceManager.GetString("FlowDocumentSupport__HeaderProjectInfo_ProjNr_Text", resourceCulture);
            }
        }

        public static string Fluent__CheckRibbonGroup_checkGroup_Header {
            get {
                return ResourceManager.GetString("Fluent__CheckRibbonGroup_checkGroup_Header", resourceCulture);
            }
        }

        public static string Fluent__MaterialRibbonGroup_materialGroup_Header {
            get {
                return ResourceManager.GetString("Fluent__MaterialRibbonGroup_materialGroup_Header", resourceCulture);
            }
        }

        public static string Fluent__ViewSettingGroupRes_Button10ToolTip_Text {
            get {
                return ResourceManager.GetString("Fluent__ViewSettingGroupRes_Button10ToolTip_Text", resourceCulture);
            }
        }

        public static string Fluent__ViewSettingGroupRes_Button9ToolTip_Text {
            get {
                return ResourceManager.GetString("Fluent__ViewSettingGroupRes_Button9ToolTip_Text", resourceCulture);
            }
        }

        public static string Fluent__ViewSettingGroupRes_LabelBgToolTip2_Text {
            get {
                return ResourceManager.GetString("Fluent__ViewSettingGroupRes_LabelBgToolTip2_Text", resourceCulture);
            }
        }

        public static string Fluent__ViewSettingGroupRes_LabelOnToolTip2_Text {
            get {
                return ResourceManager.GetString("Fluent__ViewSettingGroupRes_LabelOnToolTip2_Text", resourceCulture);
            }
        }

        public static string Fluent__ViewSettingGroupRes_viewSG_Header {
            get {
                return ResourceManager.GetString("Fluent__ViewSettingGroupRes_viewSG_Header", resourceCulture);
            }
        }

        public static string Fluent_CheckRibbonGroup_checkTT {
            get {
                return ResourceManager.GetString("Fluent_CheckRibbonGroup_checkTT", resourceCulture);
            }
        }

        public static string Fluent_CheckRibbonGroup_recalculate {
            get {
                return ResourceManager.GetString("Fluent_CheckRibbonGroup_recalculate", resourceCulture);
            }
        }

        public static string Fluent_MaterialRibbonGroup_all {
            get {
                return ResourceManager.GetString("Fluent_MaterialRibbonGroup_all", resourceCulture);
            }
        }

        public static string Fluent_MaterialRibbonGroup_allTT {
            get {
                return ResourceManager.GetString("Fluent_MaterialRibbonGroup_allTT", resourceCulture);
            }
        }

        public static string Fluent_MaterialRibbonGroup_concrete {
            get {
                return ResourceManager.GetString("Fluent_MaterialRibbonGroup_concrete", resourceCulture);
            }
        }

        public static string Fluent_MaterialRibbonGroup_concreteTT {
            get {
                return ResourceManager.GetString("Fluent_MaterialRibbonGroup_concreteTT", resourceCulture);
            }
        }

        public static string Fluent_MaterialRibbonGroup_steel {
            get {
                return ResourceManager.GetString("Fluent_MaterialRibbonGroup_steel", resourceCulture);
            }
        }

        public static string Fluent_MaterialRibbonGroup_steelTT {
            get {
                return ResourceManager.GetString("Fluent_MaterialRibbonGroup_steelTT", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_AllMembers {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_AllMembers", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_Background {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_Background", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_CurrentMember {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_CurrentMember", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_Extreme {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_Extreme", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_groupExtreme {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_groupExtreme", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_Labels {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_Labels", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_memberExtreme {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_memberExtreme", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_NoMember {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_NoMember", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_Offset {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_Offset", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_ResultsDiagrams {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_ResultsDiagrams", resourceCulture);
            }
        }

        public static string Fluent_ViewSettingGroupRes_Scale {
            get {
                return ResourceManager.GetString("Fluent_ViewSettingGroupRes_Scale", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_AllBelowEach {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_AllBelowEach", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_AllBelowEachTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_AllBelowEachTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_EqLoadFxTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_EqLoadFxTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_EqLoadFyTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_EqLoadFyTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_EqLoadFzTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_EqLoadFzTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_EqLoadMxTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_EqLoadMxTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_EqLoadMyTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_EqLoadMyTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_EqLoadMzTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_EqLoadMzTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_RefreshTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_RefreshTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_SideBySide {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_SideBySide", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_SideBySideTT {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_SideBySideTT", resourceCulture);
            }
        }

        public static string ForceDesignDictionary_Tendon {
            get {
                return ResourceManager.GetString("ForceDesignDictionary_Tendon", resourceCulture);
            }
        }

        public static string Forces1DGroup_AllMembers {
            get {
                return ResourceManager.GetString("Forces1DGroup_AllMembers", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button1_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button1_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button10ToolTip_Text {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button10ToolTip_Text", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button1ToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button2_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button2_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button2ToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button3_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button3_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button3ToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button3ToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button4_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button4_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button4ToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button4ToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button5_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button5_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button5ToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button5ToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button6_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button6_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button6ToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button6ToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Button9ToolTip_Text {
            get {
                return ResourceManager.GetString("Forces1DGroup_Button9ToolTip_Text", resourceCulture);
            }
        }

        public static string Forces1DGroup_cssExtreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_cssExtreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_CurrentMember {
            get {
                return ResourceManager.GetString("Forces1DGroup_CurrentMember", resourceCulture);
            }
        }

        public static string Forces1DGroup_Diff {
            get {
                return ResourceManager.GetString("Forces1DGroup_Diff", resourceCulture);
            }
        }

        public static string Forces1DGroup_DiffTitle {
            get {
                return ResourceManager.GetString("Forces1DGroup_DiffTitle", resourceCulture);
            }
        }

        public static string Forces1DGroup_DiffTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_DiffTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_Dimensional {
            get {
                return ResourceManager.GetString("Forces1DGroup_Dimensional", resourceCulture);
            }
        }

        public static string Forces1DGroup_DimensionalTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_DimensionalTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_Extreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_Extreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_FatigueEvaluation {
            get {
                return ResourceManager.GetString("Forces1DGroup_FatigueEvaluation", resourceCulture);
            }
        }

        public static string Forces1DGroup_globalExtreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_globalExtreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_groupExtreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_groupExtreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_Local {
            get {
                return ResourceManager.GetString("Forces1DGroup_Local", resourceCulture);
            }
        }

        public static string Forces1DGroup_LocalTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_LocalTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_Max {
            get {
                return ResourceManager.GetString("Forces1DGroup_Max", resourceCulture);
            }
        }

        public static string Forces1DGroup_MaxTitle {
            get {
                return ResourceManager.GetString("Forces1DGroup_MaxTitle", resourceCulture);
            }
        }

        public static string Forces1DGroup_MaxTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_MaxTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_memberExtreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_memberExtreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_Min {
            get {
                return ResourceManager.GetString("Forces1DGroup_Min", resourceCulture);
            }
        }

        public static string Forces1DGroup_MinTitle {
            get {
                return ResourceManager.GetString("Forces1DGroup_MinTitle", resourceCulture);
            }
        }

        public static string Forces1DGroup_MinTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_MinTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_noEvaluation {
            get {
                return ResourceManager.GetString("Forces1DGroup_noEvaluation", resourceCulture);
            }
        }

        public static string Forces1DGroup_noExtreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_noExtreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_noFatigueTitle {
            get {
                return ResourceManager.GetString("Forces1DGroup_noFatigueTitle", resourceCulture);
            }
        }

        public static string Forces1DGroup_noFatigueTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_noFatigueTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_OneScaleButton_Header {
            get {
                return ResourceManager.GetString("Forces1DGroup_OneScaleButton_Header", resourceCulture);
            }
        }

        public static string Forces1DGroup_OneScaleButtonToolTip_Title {
            get {
                return ResourceManager.GetString("Forces1DGroup_OneScaleButtonToolTip_Title", resourceCulture);
            }
        }

        public static string Forces1DGroup_Principal {
            get {
                return ResourceManager.GetString("Forces1DGroup_Principal", resourceCulture);
            }
        }

        public static string Forces1DGroup_PrincipalTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_PrincipalTT", resourceCulture);
            }
        }

        public static string Forces1DGroup_ResultsDiagrams {
            get {
                return ResourceManager.GetString("Forces1DGroup_ResultsDiagrams", resourceCulture);
            }
        }

        public static string Forces1DGroup_Scale {
            get {
                return ResourceManager.GetString("Forces1DGroup_Scale", resourceCulture);
            }
        }

        public static string Forces1DGroup_sectionExtreme {
            get {
                return ResourceManager.GetString("Forces1DGroup_sectionExtreme", resourceCulture);
            }
        }

        public static string Forces1DGroup_Solver {
            get {
                return ResourceManager.GetString("Forces1DGroup_Solver", resourceCulture);
            }
        }

        public static string Forces1DGroup_SolverTT {
            get {
                return ResourceManager.GetString("Forces1DGroup_SolverTT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMx {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMx", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMxKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMxKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMxToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMxToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMxy {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMxy", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMxyKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMxyKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMxyToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMxyToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMy {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMy", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMyKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMyKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceMyToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceMyToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNx {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNx", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNxKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNxKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNxToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNxToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNxy {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNxy", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNxyKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNxyKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNxyToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNxyToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNy {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNy", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNyKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNyKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceNyToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceNyToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceVxz {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceVxz", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceVxzKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceVxzKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceVxzToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceVxzToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceVyz {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceVyz", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceVyzKT {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceVyzKT", resourceCulture);
            }
        }

        public static string Forces2DGroup_ForceVyzToolTip {
            get {
                return ResourceManager.GetString("Forces2DGroup_ForceVyzToolTip", resourceCulture);
            }
        }

        public static string Forces2DGroup_Member2DForces_Header {
            get {
                return ResourceManager.GetString("Forces2DGroup_Member2DForces_Header", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceMx {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceMx", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceMxToolTip {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceMxToolTip", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceMy {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceMy", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceMyToolTip {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceMyToolTip", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceMz {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceMz", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceMzToolTip {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceMzToolTip", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceN {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceN", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceNToolTip {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceNToolTip", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceVy {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceVy", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceVyToolTip {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceVyToolTip", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceVz {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceVz", resourceCulture);
            }
        }

        public static string ForcesGroupBox_ForceVzToolTip {
            get {
                return ResourceManager.GetString("ForcesGroupBox_ForceVzToolTip", resourceCulture);
            }
        }

        public static string ForcesGroupBox_title_Header {
            get {
                return ResourceManager.GetString("ForcesGroupBox_title_Header", resourceCulture);
            }
        }

        public static string ForcesGroupe_slabInternalForces_Header {
            get {
                return ResourceManager.GetString("ForcesGroupe_slabInternalForces_Header", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_CelkoveIF {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_CelkoveIF", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_CelkoveIF01 {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_CelkoveIF01", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_CelkoveIFTT {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_CelkoveIFTT", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_IdealIF {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_IdealIF", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_IdealIF01 {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_IdealIF01", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_IdealIFTT {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_IdealIFTT", resourceCulture);
            }
        }

        public static string ForcesToIdealCssGroup_loadforcestoCSS_Header {
            get {
                return ResourceManager.GetString("ForcesToIdealCssGroup_loadforcestoCSS_Header", resourceCulture);
            }
        }

        public static string FrameGMNIAText {
            get {
                return ResourceManager.GetString("FrameGMNIAText", resourceCulture);
            }
        }

        public static string FrameJointTypeControl_FrameJointBeam {
            get {
                return ResourceManager.GetString("FrameJointTypeControl_FrameJointBeam", resourceCulture);
            }
        }

        public static string FrameJointTypeControl_FrameJointColumn {
            get {
                return ResourceManager.GetString("FrameJointTypeControl_FrameJointColumn", resourceCulture);
            }
        }

        public static string FrameJointTypeControl_FrameJointConstantBeam {
            get {
                return ResourceManager.GetString("FrameJointTypeControl_FrameJointConstantBeam", resourceCulture);
            }
        }

        public static string FrameJointTypeControl_FrameJointConstantColumn {
            get {
                return ResourceManager.GetString("FrameJointTypeControl_FrameJointConstantColumn", resourceCulture);
            }
        }

        public static string FrameJointTypeControl_FrameJointKneeJoint {
            get {
                return ResourceManager.GetString("FrameJointTypeControl_FrameJointKneeJoint", resourceCulture);
            }
        }

        public static string FrameLBAText {
            get {
                return ResourceManager.GetString("FrameLBAText", resourceCulture);
            }
        }

        public static string FrameMNAText {
            get {
                return ResourceManager.GetString("FrameMNAText", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExDeformation_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExDeformation_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExDeformationPicture_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExDeformationPicture_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExGeometry_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExGeometry_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExInternalForces_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExInternalForces_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExInternalForcesPicture_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExInternalForcesPicture_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExLoads_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExLoads_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExLoadsP_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExLoadsP_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExLoadsT_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExLoadsT_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExLoadsT1_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExLoadsT1_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExPictureProject_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExPictureProject_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExProjectData_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExProjectData_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_ExReactions_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_ExReactions_Text", resourceCulture);
            }
        }

        public static string FrameModeler_Controls___SetupReportDialog_PropH01_Text {
            get {
                return ResourceManager.GetString("FrameModeler_Controls___SetupReportDialog_PropH01_Text", resourceCulture);
            }
        }
    }
}
