namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_bbf {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_bbf", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_bbfh2 {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_bbfh2", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_bw {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_h {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_hbf {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_hbf", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_hbf2 {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_hbf2", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevChamferHaunchSControl_TooltipName_hbf3 {
            get {
                return ResourceManager.GetString("BeamShapeTrevChamferHaunchSControl_TooltipName_hbf3", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_PropertyName_bc {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_PropertyName_bc", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_PropertyName_bc2 {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_PropertyName_bc2", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_PropertyName_bw {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_PropertyName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_PropertyName_h {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_PropertyName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_PropertyName_h3 {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_PropertyName_h3", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_PropertyName_hbfh {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_PropertyName_hbfh", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_TooltipName_bc {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_TooltipName_bc", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_TooltipName_bc2 {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_TooltipName_bc2", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_TooltipName_bw {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_TooltipName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_TooltipName_h {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_TooltipName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_TooltipName_h3 {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_TooltipName_h3", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenAddControl_TooltipName_hbfh {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenAddControl_TooltipName_hbfh", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_bbf {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_bbf", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_bbfh {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_bbfh", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_bc2 {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_bc2", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_bw {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_h {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_hbf {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_hbf", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_PropertyName_hbfh {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_PropertyName_hbfh", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_bbf {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_bbf", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_bbfh {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_bbfh", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_bc2 {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_bc2", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_bw {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_bw", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_h {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_h", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_hbf {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_hbf", resourceCulture);
            }
        }
        
        public static string BeamShapeTrevDegenControl_TooltipName_hbfh {
            get {
                return ResourceManager.GetString("BeamShapeTrevDegenControl_TooltipName_hbfh", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_bn {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_bn", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_hc {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_hc", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_hc2 {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_hc2", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_hn {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_hn", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_hn2 {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_hn2", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_hn3 {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_hn3", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_l {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_l", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_PropertyName_r {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_PropertyName_r", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_Shape_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_Shape_O_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_bn {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_bn", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_hc {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_hc", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_hc2 {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_hc2", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_hn {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_hn", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_hn2 {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_hn2", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_hn3 {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_hn3", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_l {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_l", resourceCulture);
            }
        }
        
        public static string BeamShapeZDegenControl_TooltipName_r {
            get {
                return ResourceManager.GetString("BeamShapeZDegenControl_TooltipName_r", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_add {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_add", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_addAll {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_addAll", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_available {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_available", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_noVariableLC {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_noVariableLC", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_onlyVariableLC {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_onlyVariableLC", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_remove {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_remove", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_removeAll {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_removeAll", resourceCulture);
            }
        }
        
        public static string BeamUserForcesPageBIMWizard_selected {
            get {
                return ResourceManager.GetString("BeamUserForcesPageBIMWizard_selected", resourceCulture);
            }
        }
        
        public static string BeamView_addCss {
            get {
                return ResourceManager.GetString("BeamView_addCss", resourceCulture);
            }
        }
        
        public static string BeamView_beam_string {
            get {
                return ResourceManager.GetString("BeamView_beam_string", resourceCulture);
            }
        }
        
        public static string BeamView_begin {
            get {
                return ResourceManager.GetString("BeamView_begin", resourceCulture);
            }
        }
        
        public static string BeamView_beginh {
            get {
                return ResourceManager.GetString("BeamView_beginh", resourceCulture);
            }
        }
        
        public static string BeamView_css {
            get {
                return ResourceManager.GetString("BeamView_css", resourceCulture);
            }
        }
        
        public static string BeamView_delete_string {
            get {
                return ResourceManager.GetString("BeamView_delete_string", resourceCulture);
            }
        }
        
        public static string BeamView_editCss {
            get {
                return ResourceManager.GetString("BeamView_editCss", resourceCulture);
            }
        }
        
        public static string BeamView_end {
            get {
                return ResourceManager.GetString("BeamView_end", resourceCulture);
            }
        }
        
        public static string BeamView_endh {
            get {
                return ResourceManager.GetString("BeamView_endh", resourceCulture);
            }
        }
        
        public static string BeamView_length {
            get {
                return ResourceManager.GetString("BeamView_length", resourceCulture);
            }
        }
        
        public static string BeamView_lhead {
            get {
                return ResourceManager.GetString("BeamView_lhead", resourceCulture);
            }
        }
        
        public static string BeamView_noH {
            get {
                return ResourceManager.GetString("BeamView_noH", resourceCulture);
            }
        }
        
        public static string BeamView_trussh {
            get {
                return ResourceManager.GetString("BeamView_trussh", resourceCulture);
            }
        }
        
        public static string BeamView_yesH {
            get {
                return ResourceManager.GetString("BeamView_yesH", resourceCulture);
            }
        }
        
        public static string BeamZoneTemplateSelector_Cancel_Content {
            get {
                return ResourceManager.GetString("BeamZoneTemplateSelector_Cancel_Content", resourceCulture);
            }
        }
        
        public static string BeamZoneTemplateSelector_description_Text {
            get {
                return ResourceManager.GetString("BeamZoneTemplateSelector_description_Text", resourceCulture);
            }
        }
        
        public static string BeamZoneTemplateSelector_ZoneTemplateDialogTitle_Header {
            get {
                return ResourceManager.GetString("BeamZoneTemplateSelector_ZoneTemplateDialogTitle_Header", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell0_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell0_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell1_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell2_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell3_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell4_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell5_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell5_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell5El_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell5El_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell5Pl_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell5Pl_Text", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell6 {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell6", resourceCulture);
            }
        }
        
        public static string BendingCheckResultBlock_cell7_Text {
            get {
                return ResourceManager.GetString("BendingCheckResultBlock_cell7_Text", resourceCulture);
            }
        }
        
        public static string Beta {
            get {
                return ResourceManager.GetString("Beta", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_billOfMatBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_billOfMatBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Concrete2DMembers {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Concrete2DMembers", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_ConcreteMembers {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_ConcreteMembers", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_ConcreteMembersSummation {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_ConcreteMembersSummation", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_css {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_css", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_formatStr {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_formatStr", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Increase {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Increase", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_length {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_length", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_matConcrete {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_matConcrete", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_material {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_material", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_matReinf {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_matReinf", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_matSteel {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_matSteel", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Member {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Member", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_MemberType {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_MemberType", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Name {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Name", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_NonUniformMembers {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_NonUniformMembers", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_PaintingSurface {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_PaintingSurface", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_PriceMaterial {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_PriceMaterial", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_PricePainting {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_PricePainting", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Pricereinforcement {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Pricereinforcement", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Reinforcement {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Reinforcement", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_SteelMembers {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_SteelMembers", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_SteelMembersSummation {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_SteelMembersSummation", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Summation {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Summation", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_TotalVolume {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_TotalVolume", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_TotalWeight {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_TotalWeight", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_UniformMembers {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_UniformMembers", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_unitweightlength {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_unitweightlength", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_Volume {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_Volume", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_volumeConcrete {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_volumeConcrete", resourceCulture);
            }
        }
        
        public static string BillOfMaterialBlock_weight {
            get {
                return ResourceManager.GetString("BillOfMaterialBlock_weight", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_addBlockDxf {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_addBlockDxf", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_addBlockDxfTT {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_addBlockDxfTT", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_b1 {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_b1", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_b1TT {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_b1TT", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_b2 {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_b2", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_b2TT {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_b2TT", resourceCulture);
            }
        }
        
        public static string BlockInsertGroupe_title_Header {
            get {
                return ResourceManager.GetString("BlockInsertGroupe_title_Header", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_Beam {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_Beam", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_BeamTTD {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_BeamTTD", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_Css {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_Css", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_CssTT {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_CssTT", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_fcomponent_Header {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_fcomponent_Header", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_Node {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_Node", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_NodeTTD {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_NodeTTD", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_RemoveAll {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_RemoveAll", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_RemoveAllTTD {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_RemoveAllTTD", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_RemoveLast {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_RemoveLast", resourceCulture);
            }
        }
        
        public static string BlockRibbonGroup_RemoveLastTTD {
            get {
                return ResourceManager.GetString("BlockRibbonGroup_RemoveLastTTD", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_blr {
            get {
                return ResourceManager.GetString("BLRCombinationView_blr", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_blrTT {
            get {
                return ResourceManager.GetString("BLRCombinationView_blrTT", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_description {
            get {
                return ResourceManager.GetString("BLRCombinationView_description", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_editTT {
            get {
                return ResourceManager.GetString("BLRCombinationView_editTT", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_evaluation {
            get {
                return ResourceManager.GetString("BLRCombinationView_evaluation", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_generate {
            get {
                return ResourceManager.GetString("BLRCombinationView_generate", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_generateTT {
            get {
                return ResourceManager.GetString("BLRCombinationView_generateTT", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_lchead {
            get {
                return ResourceManager.GetString("BLRCombinationView_lchead", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_name {
            get {
                return ResourceManager.GetString("BLRCombinationView_name", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_nameTT {
            get {
                return ResourceManager.GetString("BLRCombinationView_nameTT", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_tt02 {
            get {
                return ResourceManager.GetString("BLRCombinationView_tt02", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_tt03 {
            get {
                return ResourceManager.GetString("BLRCombinationView_tt03", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_ttdescription {
            get {
                return ResourceManager.GetString("BLRCombinationView_ttdescription", resourceCulture);
            }
        }
        
        public static string BLRCombinationView_type {
            get {
                return ResourceManager.GetString("BLRCombinationView_type", resourceCulture);
            }
        }
        
        public static string BLRConSetupDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("BLRConSetupDialog_CancelButton_Content", resourceCulture);
            }
        }
        
        public static string BLRConSetupDialog_collapseAll {
            get {
                return ResourceManager.GetString("BLRConSetupDialog_collapseAll", resourceCulture);
            }
        }
        
        public static string BLRConSetupDialog_concrSetup_Title {
            get {
                return ResourceManager.GetString("BLRConSetupDialog_concrSetup_Title", resourceCulture);
            }
        }
        
        public static string BLRConSetupDialog_expandAll {
            get {
                return ResourceManager.GetString("BLRConSetupDialog_expandAll", resourceCulture);
            }
        }
        
        public static string BLRConSetupDialog_expl {
            get {
                return ResourceManager.GetString("BLRConSetupDialog_expl", resourceCulture);
            }
        }
        
        public static string BLRConSetupDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("BLRConSetupDialog_OKButton_Content", resourceCulture);
            }
        }
        
        public static string BLRDataView_calc {
            get {
                return ResourceManager.GetString("BLRDataView_calc", resourceCulture);
            }
        }
        
        public static string BLRDataView_calcTT {
            get {
                return ResourceManager.GetString("BLRDataView_calcTT", resourceCulture);
            }
        }
        
        public static string BLRDataView_combinations {
            get {
                return ResourceManager.GetString("BLRDataView_combinations", resourceCulture);
            }
        }
        
        public static string BLRDataView_combinationsTT {
            get {
                return ResourceManager.GetString("BLRDataView_combinationsTT", resourceCulture);
            }
        }
        
        public static string BLRDataView_loadcases {
            get {
                return ResourceManager.GetString("BLRDataView_loadcases", resourceCulture);
            }
        }
        
        public static string BLRDataView_loadcasesTT {
            get {
                return ResourceManager.GetString("BLRDataView_loadcasesTT", resourceCulture);
            }
        }
        
        public static string BLRDataView_permGroups {
            get {
                return ResourceManager.GetString("BLRDataView_permGroups", resourceCulture);
            }
        }
        
        public static string BLRDataView_permGroupsTT {
            get {
                return ResourceManager.GetString("BLRDataView_permGroupsTT", resourceCulture);
            }
        }
        
        public static string BLRDataView_sestions {
            get {
                return ResourceManager.GetString("BLRDataView_sestions", resourceCulture);
            }
        }
        
        public static string BLRDataView_sestionsTT {
            get {
                return ResourceManager.GetString("BLRDataView_sestionsTT", resourceCulture);
            }
        }
        
        public static string BLRDataView_variableGroups {
            get {
                return ResourceManager.GetString("BLRDataView_variableGroups", resourceCulture);
            }
        }
        
        public static string BLRDataView_variableGroupsTT {
            get {
                return ResourceManager.GetString("BLRDataView_variableGroupsTT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_dynfac {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_dynfac", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_dynfacTT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_dynfacTT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_editLC {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_editLC", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_editLCTT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_editLCTT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_lchead {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_lchead", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_llTT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_llTT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_loadGroup {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_loadGroup", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_ltTT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_ltTT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_M1PKTT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_M1PKTT", resourceCulture);
            }
        }
    }
}
