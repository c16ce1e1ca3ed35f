namespace PrideZa.Translation {
    public partial class Resources {

        public static string ReinfCreatorShapeLleft2Cut_Reinforcement_for_L_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeLleft2Cut_Reinforcement_for_L_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeLleftUp2Cut_Reinforcement_for_L_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeLleftUp2Cut_Reinforcement_for_L_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeLUp2Cut_Reinforcement_for_L_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeLUp2Cut_Reinforcement_for_L_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeO2Cut_Reinforcement_for_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeO2Cut_Reinforcement_for_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeOHollow2Cut_Reinforcement_for_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeOHollow2Cut_Reinforcement_for_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeOval2Cut_Reinforcement_for_O_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeOval2Cut_Reinforcement_for_O_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeS2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeS2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeT2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeT2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeT4Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeT4Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTChamfer2_2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTChamfer2_2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTChamfer2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTChamfer2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTChamfer2CutVarB_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTChamfer2CutVarB_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTHaunchFlange2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTHaunchFlange2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTHaunchWall2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTHaunchWall2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTrev2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTrev2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTrev4Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTrev4Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTrevHaunchFlange2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTrevHaunchFlange2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTrevHaunchWall2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTrevHaunchWall2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeTT4Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeTT4Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeU4Cut_Reinforcement_for_U_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeU4Cut_Reinforcement_for_U_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorShapeZ2Cut_Reinforcement_for_T_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorShapeZ2Cut_Reinforcement_for_T_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorSlabOnTrapezoidSheet_Reinforcement_for_slab_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorSlabOnTrapezoidSheet_Reinforcement_for_slab_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorTrapezoid2Cut_Reinforcement_for_rectangle_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorTrapezoid2Cut_Reinforcement_for_rectangle_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayLayerLower_Reinforcement_for_TwoWayslabLower_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayLayerLower_Reinforcement_for_TwoWayslabLower_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayLayerUpper_Reinforcement_for_TwoWayslabUpper_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayLayerUpper_Reinforcement_for_TwoWayslabUpper_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayer_Reinforcement_for_TwoWayslab_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayer_Reinforcement_for_TwoWayslab_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_cover {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_cover", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_coverTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_coverTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_diameter {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_diameter", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_distance {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_distance", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_distanceTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_distanceTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_firstLayer {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_firstLayer", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_firstLayerDiameterTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_firstLayerDiameterTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_horizontal {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_horizontal", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_inputType {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_inputType", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_inputTypeTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_inputTypeTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_layerAngle {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_layerAngle", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_layerAngleTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_layerAngleTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_layerType {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_layerType", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_layerTypeTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_layerTypeTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_longReinf {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_longReinf", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_lower {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_lower", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_material {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_material", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_materialTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_materialTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_number {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_number", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_numberTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_numberTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_principal {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_principal", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_secondLayer {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_secondLayer", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_secondLayerDiameterTip {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_secondLayerDiameterTip", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_transverse {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_transverse", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_typeLayerWall {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_typeLayerWall", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_upper {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_upper", resourceCulture);
            }
        }

        public static string ReinfCreatorTwoWayOneLayerGrid_vertical {
            get {
                return ResourceManager.GetString("ReinfCreatorTwoWayOneLayerGrid_vertical", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_barsCover {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_barsCover", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_cssComp {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_cssComp", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_deleteTT {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_deleteTT", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_edge {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_edge", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_edgeCover {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_edgeCover", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_edgeEnds {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_edgeEnds", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_fullDist {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_fullDist", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_halfDist {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_halfDist", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_import {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_import", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_leftCover {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_leftCover", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_Material_Header {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_Material_Header", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_newTT {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_newTT", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_reinfLayerOnEdge_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_reinfLayerOnEdge_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_rightCover {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_rightCover", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_typeCover {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_typeCover", resourceCulture);
            }
        }

        public static string ReinfLayerOnEdgePresenter_typeEnds {
            get {
                return ResourceManager.GetString("ReinfLayerOnEdgePresenter_typeEnds", resourceCulture);
            }
        }

        public static string ReinfLayerView_addMat {
            get {
                return ResourceManager.GetString("ReinfLayerView_addMat", resourceCulture);
            }
        }

        public static string ReinfLayerView_areaTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_areaTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_bar {
            get {
                return ResourceManager.GetString("ReinfLayerView_bar", resourceCulture);
            }
        }

        public static string ReinfLayerView_barDetail {
            get {
                return ResourceManager.GetString("ReinfLayerView_barDetail", resourceCulture);
            }
        }

        public static string ReinfLayerView_barsAllCssEdges {
            get {
                return ResourceManager.GetString("ReinfLayerView_barsAllCssEdges", resourceCulture);
            }
        }

        public static string ReinfLayerView_barsAllCssEdgesDes {
            get {
                return ResourceManager.GetString("ReinfLayerView_barsAllCssEdgesDes", resourceCulture);
            }
        }

        public static string ReinfLayerView_diameterTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_diameterTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_editMat {
            get {
                return ResourceManager.GetString("ReinfLayerView_editMat", resourceCulture);
            }
        }

        public static string ReinfLayerView_explodeLayerTip {
            get {
                return ResourceManager.GetString("ReinfLayerView_explodeLayerTip", resourceCulture);
            }
        }

        public static string ReinfLayerView_explodeLongReinf {
            get {
                return ResourceManager.GetString("ReinfLayerView_explodeLongReinf", resourceCulture);
            }
        }

        public static string ReinfLayerView_header {
            get {
                return ResourceManager.GetString("ReinfLayerView_header", resourceCulture);
            }
        }

        public static string ReinfLayerView_importLayers {
            get {
                return ResourceManager.GetString("ReinfLayerView_importLayers", resourceCulture);
            }
        }

        public static string ReinfLayerView_importLayersTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_importLayersTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_layer {
            get {
                return ResourceManager.GetString("ReinfLayerView_layer", resourceCulture);
            }
        }

        public static string ReinfLayerView_layerDetail {
            get {
                return ResourceManager.GetString("ReinfLayerView_layerDetail", resourceCulture);
            }
        }

        public static string ReinfLayerView_material {
            get {
                return ResourceManager.GetString("ReinfLayerView_material", resourceCulture);
            }
        }

        public static string ReinfLayerView_materialTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_materialTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_newBySpacing {
            get {
                return ResourceManager.GetString("ReinfLayerView_newBySpacing", resourceCulture);
            }
        }

        public static string ReinfLayerView_newBySpacingTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_newBySpacingTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_newInLine {
            get {
                return ResourceManager.GetString("ReinfLayerView_newInLine", resourceCulture);
            }
        }

        public static string ReinfLayerView_newInLineTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_newInLineTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_newInWave {
            get {
                return ResourceManager.GetString("ReinfLayerView_newInWave", resourceCulture);
            }
        }

        public static string ReinfLayerView_newInWaveTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_newInWaveTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_newOnEdge {
            get {
                return ResourceManager.GetString("ReinfLayerView_newOnEdge", resourceCulture);
            }
        }

        public static string ReinfLayerView_newOnEdgeTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_newOnEdgeTT", resourceCulture);
            }
        }

        public static string ReinfLayerView_type {
            get {
                return ResourceManager.GetString("ReinfLayerView_type", resourceCulture);
            }
        }

        public static string ReinfLayerView_typeTT {
            get {
                return ResourceManager.GetString("ReinfLayerView_typeTT", resourceCulture);
            }
        }

        public static string Reinfor_View_Ribbon_ResourcesDictionary_scale {
            get {
                return ResourceManager.GetString("Reinfor_View_Ribbon_ResourcesDictionary_scale", resourceCulture);
            }
        }

        public static string Reinfor_View_Ribbon_ResourcesDictionary_scaleTT {
            get {
                return ResourceManager.GetString("Reinfor_View_Ribbon_ResourcesDictionary_scaleTT", resourceCulture);
            }
        }

        public static string ReinforcedSection2DControl_Name_of_reinforced_section_Content {
            get {
                return ResourceManager.GetString("ReinforcedSection2DControl_Name_of_reinforced_section_Content", resourceCulture);
            }
        }

        public static string ReinforcedSection2DControl_Reinforced_section_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinforcedSection2DControl_Reinforced_section_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinforcedSectionControl_Name_of_reinforced_section_Content {
            get {
                return ResourceManager.GetString("ReinforcedSectionControl_Name_of_reinforced_section_Content", resourceCulture);
            }
        }

        public static string ReinforcedSectionControl_Reinforced_section_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinforcedSectionControl_Reinforced_section_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinforcedSectionsControl_Name {
            get {
                return ResourceManager.GetString("ReinforcedSectionsControl_Name", resourceCulture);
            }
        }

        public static string ReinforcedSectionsControl_ReinforcedCrosssection {
            get {
                return ResourceManager.GetString("ReinforcedSectionsControl_ReinforcedCrosssection", resourceCulture);
            }
        }

        public static string ReinforcedSectionsControl_ResultStatus {
            get {
                return ResourceManager.GetString("ReinforcedSectionsControl_ResultStatus", resourceCulture);
            }
        }

        public static string ReinforcedSectionsControl_selSections {
            get {
                return ResourceManager.GetString("ReinforcedSectionsControl_selSections", resourceCulture);
            }
        }

        public static string ReinforcedSectionsControl_Value {
            get {
                return ResourceManager.GetString("ReinforcedSectionsControl_Value", resourceCulture);
            }
        }

        public static string ReinforcedTemplateDialog_cancel {
            get {
                return ResourceManager.GetString("ReinforcedTemplateDialog_cancel", resourceCulture);
            }
        }

        public static string ReinforcedTemplateDialog_ok {
            get {
                return ResourceManager.GetString("ReinforcedTemplateDialog_ok", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_method1 {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_method1", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_method1Tip {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_method1Tip", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_method2 {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_method2", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_method2Tip {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_method2Tip", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_method3 {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_method3", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_method3Tip {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_method3Tip", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_methodCircle {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_methodCircle", resourceCulture);
            }
        }

        public static string Reinforcement_ReinforcementDictionary_methodCircleTip {
            get {
                return ResourceManager.GetString("Reinforcement_ReinforcementDictionary_methodCircleTip", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_copy {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_copy", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_deleteExist {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_deleteExist", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_deleteExistTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_deleteExistTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filter {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filter", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterAll {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterAll", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterAllTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterAllTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterShapeDim {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterShapeDim", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterShapeDimTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterShapeDimTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterShapeType {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterShapeType", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterShapeTypeTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterShapeTypeTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_filterTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_filterTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_list {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_list", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_listTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_listTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_name {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_name", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_nameTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_nameTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_preview {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_preview", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_previewCopy {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_previewCopy", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_previewCopyTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_previewCopyTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_ReinfSection_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_ReinfSection_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_selectAll {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_selectAll", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_shape {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_shape", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_shapeTT {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_shapeTT", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_sourceRF {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_sourceRF", resourceCulture);
            }
        }

        public static string ReinforcementCopyControl_unselectAll {
            get {
                return ResourceManager.GetString("ReinforcementCopyControl_unselectAll", resourceCulture);
            }
        }

        public static string ReinforcementDetailList_reinfText_Text {
            get {
                return ResourceManager.GetString("ReinforcementDetailList_reinfText_Text", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_actLayerDimLines {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_actLayerDimLines", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_addDetailingBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_addDetailingBars", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_addDetailingBarsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_addDetailingBarsTT", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBarPosition {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarPosition", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBarPositionTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarPositionTT", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBarPosType {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarPosType", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBarPosTypeTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarPosTypeTT", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBars {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBars", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBarsTT {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarsTT", resourceCulture);
            }
        }

        public static string ReinforcementDictionary_additionalBarsType {
            get {
                return ResourceManager.GetString("ReinforcementDictionary_additionalBarsType", resourceCulture);
            }
        }
    }
}
