namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string CssCharactHorizontalTableBlock_cell1_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell2_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell3_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell4_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell5_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell5_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell6_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell6_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell7_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell7_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell8_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell8_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_cell9_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_cell9_Text", resourceCulture);
            }
        }
        
        public static string CssCharactHorizontalTableBlock_HeaderText_Text {
            get {
                return ResourceManager.GetString("CssCharactHorizontalTableBlock_HeaderText_Text", resourceCulture);
            }
        }
        
        public static string CssCharactView_prop {
            get {
                return ResourceManager.GetString("CssCharactView_prop", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell1_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell1_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell2_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell2_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell3_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell3_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell4_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell4_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell5_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell5_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell6_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell6_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell7_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell7_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_cell8_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_cell8_Text", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_Class {
            get {
                return ResourceManager.GetString("CssClassificationBlock_Class", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_PName {
            get {
                return ResourceManager.GetString("CssClassificationBlock_PName", resourceCulture);
            }
        }
        
        public static string CssClassificationBlock_title_Text {
            get {
                return ResourceManager.GetString("CssClassificationBlock_title_Text", resourceCulture);
            }
        }
        
        public static string CssComponentControl_GeometryText_Text {
            get {
                return ResourceManager.GetString("CssComponentControl_GeometryText_Text", resourceCulture);
            }
        }
        
        public static string CssComponentControl_MaterialText_Text {
            get {
                return ResourceManager.GetString("CssComponentControl_MaterialText_Text", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_addCssElem {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_addCssElem", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_addCssElemdxf {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_addCssElemdxf", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_addCssElemdxfTTD {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_addCssElemdxfTTD", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_addCssElemTable {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_addCssElemTable", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_addCssElemTableTTD {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_addCssElemTableTTD", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_addCssElemTTD {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_addCssElemTTD", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_copyCssElem {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_copyCssElem", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_copyCssElemTTD {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_copyCssElemTTD", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_cssElementRibbonGroup_Header {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_cssElementRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_moveDCssElem {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_moveDCssElem", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_moveDCssElemTTD {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_moveDCssElemTTD", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_moveUCssElem {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_moveUCssElem", resourceCulture);
            }
        }
        
        public static string CssComponentRibbonGroup_moveUCssElemTTD {
            get {
                return ResourceManager.GetString("CssComponentRibbonGroup_moveUCssElemTTD", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_CentroidalCharacteristicsText_Text {
            get {
                return ResourceManager.GetString("CssComponentsControl_CentroidalCharacteristicsText_Text", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_CharacteristicsExl_Text {
            get {
                return ResourceManager.GetString("CssComponentsControl_CharacteristicsExl_Text", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_CharacteristicsType {
            get {
                return ResourceManager.GetString("CssComponentsControl_CharacteristicsType", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_CharacteristicsTypeToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_CharacteristicsTypeToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_CompositeCssShape {
            get {
                return ResourceManager.GetString("CssComponentsControl_CompositeCssShape", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_ConcreteCssShape {
            get {
                return ResourceManager.GetString("CssComponentsControl_ConcreteCssShape", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_CssShapeNotEdit {
            get {
                return ResourceManager.GetString("CssComponentsControl_CssShapeNotEdit", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_GeneralCssShape {
            get {
                return ResourceManager.GetString("CssComponentsControl_GeneralCssShape", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Geometry {
            get {
                return ResourceManager.GetString("CssComponentsControl_Geometry", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_GeometryToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_GeometryToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Indented {
            get {
                return ResourceManager.GetString("CssComponentsControl_Indented", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_JointNameToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_JointNameToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Joints {
            get {
                return ResourceManager.GetString("CssComponentsControl_Joints", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_JointTypeToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_JointTypeToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Material {
            get {
                return ResourceManager.GetString("CssComponentsControl_Material", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Material1 {
            get {
                return ResourceManager.GetString("CssComponentsControl_Material1", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Material2 {
            get {
                return ResourceManager.GetString("CssComponentsControl_Material2", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_MaterialToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_MaterialToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Name {
            get {
                return ResourceManager.GetString("CssComponentsControl_Name", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_OpeningGeometryToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_OpeningGeometryToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_OpeningNameToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_OpeningNameToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Openings {
            get {
                return ResourceManager.GetString("CssComponentsControl_Openings", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_OriginCharacteristicsText_Text {
            get {
                return ResourceManager.GetString("CssComponentsControl_OriginCharacteristicsText_Text", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_OwnWeight {
            get {
                return ResourceManager.GetString("CssComponentsControl_OwnWeight", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_OwnWeight_Text {
            get {
                return ResourceManager.GetString("CssComponentsControl_OwnWeight_Text", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_OwnWeightToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_OwnWeightToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_PartNameToolTip {
            get {
                return ResourceManager.GetString("CssComponentsControl_PartNameToolTip", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Rough {
            get {
                return ResourceManager.GetString("CssComponentsControl_Rough", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Smooth {
            get {
                return ResourceManager.GetString("CssComponentsControl_Smooth", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_SteelCssShape {
            get {
                return ResourceManager.GetString("CssComponentsControl_SteelCssShape", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_Type {
            get {
                return ResourceManager.GetString("CssComponentsControl_Type", resourceCulture);
            }
        }
        
        public static string CssComponentsControl_VerySmooth {
            get {
                return ResourceManager.GetString("CssComponentsControl_VerySmooth", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_custommeshsize {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_custommeshsize", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_delete_string {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_delete_string", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_edit_string {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_edit_string", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_header {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_header", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_id {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_id", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_insertPoint {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_insertPoint", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_insertPointTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_insertPointTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_masterComp {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_masterComp", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_masterCompTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_masterCompTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_masterPoint {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_masterPoint", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_masterPointTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_masterPointTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_material {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_material", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_meshsize {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_meshsize", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_MirrorZ {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_MirrorZ", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_MirrorZTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_MirrorZTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_name {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_name", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_phase {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_phase", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_phaseTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_phaseTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_posY {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_posY", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_posYTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_posYTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_posZ {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_posZ", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_posZTT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_posZTT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_Rx1 {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_Rx1", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_Rx1TT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_Rx1TT", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_Rx2 {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_Rx2", resourceCulture);
            }
        }
        
        public static string CssComponentsTableViewDictionary_Rx2TT {
            get {
                return ResourceManager.GetString("CssComponentsTableViewDictionary_Rx2TT", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_CssScaleTT {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_CssScaleTT", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawCSS {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawCSS", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawCSSToolTip {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawCSSToolTip", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawNo {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawNo", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawNoToolTip {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawNoToolTip", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawShape {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawShape", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawShapeToolTip {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawShapeToolTip", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawSupport {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawSupport", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawSupportToolTip {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawSupportToolTip", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawText {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawText", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_DrawTextToolTip {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_DrawTextToolTip", resourceCulture);
            }
        }
        
        public static string CssDrawingGroupBox_Scale {
            get {
                return ResourceManager.GetString("CssDrawingGroupBox_Scale", resourceCulture);
            }
        }
        
        public static string CSSListView_hdr1_Text {
            get {
                return ResourceManager.GetString("CSSListView_hdr1_Text", resourceCulture);
            }
        }
        
        public static string CSSListView_hdr2_Text {
            get {
                return ResourceManager.GetString("CSSListView_hdr2_Text", resourceCulture);
            }
        }
        
        public static string CSSListView_LengthColumn_Text {
            get {
                return ResourceManager.GetString("CSSListView_LengthColumn_Text", resourceCulture);
            }
        }
        
        public static string CSSListView_PSColumn_Text {
            get {
                return ResourceManager.GetString("CSSListView_PSColumn_Text", resourceCulture);
            }
        }
        
        public static string CSSListView_stck1_ToolTip {
            get {
                return ResourceManager.GetString("CSSListView_stck1_ToolTip", resourceCulture);
            }
        }
        
        public static string CSSListView_stck2_ToolTip {
            get {
                return ResourceManager.GetString("CSSListView_stck2_ToolTip", resourceCulture);
            }
        }
        
        public static string CSSListView_stck3_ToolTip {
            get {
                return ResourceManager.GetString("CSSListView_stck3_ToolTip", resourceCulture);
            }
        }
        
        public static string CSSListView_stck4_ToolTip {
            get {
                return ResourceManager.GetString("CSSListView_stck4_ToolTip", resourceCulture);
            }
        }
        
        public static string CSSListView_stck5_ToolTip {
            get {
                return ResourceManager.GetString("CSSListView_stck5_ToolTip", resourceCulture);
            }
        }
        
        public static string CSSListView_stck6_ToolTip {
            get {
                return ResourceManager.GetString("CSSListView_stck6_ToolTip", resourceCulture);
            }
        }
        
        public static string CSSListView_UtilizationColumn_Text {
            get {
                return ResourceManager.GetString("CSSListView_UtilizationColumn_Text", resourceCulture);
            }
        }
        
        public static string CSSListView_WeightColumn_Text {
            get {
                return ResourceManager.GetString("CSSListView_WeightColumn_Text", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_barId {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_barId", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_bentBars {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_bentBars", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_common {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_common", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_diameterToolTip {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_diameterToolTip", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_identicalProperties {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_identicalProperties", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_layer {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_layer", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_layerDetails_Content {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_layerDetails_Content", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_LayerDetails_Text {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_LayerDetails_Text", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_mandrelDiameter {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_mandrelDiameter", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_material {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_material", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_materialToolTip {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_materialToolTip", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinfBarsInCorners {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinfBarsInCorners", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinfBarsNoCornersDist {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinfBarsNoCornersDist", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinfBarsNoCornersNearBeg {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinfBarsNoCornersNearBeg", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinfLayerOnEdge {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinfLayerOnEdge", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinfLayerOnSlabEdge {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinfLayerOnSlabEdge", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinfLayerOnTrapezoidSheet {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinfLayerOnTrapezoidSheet", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_ReinforcementLayers_Text {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_ReinforcementLayers_Text", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_ReinforcementLayersNonUniform_Text {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_ReinforcementLayersNonUniform_Text", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_reinforcementType {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_reinforcementType", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_singleBars {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_singleBars", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_splicingDevices {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_splicingDevices", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_straight {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_straight", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_value {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_value", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_weldedBars {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_weldedBars", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersPresenter_wireFabrics {
            get {
                return ResourceManager.GetString("CssLongReinfLayersPresenter_wireFabrics", resourceCulture);
            }
        }
        
        public static string CssLongReinfLayersTablePresenter_layer {
            get {
                return ResourceManager.GetString("CssLongReinfLayersTablePresenter_layer", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_add {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_add", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_brief {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_brief", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_briefTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_briefTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_comboTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_comboTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_css {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_css", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_cssTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_cssTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_desd {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_desd", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_desdTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_desdTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_detailed {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_detailed", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_detailedTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_detailedTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_grProject {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_grProject", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_grProjectTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_grProjectTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_material {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_material", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_materialTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_materialTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_projectData {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_projectData", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_projectDataTT {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_projectDataTT", resourceCulture);
            }
        }
        
        public static string CssModeler_Main_Framework_Navigator_si {
            get {
                return ResourceManager.GetString("CssModeler_Main_Framework_Navigator_si", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ReportSetupControl_css {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ReportSetupControl_css", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ReportSetupControl_cssTT {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ReportSetupControl_cssTT", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ReportSetupControl_material {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ReportSetupControl_material", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ReportSetupControl_materialTT {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ReportSetupControl_materialTT", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ReportSetupControl_projectData {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ReportSetupControl_projectData", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ReportSetupControl_projectDataTT {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ReportSetupControl_projectDataTT", resourceCulture);
            }
        }
        
        public static string CssModeler_PlugIn_View_ViewSettingRibbonGroup_drawMesh {
            get {
                return ResourceManager.GetString("CssModeler_PlugIn_View_ViewSettingRibbonGroup_drawMesh", resourceCulture);
            }
        }
    }
}
