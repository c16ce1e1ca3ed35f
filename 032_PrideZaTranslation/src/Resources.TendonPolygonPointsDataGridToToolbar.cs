/*
 * Serves localized text to the rest of the program through static read-only string properties on
 * the partial Resources class. Each property passes its own key literal and the shared
 * resourceCulture field to ResourceManager.GetString. The getters cache nothing, so every read is
 * a new lookup that uses whatever culture the field holds at that moment. The property name and
 * the key literal are written separately and match character for character. Renaming one without
 * the other makes the getter name a different entry. The members follow the case-insensitive
 * alphabetical order of their keys, and that order has no effect on lookup.
 */
namespace PrideZa.Translation
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        /// <summary>
        /// The expression body runs on every access. If resourceCulture changes between two reads
        /// of this property, the second read looks the key up under the new culture and can return
        /// different text.
        /// </summary>
        public static string TendonPolygonPointsDataGrid_Distance => ResourceManager.GetString("TendonPolygonPointsDataGrid_Distance", resourceCulture);
        
        /// <summary>
        /// The key is the base key plus the suffix TT. The two are separate entries and separate
        /// lookups, so editing the text of one leaves the other unchanged.
        /// </summary>
        public static string TendonPolygonPointsDataGrid_DistanceTT => ResourceManager.GetString("TendonPolygonPointsDataGrid_DistanceTT", resourceCulture);
        
        public static string TendonPolygonPointsDataGrid_Insert => ResourceManager.GetString("TendonPolygonPointsDataGrid_Insert", resourceCulture);
        
        public static string TendonPolygonPointsDataGrid_InsertTT => ResourceManager.GetString("TendonPolygonPointsDataGrid_InsertTT", resourceCulture);
        
        /// <summary>
        /// RelatedTo is the one TendonPolygonPointsDataGrid key among these members with no TT
        /// companion. Code that appends TT to build a companion key finds no getter for this one.
        /// </summary>
        public static string TendonPolygonPointsDataGrid_RelatedTo => ResourceManager.GetString("TendonPolygonPointsDataGrid_RelatedTo", resourceCulture);
        
        /// <summary>
        /// The single letters V and X are used exactly as written in the key. The lookup string is
        /// TendonPolygonPointsDataGrid_V, not any longer spelled-out form.
        /// </summary>
        public static string TendonPolygonPointsDataGrid_V => ResourceManager.GetString("TendonPolygonPointsDataGrid_V", resourceCulture);
        
        public static string TendonPolygonPointsDataGrid_VTT => ResourceManager.GetString("TendonPolygonPointsDataGrid_VTT", resourceCulture);
        
        public static string TendonPolygonPointsDataGrid_X => ResourceManager.GetString("TendonPolygonPointsDataGrid_X", resourceCulture);
        
        public static string TendonPolygonPointsDataGrid_XTT => ResourceManager.GetString("TendonPolygonPointsDataGrid_XTT", resourceCulture);
        
        /// <summary>
        /// This key shares the TendonPoints ending with TendonSpansPresenter_TendonPoints. The
        /// prefixes make them two different keys, so each has its own text and changing one leaves
        /// the other as it was.
        /// </summary>
        public static string TendonPolygonPresenter_TendonPoints => ResourceManager.GetString("TendonPolygonPresenter_TendonPoints", resourceCulture);
        
        public static string TendonPolygonPresenter_TendonPointsEditTT => ResourceManager.GetString("TendonPolygonPresenter_TendonPointsEditTT", resourceCulture);
        
        /// <summary>
        /// Despite the Pen in its name, this getter returns only the string stored under the key.
        /// Nothing in this getter turns that string into a drawing object.
        /// </summary>
        public static string TendonPresentationView_selSegmentPen => ResourceManager.GetString("TendonPresentationView_selSegmentPen", resourceCulture);
        
        public static string TendonPresentationView_selTendonPen => ResourceManager.GetString("TendonPresentationView_selTendonPen", resourceCulture);
        
        /// <summary>
        /// The key keeps the whole path TendonPresentationView_thisControl_PresentedObjectTypeName.
        /// Shortening the literal to match a shorter property name would point it at a different
        /// entry.
        /// </summary>
        public static string TendonPresentationView_thisControl_PresentedObjectTypeName => ResourceManager.GetString("TendonPresentationView_thisControl_PresentedObjectTypeName", resourceCulture);
        
        public static string TendonPresentationView_unselTendonPen => ResourceManager.GetString("TendonPresentationView_unselTendonPen", resourceCulture);
        
        /// <summary>
        /// The TendonReportSetupControl keys run from here through StrengthCheckPictTT: twenty-one
        /// getters. Eighteen of them form nine base-and-TT pairs, and three stand alone.
        /// </summary>
        public static string TendonReportSetupControl_BillOfMaterial => ResourceManager.GetString("TendonReportSetupControl_BillOfMaterial", resourceCulture);
        
        public static string TendonReportSetupControl_BillOfMaterialTT => ResourceManager.GetString("TendonReportSetupControl_BillOfMaterialTT", resourceCulture);
        
        public static string TendonReportSetupControl_CSSCheckPict => ResourceManager.GetString("TendonReportSetupControl_CSSCheckPict", resourceCulture);
        
        public static string TendonReportSetupControl_CSSCheckPictTT => ResourceManager.GetString("TendonReportSetupControl_CSSCheckPictTT", resourceCulture);
        
        public static string TendonReportSetupControl_DeflectionCheckPict => ResourceManager.GetString("TendonReportSetupControl_DeflectionCheckPict", resourceCulture);
        
        public static string TendonReportSetupControl_DeflectionCheckPictTT => ResourceManager.GetString("TendonReportSetupControl_DeflectionCheckPictTT", resourceCulture);
        
        public static string TendonReportSetupControl_Extreme => ResourceManager.GetString("TendonReportSetupControl_Extreme", resourceCulture);
        
        public static string TendonReportSetupControl_ExtremeTT => ResourceManager.GetString("TendonReportSetupControl_ExtremeTT", resourceCulture);
        
        /// <summary>
        /// Global, Group and Member are the three TendonReportSetupControl keys with no TT
        /// companion. A caller that appends TT to them finds no matching getter among these
        /// members.
        /// </summary>
        public static string TendonReportSetupControl_Global => ResourceManager.GetString("TendonReportSetupControl_Global", resourceCulture);
        
        public static string TendonReportSetupControl_Group => ResourceManager.GetString("TendonReportSetupControl_Group", resourceCulture);
        
        public static string TendonReportSetupControl_IntForcesPict => ResourceManager.GetString("TendonReportSetupControl_IntForcesPict", resourceCulture);
        
        public static string TendonReportSetupControl_IntForcesPictTT => ResourceManager.GetString("TendonReportSetupControl_IntForcesPictTT", resourceCulture);
        
        public static string TendonReportSetupControl_Member => ResourceManager.GetString("TendonReportSetupControl_Member", resourceCulture);
        
        public static string TendonReportSetupControl_PrintDetailTables => ResourceManager.GetString("TendonReportSetupControl_PrintDetailTables", resourceCulture);
        
        public static string TendonReportSetupControl_PrintDetailTablesTT => ResourceManager.GetString("TendonReportSetupControl_PrintDetailTablesTT", resourceCulture);
        
        public static string TendonReportSetupControl_SLPict => ResourceManager.GetString("TendonReportSetupControl_SLPict", resourceCulture);
        
        public static string TendonReportSetupControl_SLPictTT => ResourceManager.GetString("TendonReportSetupControl_SLPictTT", resourceCulture);
        
        public static string TendonReportSetupControl_StabilityCheckPict => ResourceManager.GetString("TendonReportSetupControl_StabilityCheckPict", resourceCulture);
        
        public static string TendonReportSetupControl_StabilityCheckPictTT => ResourceManager.GetString("TendonReportSetupControl_StabilityCheckPictTT", resourceCulture);
        
        public static string TendonReportSetupControl_StrengthCheckPict => ResourceManager.GetString("TendonReportSetupControl_StrengthCheckPict", resourceCulture);
        
        public static string TendonReportSetupControl_StrengthCheckPictTT => ResourceManager.GetString("TendonReportSetupControl_StrengthCheckPictTT", resourceCulture);
        
        /// <summary>
        /// actual, allTendons and noDetail each pair with a TT key. Every member of a pair is
        /// looked up on its own, so the two texts are not derived from each other.
        /// </summary>
        public static string TendonShapeGroup_actual => ResourceManager.GetString("TendonShapeGroup_actual", resourceCulture);
        
        public static string TendonShapeGroup_actualTT => ResourceManager.GetString("TendonShapeGroup_actualTT", resourceCulture);
        
        public static string TendonShapeGroup_allTendons => ResourceManager.GetString("TendonShapeGroup_allTendons", resourceCulture);
        
        public static string TendonShapeGroup_allTendonsTT => ResourceManager.GetString("TendonShapeGroup_allTendonsTT", resourceCulture);
        
        public static string TendonShapeGroup_noDetail => ResourceManager.GetString("TendonShapeGroup_noDetail", resourceCulture);
        
        public static string TendonShapeGroup_noDetailTT => ResourceManager.GetString("TendonShapeGroup_noDetailTT", resourceCulture);
        
        /// <summary>
        /// The radius entries come in three keys: radius, radiusExpl and radiusTT. The Expl text is
        /// its own entry and is neither built from nor checked against the other two.
        /// </summary>
        public static string TendonShapeGroup_radius => ResourceManager.GetString("TendonShapeGroup_radius", resourceCulture);
        
        public static string TendonShapeGroup_radiusExpl => ResourceManager.GetString("TendonShapeGroup_radiusExpl", resourceCulture);
        
        public static string TendonShapeGroup_radiusTT => ResourceManager.GetString("TendonShapeGroup_radiusTT", resourceCulture);
        
        public static string TendonShapeGroup_ViewUncoiledGroup_Header => ResourceManager.GetString("TendonShapeGroup_ViewUncoiledGroup_Header", resourceCulture);
        
        /// <summary>
        /// horizontalDist and verticalDist start in lowercase, while VerticalDistance starts in
        /// uppercase and is a longer, separate key. Each getter passes its literal exactly as
        /// written, so the two vertical entries are distinct lookups.
        /// </summary>
        public static string TendonSourceGeometrySpanPointDictionary_horizontalDist => ResourceManager.GetString("TendonSourceGeometrySpanPointDictionary_horizontalDist", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointDictionary_verticalDist => ResourceManager.GetString("TendonSourceGeometrySpanPointDictionary_verticalDist", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointDictionary_VerticalDistance => ResourceManager.GetString("TendonSourceGeometrySpanPointDictionary_VerticalDistance", resourceCulture);
        
        /// <summary>
        /// Centre, Left and Right each have their own _Description key. No shared pattern joins
        /// them, so the three texts are fetched and kept independently.
        /// </summary>
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HDFCentre_Description => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HDFCentre_Description", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HDFLeft_Description => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HDFLeft_Description", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HDFRight_Description => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HDFRight_Description", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistance => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistance", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistanceTT => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistanceTT", resourceCulture);
        
        /// <summary>
        /// HorizontalDistanceValue begins with the same text as HorizontalDistance. The lookup
        /// matches the whole key, so neither entry is ever returned for the other.
        /// </summary>
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistanceValue => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistanceValue", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistanceValueTT => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_HorizontalDistanceValueTT", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_Length => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_Length", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_LengthTT => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_LengthTT", resourceCulture);
        
        /// <summary>
        /// TendonSourceGeometrySpanPointRadiusPresenter also has a _point key. Because the prefixes
        /// differ, the two point texts are separate entries and may differ.
        /// </summary>
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_point => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_point", resourceCulture);
        
        /// <summary>
        /// Relative pairs with RelativeToolTip, not with a RelativeTT key. Within this presenter
        /// both suffix styles are in use, so a caller has to use the exact key rather than a
        /// pattern.
        /// </summary>
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_Relative => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_Relative", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointHorizontalLengthPresenter_RelativeToolTip => ResourceManager.GetString("TendonSourceGeometrySpanPointHorizontalLengthPresenter_RelativeToolTip", resourceCulture);
        
        /// <summary>
        /// The two NonePresenter keys are read independently. Neither getter depends on the other
        /// or on any selection state; each returns only the stored text.
        /// </summary>
        public static string TendonSourceGeometrySpanPointNonePresenter_NoSelectedPoint => ResourceManager.GetString("TendonSourceGeometrySpanPointNonePresenter_NoSelectedPoint", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointNonePresenter_SelectPoint => ResourceManager.GetString("TendonSourceGeometrySpanPointNonePresenter_SelectPoint", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointPresenter_CPoint => ResourceManager.GetString("TendonSourceGeometrySpanPointPresenter_CPoint", resourceCulture);
        
        /// <summary>
        /// The digit 2 is part of the key, and the TT companion carries it too:
        /// TendonSourceGeometrySpanPointPresenter_StraightLength2TT.
        /// </summary>
        public static string TendonSourceGeometrySpanPointPresenter_StraightLength2 => ResourceManager.GetString("TendonSourceGeometrySpanPointPresenter_StraightLength2", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointPresenter_StraightLength2TT => ResourceManager.GetString("TendonSourceGeometrySpanPointPresenter_StraightLength2TT", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointRadiusPresenter_MinRadius => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_MinRadius", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointRadiusPresenter_MinRadiusTT => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_MinRadiusTT", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointRadiusPresenter_point => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_point", resourceCulture);
        
        /// <summary>
        /// The L and R variants are two keys, and each has its own TT entry. That gives four
        /// separate lookups for the left and right straight lengths.
        /// </summary>
        public static string TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthL => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthL", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthLTT => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthLTT", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthR => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthR", resourceCulture);
        
        public static string TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthRTT => ResourceManager.GetString("TendonSourceGeometrySpanPointRadiusPresenter_StraightLengthRTT", resourceCulture);
        
        /// <summary>
        /// centreBar and centreTendon share the prefix TendonSpacerPropertyDlg_centre but are
        /// separate whole keys. Editing the text of one does not affect the other.
        /// </summary>
        public static string TendonSpacerPropertyDlg_centreBar => ResourceManager.GetString("TendonSpacerPropertyDlg_centreBar", resourceCulture);
        
        public static string TendonSpacerPropertyDlg_centreTendon => ResourceManager.GetString("TendonSpacerPropertyDlg_centreTendon", resourceCulture);
        
        public static string TendonSpacerPropertyDlg_diameter => ResourceManager.GetString("TendonSpacerPropertyDlg_diameter", resourceCulture);
        
        public static string TendonSpacerPropertyDlg_diameterTT => ResourceManager.GetString("TendonSpacerPropertyDlg_diameterTT", resourceCulture);
        
        /// <summary>
        /// This is one of three PresentedObjectTypeName keys among these members, next to the
        /// TendonPresentationView and TimeAxisControl ones. Each has its own full prefix path and
        /// its own entry.
        /// </summary>
        public static string TendonSpacerPropertyDlg_grid_PresentedObjectTypeName => ResourceManager.GetString("TendonSpacerPropertyDlg_grid_PresentedObjectTypeName", resourceCulture);
        
        public static string TendonSpacerPropertyDlg_tendonPos => ResourceManager.GetString("TendonSpacerPropertyDlg_tendonPos", resourceCulture);
        
        public static string TendonSpacerPropertyDlg_tendonPosTT => ResourceManager.GetString("TendonSpacerPropertyDlg_tendonPosTT", resourceCulture);
        
        /// <summary>
        /// BeginX and EndX each pair with a TT key. Together with MergeNext and Split they make
        /// four pairs in the TendonSpanDataGrid group.
        /// </summary>
        public static string TendonSpanDataGrid_BeginX => ResourceManager.GetString("TendonSpanDataGrid_BeginX", resourceCulture);
        
        public static string TendonSpanDataGrid_BeginXTT => ResourceManager.GetString("TendonSpanDataGrid_BeginXTT", resourceCulture);
        
        public static string TendonSpanDataGrid_EndX => ResourceManager.GetString("TendonSpanDataGrid_EndX", resourceCulture);
        
        public static string TendonSpanDataGrid_EndXTT => ResourceManager.GetString("TendonSpanDataGrid_EndXTT", resourceCulture);
        
        public static string TendonSpanDataGrid_MergeNext => ResourceManager.GetString("TendonSpanDataGrid_MergeNext", resourceCulture);
        
        public static string TendonSpanDataGrid_MergeNextTT => ResourceManager.GetString("TendonSpanDataGrid_MergeNextTT", resourceCulture);
        
        public static string TendonSpanDataGrid_Split => ResourceManager.GetString("TendonSpanDataGrid_Split", resourceCulture);
        
        public static string TendonSpanDataGrid_SplitTT => ResourceManager.GetString("TendonSpanDataGrid_SplitTT", resourceCulture);
        
        /// <summary>
        /// Type and Valid are the TendonSpanDataGrid keys here with no TT companion.
        /// </summary>
        public static string TendonSpanDataGrid_Type => ResourceManager.GetString("TendonSpanDataGrid_Type", resourceCulture);
        
        public static string TendonSpanDataGrid_Valid => ResourceManager.GetString("TendonSpanDataGrid_Valid", resourceCulture);
        
        public static string TendonSpansPresenter_TendonPoints => ResourceManager.GetString("TendonSpansPresenter_TendonPoints", resourceCulture);
        
        public static string TendonSpansPresenter_TendonSpans => ResourceManager.GetString("TendonSpansPresenter_TendonSpans", resourceCulture);
        
        /// <summary>
        /// The TendonsView keys, with an s, come before the TendonView keys. The order ignores
        /// case, and s sorts before V, but the order has no effect on which entry a getter reads.
        /// </summary>
        public static string TendonsView_addMat => ResourceManager.GetString("TendonsView_addMat", resourceCulture);
        
        /// <summary>
        /// areaTT and orderTT are TT keys that have no base-named getter among these members. Each
        /// is looked up only under its full key.
        /// </summary>
        public static string TendonsView_areaTT => ResourceManager.GetString("TendonsView_areaTT", resourceCulture);
        
        public static string TendonsView_editMat => ResourceManager.GetString("TendonsView_editMat", resourceCulture);
        
        public static string TendonsView_header => ResourceManager.GetString("TendonsView_header", resourceCulture);
        
        /// <summary>
        /// inclinationXY and inclinationXZ differ only in their last letter. A wrong letter in the
        /// literal would quietly read the other plane's entry instead of failing.
        /// </summary>
        public static string TendonsView_inclinationXY => ResourceManager.GetString("TendonsView_inclinationXY", resourceCulture);
        
        public static string TendonsView_inclinationXZ => ResourceManager.GetString("TendonsView_inclinationXZ", resourceCulture);
        
        public static string TendonsView_layer => ResourceManager.GetString("TendonsView_layer", resourceCulture);
        
        public static string TendonsView_material => ResourceManager.GetString("TendonsView_material", resourceCulture);
        
        public static string TendonsView_materialTT => ResourceManager.GetString("TendonsView_materialTT", resourceCulture);
        
        /// <summary>
        /// newInLine and newOnEdge each pair with a TT key. That makes four separate entries, each
        /// read on its own.
        /// </summary>
        public static string TendonsView_newInLine => ResourceManager.GetString("TendonsView_newInLine", resourceCulture);
        
        public static string TendonsView_newInLineTT => ResourceManager.GetString("TendonsView_newInLineTT", resourceCulture);
        
        public static string TendonsView_newOnEdge => ResourceManager.GetString("TendonsView_newOnEdge", resourceCulture);
        
        public static string TendonsView_newOnEdgeTT => ResourceManager.GetString("TendonsView_newOnEdgeTT", resourceCulture);
        
        public static string TendonsView_orderTT => ResourceManager.GetString("TendonsView_orderTT", resourceCulture);
        
        public static string TendonsView_type => ResourceManager.GetString("TendonsView_type", resourceCulture);
        
        public static string TendonsView_typeTT => ResourceManager.GetString("TendonsView_typeTT", resourceCulture);
        
        public static string TendonView_angle => ResourceManager.GetString("TendonView_angle", resourceCulture);
        
        /// <summary>
        /// This key uses the ToolTip suffix, while TendonsView keys use TT. The suffix is part of
        /// the key literal, so callers must use the exact spelling.
        /// </summary>
        public static string TendonView_deleteTendonToolTip => ResourceManager.GetString("TendonView_deleteTendonToolTip", resourceCulture);
        
        public static string TendonView_lhead => ResourceManager.GetString("TendonView_lhead", resourceCulture);
        
        public static string TendonView_name => ResourceManager.GetString("TendonView_name", resourceCulture);
        
        /// <summary>
        /// nameT ends in a single T and is its own key. It is distinct from TendonView_name, and
        /// its text is not built from that entry.
        /// </summary>
        public static string TendonView_nameT => ResourceManager.GetString("TendonView_nameT", resourceCulture);
        
        /// <summary>
        /// The _string ending is part of the key text. The three node keys differ only in the axis
        /// letter, so a mistyped letter would return another axis's entry.
        /// </summary>
        public static string TendonView_nodeX_string => ResourceManager.GetString("TendonView_nodeX_string", resourceCulture);
        
        public static string TendonView_nodeY_string => ResourceManager.GetString("TendonView_nodeY_string", resourceCulture);
        
        public static string TendonView_nodeZ_string => ResourceManager.GetString("TendonView_nodeZ_string", resourceCulture);
        
        public static string TendonView_reverse => ResourceManager.GetString("TendonView_reverse", resourceCulture);
        
        public static string TendonView_tendon => ResourceManager.GetString("TendonView_tendon", resourceCulture);
        
        /// <summary>
        /// There are eight cell keys, cell0 through cell7, and no indexed accessor over them. To
        /// get cell 3, a caller reads TensionCheckResultBlock_cell3_Text by name, because the index
        /// exists only inside the key string.
        /// </summary>
        public static string TensionCheckResultBlock_cell0_Text => ResourceManager.GetString("TensionCheckResultBlock_cell0_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell1_Text => ResourceManager.GetString("TensionCheckResultBlock_cell1_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell2_Text => ResourceManager.GetString("TensionCheckResultBlock_cell2_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell3_Text => ResourceManager.GetString("TensionCheckResultBlock_cell3_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell4_Text => ResourceManager.GetString("TensionCheckResultBlock_cell4_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell5_Text => ResourceManager.GetString("TensionCheckResultBlock_cell5_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell6_Text => ResourceManager.GetString("TensionCheckResultBlock_cell6_Text", resourceCulture);
        
        public static string TensionCheckResultBlock_cell7_Text => ResourceManager.GetString("TensionCheckResultBlock_cell7_Text", resourceCulture);
        
        /// <summary>
        /// Like every getter here, this one only returns text. It does not end the process and does
        /// not handle any exception itself.
        /// </summary>
        public static string TerminatingDueToUnhandledException => ResourceManager.GetString("TerminatingDueToUnhandledException", resourceCulture);
        
        /// <summary>
        /// undo and redo each pair with a TT key. The four getters are separate lookups and share
        /// no state.
        /// </summary>
        public static string TestGroupBox_redo => ResourceManager.GetString("TestGroupBox_redo", resourceCulture);
        
        public static string TestGroupBox_redoTT => ResourceManager.GetString("TestGroupBox_redoTT", resourceCulture);
        
        public static string TestGroupBox_undo => ResourceManager.GetString("TestGroupBox_undo", resourceCulture);
        
        public static string TestGroupBox_undoTT => ResourceManager.GetString("TestGroupBox_undoTT", resourceCulture);
        
        /// <summary>
        /// The key ends in sw, and its companion ends in swTT. Both literals are passed exactly as
        /// written.
        /// </summary>
        public static string TestSwitch2D3DGroupBox_sw => ResourceManager.GetString("TestSwitch2D3DGroupBox_sw", resourceCulture);
        
        public static string TestSwitch2D3DGroupBox_swTT => ResourceManager.GetString("TestSwitch2D3DGroupBox_swTT", resourceCulture);
        
        /// <summary>
        /// These few keys carry no control-name prefix, such as TheConcreteStrutAngle and Timber.
        /// They are still fetched the same way, by the whole literal and resourceCulture.
        /// </summary>
        public static string TheConcreteStrutAngle => ResourceManager.GetString("TheConcreteStrutAngle", resourceCulture);
        
        /// <summary>
        /// This getter returns only stored text. It does not check whether any data was saved.
        /// </summary>
        public static string TheDataHasNotBeenSaved => ResourceManager.GetString("TheDataHasNotBeenSaved", resourceCulture);
        
        /// <summary>
        /// The key separates words with underscores rather than camel case. The literal must keep
        /// those underscores to match its entry.
        /// </summary>
        public static string Thermal_conductivity_concrete => ResourceManager.GetString("Thermal_conductivity_concrete", resourceCulture);
        
        /// <summary>
        /// The _Content ending is part of the key. Dropping it would make the literal name a
        /// different entry.
        /// </summary>
        public static string ThinWalledSectionControl_myDXFButton_Content => ResourceManager.GetString("ThinWalledSectionControl_myDXFButton_Content", resourceCulture);
        
        /// <summary>
        /// td, tdxf and tt are taken exactly as written in the key. tdxf starts with td, but
        /// whole-key matching keeps the two entries apart.
        /// </summary>
        public static string ThinWalledSectionControl_td => ResourceManager.GetString("ThinWalledSectionControl_td", resourceCulture);
        
        public static string ThinWalledSectionControl_tdxf => ResourceManager.GetString("ThinWalledSectionControl_tdxf", resourceCulture);
        
        public static string ThinWalledSectionControl_tt => ResourceManager.GetString("ThinWalledSectionControl_tt", resourceCulture);
        
        public static string ThinWalledSectionWindow_GeneralShape_Header => ResourceManager.GetString("ThinWalledSectionWindow_GeneralShape_Header", resourceCulture);
        
        public static string Timber => ResourceManager.GetString("Timber", resourceCulture);
        
        /// <summary>
        /// AddTime_Content and DeleteTime_Content follow the _Content key pattern, while most other
        /// TimeAxisControl keys end in a plain word. Each is matched as its full string.
        /// </summary>
        public static string TimeAxisControl_AddTime_Content => ResourceManager.GetString("TimeAxisControl_AddTime_Content", resourceCulture);
        
        public static string TimeAxisControl_age => ResourceManager.GetString("TimeAxisControl_age", resourceCulture);
        
        /// <summary>
        /// In the TimeAxisControl group, companion keys end in ToolTip, as in ageToolTip, except
        /// fix2DTT, which ends in TT. So no single suffix rule covers the group.
        /// </summary>
        public static string TimeAxisControl_ageToolTip => ResourceManager.GetString("TimeAxisControl_ageToolTip", resourceCulture);
        
        /// <summary>
        /// ConcreteLessThreeDays and its Descr entry are separate keys. The description text is
        /// read on its own and is not composed from the first.
        /// </summary>
        public static string TimeAxisControl_ConcreteLessThreeDays => ResourceManager.GetString("TimeAxisControl_ConcreteLessThreeDays", resourceCulture);
        
        public static string TimeAxisControl_ConcreteLessThreeDaysDescr => ResourceManager.GetString("TimeAxisControl_ConcreteLessThreeDaysDescr", resourceCulture);
        
        public static string TimeAxisControl_cssPhase => ResourceManager.GetString("TimeAxisControl_cssPhase", resourceCulture);
        
        public static string TimeAxisControl_cssPhaseToolTip => ResourceManager.GetString("TimeAxisControl_cssPhaseToolTip", resourceCulture);
        
        public static string TimeAxisControl_DeleteTime_Content => ResourceManager.GetString("TimeAxisControl_DeleteTime_Content", resourceCulture);
        
        public static string TimeAxisControl_fix2D => ResourceManager.GetString("TimeAxisControl_fix2D", resourceCulture);
        
        public static string TimeAxisControl_fix2DTT => ResourceManager.GetString("TimeAxisControl_fix2DTT", resourceCulture);
        
        public static string TimeAxisControl_lastConstructionStage => ResourceManager.GetString("TimeAxisControl_lastConstructionStage", resourceCulture);
        
        public static string TimeAxisControl_lastConstructionStageToolTip => ResourceManager.GetString("TimeAxisControl_lastConstructionStageToolTip", resourceCulture);
        
        public static string TimeAxisControl_prestressing => ResourceManager.GetString("TimeAxisControl_prestressing", resourceCulture);
        
        public static string TimeAxisControl_prestressingToolTip => ResourceManager.GetString("TimeAxisControl_prestressingToolTip", resourceCulture);
        
        /// <summary>
        /// time and timeToolTip sit far apart because of the case-insensitive alphabetical order.
        /// timeDescription and timeName sort between them, since D and N come before T, yet each
        /// getter still reads only its own key.
        /// </summary>
        public static string TimeAxisControl_time => ResourceManager.GetString("TimeAxisControl_time", resourceCulture);
        
        public static string TimeAxisControl_TimeAxis_PresentedObjectTypeName => ResourceManager.GetString("TimeAxisControl_TimeAxis_PresentedObjectTypeName", resourceCulture);
        
        public static string TimeAxisControl_timeDescription => ResourceManager.GetString("TimeAxisControl_timeDescription", resourceCulture);
        
        public static string TimeAxisControl_timeDescriptionToolTip => ResourceManager.GetString("TimeAxisControl_timeDescriptionToolTip", resourceCulture);
        
        public static string TimeAxisControl_timeName => ResourceManager.GetString("TimeAxisControl_timeName", resourceCulture);
        
        public static string TimeAxisControl_timeNameToolTip => ResourceManager.GetString("TimeAxisControl_timeNameToolTip", resourceCulture);
        
        public static string TimeAxisControl_timeToolTip => ResourceManager.GetString("TimeAxisControl_timeToolTip", resourceCulture);
        
        /// <summary>
        /// The Toolbar__ keys contain a double underscore. Both underscores are part of the
        /// literal, so a single underscore would name a different entry.
        /// </summary>
        public static string Toolbar__ActionGroupBox_actionGroup_Header => ResourceManager.GetString("Toolbar__ActionGroupBox_actionGroup_Header", resourceCulture);
        
        public static string Toolbar__BLRCalcSettingsGroup_settingGroup_Header => ResourceManager.GetString("Toolbar__BLRCalcSettingsGroup_settingGroup_Header", resourceCulture);
        
        public static string Toolbar__BLRCalculationGroup_recalGroup_Header => ResourceManager.GetString("Toolbar__BLRCalculationGroup_recalGroup_Header", resourceCulture);
        
        public static string Toolbar__BLRViewSettingsGroup_viewSettingsGroup_Header => ResourceManager.GetString("Toolbar__BLRViewSettingsGroup_viewSettingsGroup_Header", resourceCulture);
        
        /// <summary>
        /// This key spells ToolBar with a capital B, unlike its neighbours. It is ordered among
        /// them because the order ignores case, but the lookup receives the literal exactly as
        /// written.
        /// </summary>
        public static string ToolBar__BucklingGroupBoxTypeDrawing_resultsGroup_Header => ResourceManager.GetString("ToolBar__BucklingGroupBoxTypeDrawing_resultsGroup_Header", resourceCulture);
        
        public static string Toolbar__CrossSectionDrawingGroup_resultsGroup_Header => ResourceManager.GetString("Toolbar__CrossSectionDrawingGroup_resultsGroup_Header", resourceCulture);
        
        public static string Toolbar__DetailingExtremeGroup_detailingExtremeGroup_Header => ResourceManager.GetString("Toolbar__DetailingExtremeGroup_detailingExtremeGroup_Header", resourceCulture);
        
        public static string Toolbar__ExtremeGroupBoxCC_title_Header => ResourceManager.GetString("Toolbar__ExtremeGroupBoxCC_title_Header", resourceCulture);
        
        /// <summary>
        /// RecalGroupBox, RecalReductionGroupBox and BLRCalculationGroup all end in
        /// recalGroup_Header. Their prefixes make them three distinct keys with independent texts.
        /// </summary>
        public static string Toolbar__RecalGroupBox_recalGroup_Header => ResourceManager.GetString("Toolbar__RecalGroupBox_recalGroup_Header", resourceCulture);
        
        public static string Toolbar__RecalReductionGroupBox_recalGroup_Header => ResourceManager.GetString("Toolbar__RecalReductionGroupBox_recalGroup_Header", resourceCulture);
    }
}
