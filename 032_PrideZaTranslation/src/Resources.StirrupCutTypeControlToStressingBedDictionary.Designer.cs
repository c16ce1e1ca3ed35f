namespace PrideZa.Translation
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources
    {
        public static string StirrupCutTypeControl_fourCutsTT
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_fourCutsTT", resourceCulture);
            }
        }

        public static string StirrupCutTypeControl_oneCut
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_oneCut", resourceCulture);
            }
        }

        public static string StirrupCutTypeControl_oneCutTT
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_oneCutTT", resourceCulture);
            }
        }

        public static string StirrupCutTypeControl_threeCuts
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_threeCuts", resourceCulture);
            }
        }

        public static string StirrupCutTypeControl_threeCutsTT
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_threeCutsTT", resourceCulture);
            }
        }

        public static string StirrupCutTypeControl_twoCuts
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_twoCuts", resourceCulture);
            }
        }

        public static string StirrupCutTypeControl_twoCutsTT
        {
            get
            {
                return ResourceManager.GetString("StirrupCutTypeControl_twoCutsTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeB
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeB", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeBTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeBTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeC
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeC", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeCTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeCTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeD
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeD", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeDTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeDTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeF
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeF", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeFTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeFTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeH
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeH", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlACI_typeHTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlACI_typeHTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeA
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeA", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeATT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeATT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeB
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeB", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeBTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeBTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeC
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeC", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeCTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeCTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeD
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeD", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeDTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeDTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeE
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeE", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeETT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeETT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeF
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeF", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeFTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeFTT", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeH
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeH", resourceCulture);
            }
        }

        public static string StirrupEndTypeControlEN_typeHTT
        {
            get
            {
                return ResourceManager.GetString("StirrupEndTypeControlEN_typeHTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_closeStirrup
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_closeStirrup", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_closeStirrupTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_closeStirrupTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_comp {
            get {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_comp", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_cssPoints
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_cssPoints", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_deleteTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_deleteTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_drawComponentPoints
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_drawComponentPoints", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_drawComponentPointsTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_drawComponentPointsTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_drawIntersections
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_drawIntersections", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_drawIntersectionsTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_drawIntersectionsTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_drawOpeningPoints
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_drawOpeningPoints", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_drawOpeningPointsTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_drawOpeningPointsTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_EndBarSelect {
            get {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_EndBarSelect", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_graphicalSetting {
            get {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_graphicalSetting", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_inputGeometry {
            get {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_inputGeometry", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_newTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_newTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_offsetPoints {
            get {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_offsetPoints", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_point
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_point", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_pointTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_pointTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_stepBack
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_stepBack", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_stepBackTT
        {
            get
            {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_stepBackTT", resourceCulture);
            }
        }

        public static string StirrupFromCssCreatorPresenter_stirrupFromCssCreator_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("StirrupFromCssCreatorPresenter_stirrupFromCssCreator_PresentedObjectTypeName", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_cover {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_cover", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_coverTip {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_coverTip", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_diameter {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_diameter", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_distance {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_distance", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_distanceTip {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_distanceTip", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_mandrel {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_mandrel", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_mandrelTip {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_mandrelTip", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_material {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_material", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_shear {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_shear", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_stirrup {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_stirrup", resourceCulture);
            }
        }

        public static string StirrupInputDataGrid_torsion {
            get {
                return ResourceManager.GetString("StirrupInputDataGrid_torsion", resourceCulture);
            }
        }

        public static string StirrupIsNotValidError
        {
            get
            {
                return ResourceManager.GetString("StirrupIsNotValidError", resourceCulture);
            }
        }

        public static string StirrupsPresentation_baseDistanceToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_baseDistanceToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Closed_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Closed_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_closedToolTip {
            get {
                return ResourceManager.GetString("StirrupsPresentation_closedToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Detailing_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Detailing_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_detailingToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_detailingToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_diameterToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_diameterToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_diamOfmandrelToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_diamOfmandrelToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_firstLength
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_firstLength", resourceCulture);
            }
        }

        public static string StirrupsPresentation_firstLengthTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_firstLengthTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Joint_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Joint_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_jointToolTip {
            get {
                return ResourceManager.GetString("StirrupsPresentation_jointToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_lastLength {
            get {
                return ResourceManager.GetString("StirrupsPresentation_lastLength", resourceCulture);
            }
        }

        public static string StirrupsPresentation_lastLengthTip {
            get {
                return ResourceManager.GetString("StirrupsPresentation_lastLengthTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_materialToolTip {
            get {
                return ResourceManager.GetString("StirrupsPresentation_materialToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Shear_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Shear_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_shearToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_shearToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Stirrup_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Stirrup_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_stirrupDetails_Content {
            get {
                return ResourceManager.GetString("StirrupsPresentation_stirrupDetails_Content", resourceCulture);
            }
        }

        public static string StirrupsPresentation_stirrupEdgeLength {
            get {
                return ResourceManager.GetString("StirrupsPresentation_stirrupEdgeLength", resourceCulture);
            }
        }

        public static string StirrupsPresentation_stirrupEdgeLengthTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_stirrupEdgeLengthTT", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Stirrups_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Stirrups_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Torsion_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Torsion_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_torsionToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_torsionToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_Type_Text
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_Type_Text", resourceCulture);
            }
        }

        public static string StirrupsPresentation_typeToolTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_typeToolTip", resourceCulture);
            }
        }

        public static string StirrupsPresentation_vertexes
        {
            get
            {
                return ResourceManager.GetString("StirrupsPresentation_vertexes", resourceCulture);
            }
        }

        public static string StirrupsView_addMat {
            get {
                return ResourceManager.GetString("StirrupsView_addMat", resourceCulture);
            }
        }

        public static string StirrupsView_bar {
            get {
                return ResourceManager.GetString("StirrupsView_bar", resourceCulture);
            }
        }

        public static string StirrupsView_coordCg
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_coordCg", resourceCulture);
            }
        }

        public static string StirrupsView_coordInput {
            get {
                return ResourceManager.GetString("StirrupsView_coordInput", resourceCulture);
            }
        }

        public static string StirrupsView_diameter {
            get {
                return ResourceManager.GetString("StirrupsView_diameter", resourceCulture);
            }
        }

        public static string StirrupsView_diameterTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_diameterTT", resourceCulture);
            }
        }

        public static string StirrupsView_distance {
            get {
                return ResourceManager.GetString("StirrupsView_distance", resourceCulture);
            }
        }

        public static string StirrupsView_distanceTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_distanceTT", resourceCulture);
            }
        }

        public static string StirrupsView_editMat {
            get {
                return ResourceManager.GetString("StirrupsView_editMat", resourceCulture);
            }
        }

        public static string StirrupsView_explodeStirrVertexesTip
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_explodeStirrVertexesTip", resourceCulture);
            }
        }

        public static string StirrupsView_explodeVertexes {
            get {
                return ResourceManager.GetString("StirrupsView_explodeVertexes", resourceCulture);
            }
        }

        public static string StirrupsView_header {
            get {
                return ResourceManager.GetString("StirrupsView_header", resourceCulture);
            }
        }

        public static string StirrupsView_import {
            get {
                return ResourceManager.GetString("StirrupsView_import", resourceCulture);
            }
        }

        public static string StirrupsView_importTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_importTT", resourceCulture);
            }
        }

        public static string StirrupsView_material {
            get {
                return ResourceManager.GetString("StirrupsView_material", resourceCulture);
            }
        }

        public static string StirrupsView_materialTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_materialTT", resourceCulture);
            }
        }

        public static string StirrupsView_new {
            get {
                return ResourceManager.GetString("StirrupsView_new", resourceCulture);
            }
        }

        public static string StirrupsView_newStirrupABButton {
            get {
                return ResourceManager.GetString("StirrupsView_newStirrupABButton", resourceCulture);
            }
        }

        public static string StirrupsView_newStirrupABTip {
            get {
                return ResourceManager.GetString("StirrupsView_newStirrupABTip", resourceCulture);
            }
        }

        public static string StirrupsView_newStirrupFromCssButton {
            get {
                return ResourceManager.GetString("StirrupsView_newStirrupFromCssButton", resourceCulture);
            }
        }

        public static string StirrupsView_newStirrupFromCssTip {
            get {
                return ResourceManager.GetString("StirrupsView_newStirrupFromCssTip", resourceCulture);
            }
        }

        public static string StirrupsView_newTT {
            get {
                return ResourceManager.GetString("StirrupsView_newTT", resourceCulture);
            }
        }

        public static string StirrupsView_shear {
            get {
                return ResourceManager.GetString("StirrupsView_shear", resourceCulture);
            }
        }

        public static string StirrupsView_shearTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_shearTT", resourceCulture);
            }
        }

        public static string StirrupsView_stirrupDetail {
            get {
                return ResourceManager.GetString("StirrupsView_stirrupDetail", resourceCulture);
            }
        }

        public static string StirrupsView_torsion {
            get {
                return ResourceManager.GetString("StirrupsView_torsion", resourceCulture);
            }
        }

        public static string StirrupsView_torsionTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_torsionTT", resourceCulture);
            }
        }

        public static string StirrupsView_type {
            get {
                return ResourceManager.GetString("StirrupsView_type", resourceCulture);
            }
        }

        public static string StirrupsView_typeTT
        {
            get
            {
                return ResourceManager.GetString("StirrupsView_typeTT", resourceCulture);
            }
        }

        public static string StirrupsView_vertexesDetail {
            get {
                return ResourceManager.GetString("StirrupsView_vertexesDetail", resourceCulture);
            }
        }

        public static string StoreysLocView_addCss
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_addCss", resourceCulture);
            }
        }

        public static string StoreysLocView_beam_string {
            get {
                return ResourceManager.GetString("StoreysLocView_beam_string", resourceCulture);
            }
        }

        public static string StoreysLocView_css
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_css", resourceCulture);
            }
        }

        public static string StoreysLocView_cssTT {
            get {
                return ResourceManager.GetString("StoreysLocView_cssTT", resourceCulture);
            }
        }

        public static string StoreysLocView_delete_string {
            get {
                return ResourceManager.GetString("StoreysLocView_delete_string", resourceCulture);
            }
        }

        public static string StoreysLocView_editCss
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_editCss", resourceCulture);
            }
        }

        public static string StoreysLocView_free
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_free", resourceCulture);
            }
        }

        public static string StoreysLocView_lenTT
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_lenTT", resourceCulture);
            }
        }

        public static string StoreysLocView_lhead {
            get {
                return ResourceManager.GetString("StoreysLocView_lhead", resourceCulture);
            }
        }

        public static string StoreysLocView_noH {
            get {
                return ResourceManager.GetString("StoreysLocView_noH", resourceCulture);
            }
        }

        public static string StoreysLocView_rigid
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_rigid", resourceCulture);
            }
        }

        public static string StoreysLocView_spanTT
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_spanTT", resourceCulture);
            }
        }

        public static string StoreysLocView_storey_height {
            get {
                return ResourceManager.GetString("StoreysLocView_storey_height", resourceCulture);
            }
        }

        public static string StoreysLocView_support {
            get {
                return ResourceManager.GetString("StoreysLocView_support", resourceCulture);
            }
        }

        public static string StoreysLocView_x {
            get {
                return ResourceManager.GetString("StoreysLocView_x", resourceCulture);
            }
        }

        public static string StoreysLocView_xTT
        {
            get
            {
                return ResourceManager.GetString("StoreysLocView_xTT", resourceCulture);
            }
        }

        public static string StoreysLocView_yesH {
            get {
                return ResourceManager.GetString("StoreysLocView_yesH", resourceCulture);
            }
        }

        public static string StraightAndBentBars
        {
            get
            {
                return ResourceManager.GetString("StraightAndBentBars", resourceCulture);
            }
        }

        public static string StraightBars
        {
            get
            {
                return ResourceManager.GetString("StraightBars", resourceCulture);
            }
        }

        public static string StrainVisualizerWindow_AngleControl_Text
        {
            get
            {
                return ResourceManager.GetString("StrainVisualizerWindow_AngleControl_Text", resourceCulture);
            }
        }

        public static string StrainVisualizerWindow_DecisiveCompressionBtn_Content
        {
            get
            {
                return ResourceManager.GetString("StrainVisualizerWindow_DecisiveCompressionBtn_Content", resourceCulture);
            }
        }

        public static string StrainVisualizerWindow_DecisiveTensionBtn_Content
        {
            get
            {
                return ResourceManager.GetString("StrainVisualizerWindow_DecisiveTensionBtn_Content", resourceCulture);
            }
        }

        public static string StrainVisualizerWindow_StressStrainVisualizer_Title
        {
            get
            {
                return ResourceManager.GetString("StrainVisualizerWindow_StressStrainVisualizer_Title", resourceCulture);
            }
        }

        public static string StrengthCheckBlock_strengthCheckBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("StrengthCheckBlock_strengthCheckBlock_ChapterDescription", resourceCulture);
            }
        }

        public static string StressCalculationGroup_LESGroup_Header
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_LESGroup_Header", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMax
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMax", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMaxTitle
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMaxTitle", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMaxTT
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMaxTT", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMin
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMin", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMinTitle
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMinTitle", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMinTT
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMinTT", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMM
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMM", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMMTitle
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMMTitle", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMMTT
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMMTT", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMP
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMP", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMPTitle
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMPTitle", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressMPTT
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressMPTT", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressPM
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressPM", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressPMTitle
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressPMTitle", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressPMTT
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressPMTT", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressPP
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressPP", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressPPTitle
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressPPTitle", resourceCulture);
            }
        }

        public static string StressCalculationGroup_StressPPTT
        {
            get
            {
                return ResourceManager.GetString("StressCalculationGroup_StressPPTT", resourceCulture);
            }
        }

        public static string StressFlow
        {
            get
            {
                return ResourceManager.GetString("StressFlow", resourceCulture);
            }
        }

        public static string StressFlowDescription {
            get {
                return ResourceManager.GetString("StressFlowDescription", resourceCulture);
            }
        }

        public static string StressFlowTooltip {
            get {
                return ResourceManager.GetString("StressFlowTooltip", resourceCulture);
            }
        }

        public static string StressGroup_CalculateActual
        {
            get
            {
                return ResourceManager.GetString("StressGroup_CalculateActual", resourceCulture);
            }
        }

        public static string StressGroup_CalculateActualKT
        {
            get
            {
                return ResourceManager.GetString("StressGroup_CalculateActualKT", resourceCulture);
            }
        }

        public static string StressGroup_CalculateActualTT
        {
            get
            {
                return ResourceManager.GetString("StressGroup_CalculateActualTT", resourceCulture);
            }
        }

        public static string StressGroup_EditUls
        {
            get
            {
                return ResourceManager.GetString("StressGroup_EditUls", resourceCulture);
            }
        }

        public static string StressGroup_EditUlsKT
        {
            get
            {
                return ResourceManager.GetString("StressGroup_EditUlsKT", resourceCulture);
            }
        }

        public static string StressGroup_EditUlsTT
        {
            get
            {
                return ResourceManager.GetString("StressGroup_EditUlsTT", resourceCulture);
            }
        }

        public static string StressGroup_Extreme
        {
            get
            {
                return ResourceManager.GetString("StressGroup_Extreme", resourceCulture);
            }
        }

        public static string StressGroup_ExtremeTT
        {
            get
            {
                return ResourceManager.GetString("StressGroup_ExtremeTT", resourceCulture);
            }
        }

        public static string StressGroup_globalExtreme
        {
            get
            {
                return ResourceManager.GetString("StressGroup_globalExtreme", resourceCulture);
            }
        }

        public static string StressGroup_memberExtreme
        {
            get
            {
                return ResourceManager.GetString("StressGroup_memberExtreme", resourceCulture);
            }
        }

        public static string StressGroup_noExtreme
        {
            get
            {
                return ResourceManager.GetString("StressGroup_noExtreme", resourceCulture);
            }
        }

        public static string StressGroup_ResultClass
        {
            get
            {
                return ResourceManager.GetString("StressGroup_ResultClass", resourceCulture);
            }
        }

        public static string StressGroup_ResultClassExpl
        {
            get
            {
                return ResourceManager.GetString("StressGroup_ResultClassExpl", resourceCulture);
            }
        }

        public static string StressGroup_ResultClassTT
        {
            get
            {
                return ResourceManager.GetString("StressGroup_ResultClassTT", resourceCulture);
            }
        }

        public static string StressGroup_ResultGroup_Header {
            get {
                return ResourceManager.GetString("StressGroup_ResultGroup_Header", resourceCulture);
            }
        }

        public static string StressGroup_sectionExtreme
        {
            get
            {
                return ResourceManager.GetString("StressGroup_sectionExtreme", resourceCulture);
            }
        }

        public static string StressingBedDictionary_ByGroup {
            get {
                return ResourceManager.GetString("StressingBedDictionary_ByGroup", resourceCulture);
            }
        }

        public static string StressingBedDictionary_ByStrand
        {
            get
            {
                return ResourceManager.GetString("StressingBedDictionary_ByStrand", resourceCulture);
            }
        }

        public static string StressingBedDictionary_ByTime
        {
            get
            {
                return ResourceManager.GetString("StressingBedDictionary_ByTime", resourceCulture);
            }
        }

        public static string StressingBedDictionary_ByUser
        {
            get
            {
                return ResourceManager.GetString("StressingBedDictionary_ByUser", resourceCulture);
            }
        }

        public static string StressingBedDictionary_DefiningNumberUnit
        {
            get
            {
                return ResourceManager.GetString("StressingBedDictionary_DefiningNumberUnit", resourceCulture);
            }
        }

        public static string StressingBedDictionary_DefiningNumberUnitTT
        {
            get
            {
                return ResourceManager.GetString("StressingBedDictionary_DefiningNumberUnitTT", resourceCulture);
            }
        }
    }
}
