namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string MaterialPriceControl_Prop0b_Text {
            get {
                return ResourceManager.GetString("MaterialPriceControl_Prop0b_Text", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_Prop0c_Text {
            get {
                return ResourceManager.GetString("MaterialPriceControl_Prop0c_Text", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_Prop1_Text {
            get {
                return ResourceManager.GetString("MaterialPriceControl_Prop1_Text", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_prop1Incr_ToolTip {
            get {
                return ResourceManager.GetString("MaterialPriceControl_prop1Incr_ToolTip", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("MaterialPriceControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_prop2Incr_ToolTip {
            get {
                return ResourceManager.GetString("MaterialPriceControl_prop2Incr_ToolTip", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("MaterialPriceControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_prop3Incr_ToolTip {
            get {
                return ResourceManager.GetString("MaterialPriceControl_prop3Incr_ToolTip", resourceCulture);
            }
        }
        
        public static string MaterialPriceControl_Prop4_ToolTip {
            get {
                return ResourceManager.GetString("MaterialPriceControl_Prop4_ToolTip", resourceCulture);
            }
        }
        
        public static string MaterialsControl_Concrete {
            get {
                return ResourceManager.GetString("MaterialsControl_Concrete", resourceCulture);
            }
        }
        
        public static string MaterialsControl_Prestressed {
            get {
                return ResourceManager.GetString("MaterialsControl_Prestressed", resourceCulture);
            }
        }
        
        public static string MaterialsControl_Reinforcement {
            get {
                return ResourceManager.GetString("MaterialsControl_Reinforcement", resourceCulture);
            }
        }
        
        public static string MaterialsTableView_addInMprl {
            get {
                return ResourceManager.GetString("MaterialsTableView_addInMprl", resourceCulture);
            }
        }
        
        public static string MaterialsTableView_changeMat {
            get {
                return ResourceManager.GetString("MaterialsTableView_changeMat", resourceCulture);
            }
        }
        
        public static string MaterialsTableView_Name {
            get {
                return ResourceManager.GetString("MaterialsTableView_Name", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_add {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_add", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_delete {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_delete", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_insert {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_insert", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_matStrengthEditor_Header {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_matStrengthEditor_Header", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_td {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_td", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_th {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_th", resourceCulture);
            }
        }
        
        public static string MaterialStrengthEditorDialog_tt {
            get {
                return ResourceManager.GetString("MaterialStrengthEditorDialog_tt", resourceCulture);
            }
        }
        
        public static string MaterialStrengthTable_th {
            get {
                return ResourceManager.GetString("MaterialStrengthTable_th", resourceCulture);
            }
        }
        
        public static string MaterialView_change_string {
            get {
                return ResourceManager.GetString("MaterialView_change_string", resourceCulture);
            }
        }
        
        public static string MaterialView_clean {
            get {
                return ResourceManager.GetString("MaterialView_clean", resourceCulture);
            }
        }
        
        public static string MaterialView_delete_string {
            get {
                return ResourceManager.GetString("MaterialView_delete_string", resourceCulture);
            }
        }
        
        public static string MaterialView_edit_string {
            get {
                return ResourceManager.GetString("MaterialView_edit_string", resourceCulture);
            }
        }
        
        public static string MaterialView_mprl_string {
            get {
                return ResourceManager.GetString("MaterialView_mprl_string", resourceCulture);
            }
        }
        
        public static string MaterialView_name {
            get {
                return ResourceManager.GetString("MaterialView_name", resourceCulture);
            }
        }
        
        public static string MaterialView_tcss {
            get {
                return ResourceManager.GetString("MaterialView_tcss", resourceCulture);
            }
        }
        
        public static string MaterialView_type {
            get {
                return ResourceManager.GetString("MaterialView_type", resourceCulture);
            }
        }
        
        public static string MatPrestressSteelEc2BasePresenter_PrestressSteel_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatPrestressSteelEc2BasePresenter_PrestressSteel_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatPrestressSteelEc2Presenter_PrestressSteel_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatPrestressSteelEc2Presenter_PrestressSteel_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatPrestressSteelSIABasePresenter_CalculateDependentValues {
            get {
                return ResourceManager.GetString("MatPrestressSteelSIABasePresenter_CalculateDependentValues", resourceCulture);
            }
        }
        
        public static string MatPrestressSteelSIABasePresenter_CalculateDependentValuesTooltip {
            get {
                return ResourceManager.GetString("MatPrestressSteelSIABasePresenter_CalculateDependentValuesTooltip", resourceCulture);
            }
        }
        
        public static string MatPrestressSteelSIABasePresenter_PrestressSteel_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatPrestressSteelSIABasePresenter_PrestressSteel_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatPrestressSteelSIAPresenter_PrestressSteel_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatPrestressSteelSIAPresenter_PrestressSteel_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatReinforcementEc2BasePresenter_Reinforcement_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatReinforcementEc2BasePresenter_Reinforcement_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatReinforcementEc2Presenter_Reinforcement_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatReinforcementEc2Presenter_Reinforcement_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatReinforcementGFRPBasePresenter_Reinforcement_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatReinforcementGFRPBasePresenter_Reinforcement_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatReinforcementGFRPPresenter_Reinforcement_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatReinforcementGFRPPresenter_Reinforcement_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatReinforcementSIABasePresenter_Reinforcement_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatReinforcementSIABasePresenter_Reinforcement_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatReinforcementSIAPresenter_Reinforcement_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatReinforcementSIAPresenter_Reinforcement_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_copy {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_copy", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_copyTT {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_copyTT", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_InternalForcesHeader {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_InternalForcesHeader", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_MatrixHeader {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_MatrixHeader", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_System {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_System", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_SystemTT {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_SystemTT", resourceCulture);
            }
        }
        
        public static string MatrixViewDictionary_Type {
            get {
                return ResourceManager.GetString("MatrixViewDictionary_Type", resourceCulture);
            }
        }
        
        public static string MatSteelENBase_Concrete_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatSteelENBase_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MatSteelENBase_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("MatSteelENBase_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string MatSteelENBase_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("MatSteelENBase_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string MatSteelENPresenter_Concrete_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("MatSteelENPresenter_Concrete_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string MaxConcreteTemperature {
            get {
                return ResourceManager.GetString("MaxConcreteTemperature", resourceCulture);
            }
        }
        
        public static string MaxReinforcementTemperature {
            get {
                return ResourceManager.GetString("MaxReinforcementTemperature", resourceCulture);
            }
        }
        
        public static string MechanicalCouplings {
            get {
                return ResourceManager.GetString("MechanicalCouplings", resourceCulture);
            }
        }
        
        public static string Member {
            get {
                return ResourceManager.GetString("Member", resourceCulture);
            }
        }
        
        public static string Member_View_MainView_zoomFitTT {
            get {
                return ResourceManager.GetString("Member_View_MainView_zoomFitTT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFix {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFix", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFixKT {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFixKT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFixToolTip {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFixToolTip", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFiy {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFiy", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFiyKT {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFiyKT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFiyToolTip {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFiyToolTip", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFiz {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFiz", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFizKT {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFizKT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DFizToolTip {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DFizToolTip", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUx {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUx", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUxKT {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUxKT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUxToolTip {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUxToolTip", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUy {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUy", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUyKT {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUyKT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUyToolTip {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUyToolTip", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUz {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUz", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUzKT {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUzKT", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Defor2DUzToolTip {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Defor2DUzToolTip", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_Deformation_Header {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_Deformation_Header", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_maximum {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_maximum", resourceCulture);
            }
        }
        
        public static string Member2DDeformationGroup_minimum {
            get {
                return ResourceManager.GetString("Member2DDeformationGroup_minimum", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Averaging {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Averaging", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_DeformedStructure {
            get {
                return ResourceManager.GetString("Member2DResultGroup_DeformedStructure", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Incentres {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Incentres", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IncentresKT {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IncentresKT", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IncentresToolTip {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IncentresToolTip", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Innodes {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Innodes", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Innodesavg {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Innodesavg", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_InnodesavgKT {
            get {
                return ResourceManager.GetString("Member2DResultGroup_InnodesavgKT", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_InnodesavgToolTip {
            get {
                return ResourceManager.GetString("Member2DResultGroup_InnodesavgToolTip", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_InnodesKT {
            get {
                return ResourceManager.GetString("Member2DResultGroup_InnodesKT", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Innodesnoavg {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Innodesnoavg", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_InnodesnoavgKT {
            get {
                return ResourceManager.GetString("Member2DResultGroup_InnodesnoavgKT", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_InnodesnoavgToolTip {
            get {
                return ResourceManager.GetString("Member2DResultGroup_InnodesnoavgToolTip", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_InnodesToolTip {
            get {
                return ResourceManager.GetString("Member2DResultGroup_InnodesToolTip", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Isobands {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Isobands", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IsobandsKT {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IsobandsKT", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IsobandsTootTipDescr {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IsobandsTootTipDescr", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IsobandsTootTipFTitle {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IsobandsTootTipFTitle", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IsobandsTootTipTitle {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IsobandsTootTipTitle", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Isolines {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Isolines", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IsolinesKT {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IsolinesKT", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_IsolinesTootTip {
            get {
                return ResourceManager.GetString("Member2DResultGroup_IsolinesTootTip", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_maximum {
            get {
                return ResourceManager.GetString("Member2DResultGroup_maximum", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Member2Dresults {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Member2Dresults", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_minimum {
            get {
                return ResourceManager.GetString("Member2DResultGroup_minimum", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Presentation {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Presentation", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_ResultValues_Header {
            get {
                return ResourceManager.GetString("Member2DResultGroup_ResultValues_Header", resourceCulture);
            }
        }
        
        public static string Member2DResultGroup_Scale {
            get {
                return ResourceManager.GetString("Member2DResultGroup_Scale", resourceCulture);
            }
        }
        
        public static string MemberCoversView_allEdges {
            get {
                return ResourceManager.GetString("MemberCoversView_allEdges", resourceCulture);
            }
        }
        
        public static string MemberCoversView_allEdgesTT {
            get {
                return ResourceManager.GetString("MemberCoversView_allEdgesTT", resourceCulture);
            }
        }
        
        public static string MemberCoversView_cover {
            get {
                return ResourceManager.GetString("MemberCoversView_cover", resourceCulture);
            }
        }
        
        public static string MemberCoversView_coverTT {
            get {
                return ResourceManager.GetString("MemberCoversView_coverTT", resourceCulture);
            }
        }
        
        public static string MemberCoversView_header {
            get {
                return ResourceManager.GetString("MemberCoversView_header", resourceCulture);
            }
        }
        
        public static string MemberCoversView_type {
            get {
                return ResourceManager.GetString("MemberCoversView_type", resourceCulture);
            }
        }
        
        public static string MemberCoversView_typeTT {
            get {
                return ResourceManager.GetString("MemberCoversView_typeTT", resourceCulture);
            }
        }
        
        public static string MemberDataLibraryView_memberData {
            get {
                return ResourceManager.GetString("MemberDataLibraryView_memberData", resourceCulture);
            }
        }
        
        public static string MemberDataLibraryView_name {
            get {
                return ResourceManager.GetString("MemberDataLibraryView_name", resourceCulture);
            }
        }
        
        public static string MemberDataLibraryView_nameTT {
            get {
                return ResourceManager.GetString("MemberDataLibraryView_nameTT", resourceCulture);
            }
        }
        
        public static string MemberDataPropWindow_MemberData_Header {
            get {
                return ResourceManager.GetString("MemberDataPropWindow_MemberData_Header", resourceCulture);
            }
        }
        
        public static string MemberGroupCalculation_calculation {
            get {
                return ResourceManager.GetString("MemberGroupCalculation_calculation", resourceCulture);
            }
        }
        
        public static string MemberGroupCalculation_calculationDes {
            get {
                return ResourceManager.GetString("MemberGroupCalculation_calculationDes", resourceCulture);
            }
        }
        
        public static string MemberGroupCalculation_calculationTitle {
            get {
                return ResourceManager.GetString("MemberGroupCalculation_calculationTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_cover {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_cover", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_coverEx {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_coverEx", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_coverTT {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_coverTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_dimLines {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_dimLines", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_dimLinesEx {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_dimLinesEx", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_dimLinesTT {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_dimLinesTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_drawTapered {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_drawTapered", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_drawTaperedExpl {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_drawTaperedExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_drawTaperedTT {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_drawTaperedTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_edge {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_edge", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_edgeEx {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_edgeEx", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_edgeTT {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_edgeTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_reinforcement {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_reinforcement", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_reinforcementEx {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_reinforcementEx", resourceCulture);
            }
        }
        
        public static string MemberGroupCoverDrawing_reinforcementTT {
            get {
                return ResourceManager.GetString("MemberGroupCoverDrawing_reinforcementTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_barNum {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_barNum", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_barNumTip {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_barNumTip", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_Draw {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_Draw", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_DrawExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_DrawExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTapered {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTapered", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedActual {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedActual", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedActualExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedActualExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedActualTT {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedActualTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedAll {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedAll", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedAllExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedAllExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedAllTT {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedAllTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_drawTaperedTT {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_drawTaperedTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_DrawTendonExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_DrawTendonExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_DrawTitle {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_DrawTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_edge {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_edge", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_edgeEx {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_edgeEx", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_edgeTT {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_edgeTT", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_fibre {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_fibre", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_fibreTip {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_fibreTip", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StandardDimensions {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StandardDimensions", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StandardExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StandardExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StandardTendonExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StandardTendonExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StandardTitle {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StandardTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StationingDimensions {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StationingDimensions", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StationingExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StationingExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_StationingTitle {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_StationingTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_stirrupsShape {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_stirrupsShape", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_stirrupsShapeExpl {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_stirrupsShapeExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_stirrupsShapeTitle {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_stirrupsShapeTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_tendonNum {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_tendonNum", resourceCulture);
            }
        }
        
        public static string MemberGroupCrossSectionPoints_tendonNumTip {
            get {
                return ResourceManager.GetString("MemberGroupCrossSectionPoints_tendonNumTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_allReinfCss {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_allReinfCss", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_allReinfCssTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_allReinfCssTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_barsAllCssEdges {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_barsAllCssEdges", resourceCulture);
            }
        }
    }
}
