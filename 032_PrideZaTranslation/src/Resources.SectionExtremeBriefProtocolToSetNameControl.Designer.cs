namespace PrideZa.Translation {
    using System;
    
    
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Ez az osztály automatikusan lett létrehozva a StronlyTypedResourceBuilder
    /// osztálytól a ResGen által, vagy a Visual Studio által.
    /// Hogy módosítsa az elemet, szerkessze a .ResX fájlt és futtassa le újból az
    /// ResGent (-str paraméterrel) vagy hozza létre újból a VS projektet.
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Chapter description.
        /// </summary>
        public static string SectionExtremeBriefProtocol_Header_ChapterDescription {
            get {
                return ResourceManager.GetString("SectionExtremeBriefProtocol_Header_ChapterDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string SectionExtremeBriefProtocol_Result_Status {
            get {
                return ResourceManager.GetString("SectionExtremeBriefProtocol_Result_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string SectionExtremeBriefProtocol_Time {
            get {
                return ResourceManager.GetString("SectionExtremeBriefProtocol_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extreme.
        /// </summary>
        public static string SectionExtremeListView_ExtremeName {
            get {
                return ResourceManager.GetString("SectionExtremeListView_ExtremeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extreme name.
        /// </summary>
        public static string SectionExtremeListView_ExtremeNameToolTip {
            get {
                return ResourceManager.GetString("SectionExtremeListView_ExtremeNameToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to State.
        /// </summary>
        public static string SectionExtremeListView_ResultStatus {
            get {
                return ResourceManager.GetString("SectionExtremeListView_ResultStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        public static string SectionExtremeListView_Time {
            get {
                return ResourceManager.GetString("SectionExtremeListView_Time", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time of extreme occurrence.
        /// </summary>
        public static string SectionExtremeListView_TimeToolTip {
            get {
                return ResourceManager.GetString("SectionExtremeListView_TimeToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string SectionExtremeListView_Value {
            get {
                return ResourceManager.GetString("SectionExtremeListView_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string SectionGroupBox_add {
            get {
                return ResourceManager.GetString("SectionGroupBox_add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add new section.
        /// </summary>
        public static string SectionGroupBox_addTT {
            get {
                return ResourceManager.GetString("SectionGroupBox_addTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string SectionGroupBox_copy {
            get {
                return ResourceManager.GetString("SectionGroupBox_copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy the section.
        /// </summary>
        public static string SectionGroupBox_copyTT {
            get {
                return ResourceManager.GetString("SectionGroupBox_copyTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string SectionGroupBox_edit {
            get {
                return ResourceManager.GetString("SectionGroupBox_edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit section.
        /// </summary>
        public static string SectionGroupBox_editTT {
            get {
                return ResourceManager.GetString("SectionGroupBox_editTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hot Member check.
        /// </summary>
        public static string SectionGroupBox_title_Header {
            get {
                return ResourceManager.GetString("SectionGroupBox_title_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design Member.
        /// </summary>
        public static string SectionListView_DesignMember {
            get {
                return ResourceManager.GetString("SectionListView_DesignMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section position.
        /// </summary>
        public static string SectionListView_FirePositionSection {
            get {
                return ResourceManager.GetString("SectionListView_FirePositionSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire resistance position diagram.
        /// </summary>
        public static string SectionListView_FireResistancePositionDiagram {
            get {
                return ResourceManager.GetString("SectionListView_FireResistancePositionDiagram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire resistance position:.
        /// </summary>
        public static string SectionListView_FireResistancePositionToolTip_Title {
            get {
                return ResourceManager.GetString("SectionListView_FireResistancePositionToolTip_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire Section Position.
        /// </summary>
        public static string SectionListView_FireSectionPositioneSimpleSpan {
            get {
                return ResourceManager.GetString("SectionListView_FireSectionPositioneSimpleSpan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire Section Position span.
        /// </summary>
        public static string SectionListView_FireSectionPositionSpan {
            get {
                return ResourceManager.GetString("SectionListView_FireSectionPositionSpan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire section position:.
        /// </summary>
        public static string SectionListView_FireSectionPositionSupportA {
            get {
                return ResourceManager.GetString("SectionListView_FireSectionPositionSupportA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fire Section Position support.
        /// </summary>
        public static string SectionListView_FireSectionPositionSupportB {
            get {
                return ResourceManager.GetString("SectionListView_FireSectionPositionSupportB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member type.
        /// </summary>
        public static string SectionListView_MemberType {
            get {
                return ResourceManager.GetString("SectionListView_MemberType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reinforced cross-section.
        /// </summary>
        public static string SectionListView_ReinforcedCrossSection {
            get {
                return ResourceManager.GetString("SectionListView_ReinforcedCrossSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Result status.
        /// </summary>
        public static string SectionListView_ResultStatus {
            get {
                return ResourceManager.GetString("SectionListView_ResultStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section name.
        /// </summary>
        public static string SectionListView_SectionName {
            get {
                return ResourceManager.GetString("SectionListView_SectionName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section type.
        /// </summary>
        public static string SectionListView_SectionType {
            get {
                return ResourceManager.GetString("SectionListView_SectionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of thhe section (built-in or reinforced).
        /// </summary>
        public static string SectionListView_SectionTypeSpan {
            get {
                return ResourceManager.GetString("SectionListView_SectionTypeSpan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Built-in or reinforced.
        /// </summary>
        public static string SectionListView_SectionTypeSpanToolTip {
            get {
                return ResourceManager.GetString("SectionListView_SectionTypeSpanToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section type.
        /// </summary>
        public static string SectionListView_SectionTypeSupport {
            get {
                return ResourceManager.GetString("SectionListView_SectionTypeSupport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Built-in or reinforced.
        /// </summary>
        public static string SectionListView_SectionTypeSupportTooltip {
            get {
                return ResourceManager.GetString("SectionListView_SectionTypeSupportTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value.
        /// </summary>
        public static string SectionListView_Value {
            get {
                return ResourceManager.GetString("SectionListView_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string SectionMemberDataView_Member_Content {
            get {
                return ResourceManager.GetString("SectionMemberDataView_Member_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NEW.
        /// </summary>
        public static string SectionMemberDataView_New_Content {
            get {
                return ResourceManager.GetString("SectionMemberDataView_New_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New.
        /// </summary>
        public static string SectionMemberDataView_New1_Content {
            get {
                return ResourceManager.GetString("SectionMemberDataView_New1_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data for Check.
        /// </summary>
        public static string SectionMemberDataView_Reinforced_Section_Content {
            get {
                return ResourceManager.GetString("SectionMemberDataView_Reinforced_Section_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section.
        /// </summary>
        public static string SectionMemberDataView_Section_description_Content {
            get {
                return ResourceManager.GetString("SectionMemberDataView_Section_description_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data for check.
        /// </summary>
        public static string SectionMemberDataView_Section_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("SectionMemberDataView_Section_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chapter
        ///.
        /// </summary>
        public static string SectionNewLineUnit {
            get {
                return ResourceManager.GetString("SectionNewLineUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Properties.
        /// </summary>
        public static string SectionProperties {
            get {
                return ResourceManager.GetString("SectionProperties", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results.
        /// </summary>
        public static string SectionResultGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("SectionResultGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add section.
        /// </summary>
        public static string SectionResultWindow_addTT {
            get {
                return ResourceManager.GetString("SectionResultWindow_addTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove selected section.
        /// </summary>
        public static string SectionResultWindow_delTT {
            get {
                return ResourceManager.GetString("SectionResultWindow_delTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DESIGN MEMBER DEFINITION.
        /// </summary>
        public static string SectionResultWindow_GeneralShape_Header {
            get {
                return ResourceManager.GetString("SectionResultWindow_GeneralShape_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design member.
        /// </summary>
        public static string SectionResultWindow_sections {
            get {
                return ResourceManager.GetString("SectionResultWindow_sections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extremes.
        /// </summary>
        public static string SectionsCaptionFAT {
            get {
                return ResourceManager.GetString("SectionsCaptionFAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Accidental design situation.
        /// </summary>
        public static string SectionsDictionary_accidentalCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_accidentalCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of the load combination.
        /// </summary>
        public static string SectionsDictionary_combiType {
            get {
                return ResourceManager.GetString("SectionsDictionary_combiType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the fatigue combination.
        /// </summary>
        public static string SectionsDictionary_fatigueCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_fatigueCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of the fatigue cyclic combination.
        /// </summary>
        public static string SectionsDictionary_fatigueCyclicCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_fatigueCyclicCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chapter.
        /// </summary>
        public static string SectionsDictionary_name {
            get {
                return ResourceManager.GetString("SectionsDictionary_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All extremes.
        /// </summary>
        public static string SectionsDictionary_sectionExtremes {
            get {
                return ResourceManager.GetString("SectionsDictionary_sectionExtremes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Characteristic combination of actions for SLS.
        /// </summary>
        public static string SectionsDictionary_slsCharCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_slsCharCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequent combination of actions for SLS.
        /// </summary>
        public static string SectionsDictionary_slsFreqCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_slsFreqCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quasi-permanent combination of actions for SLS.
        /// </summary>
        public static string SectionsDictionary_slsQPCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_slsQPCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combination of actions for ULS.
        /// </summary>
        public static string SectionsDictionary_ulsCombi {
            get {
                return ResourceManager.GetString("SectionsDictionary_ulsCombi", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string SectionView_copy {
            get {
                return ResourceManager.GetString("SectionView_copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy section.
        /// </summary>
        public static string SectionView_copyTT {
            get {
                return ResourceManager.GetString("SectionView_copyTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string SectionView_delete_string {
            get {
                return ResourceManager.GetString("SectionView_delete_string", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        public static string SectionView_edit_string {
            get {
                return ResourceManager.GetString("SectionView_edit_string", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section.
        /// </summary>
        public static string SectionView_name {
            get {
                return ResourceManager.GetString("SectionView_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tcss.
        /// </summary>
        public static string SectionView_tcss {
            get {
                return ResourceManager.GetString("SectionView_tcss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begin node.
        /// </summary>
        public static string SegmentDataControl_BeginNode {
            get {
                return ResourceManager.GetString("SegmentDataControl_BeginNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Combination.
        /// </summary>
        public static string SegmentDataControl_Combination {
            get {
                return ResourceManager.GetString("SegmentDataControl_Combination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        public static string SegmentDataControl_Line {
            get {
                return ResourceManager.GetString("SegmentDataControl_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position.
        /// </summary>
        public static string SegmentDataControl_Position {
            get {
                return ResourceManager.GetString("SegmentDataControl_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support in node.
        /// </summary>
        public static string SegmentDataControl_SupportInNode {
            get {
                return ResourceManager.GetString("SegmentDataControl_SupportInNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support on line.
        /// </summary>
        public static string SegmentDataControl_SupportOnLine {
            get {
                return ResourceManager.GetString("SegmentDataControl_SupportOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Begin node.
        /// </summary>
        public static string SegmentDataLineControl_BeginNode {
            get {
                return ResourceManager.GetString("SegmentDataLineControl_BeginNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End node.
        /// </summary>
        public static string SegmentDataLineControl_EndNode {
            get {
                return ResourceManager.GetString("SegmentDataLineControl_EndNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Line.
        /// </summary>
        public static string SegmentDataLineControl_Line {
            get {
                return ResourceManager.GetString("SegmentDataLineControl_Line", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support on line.
        /// </summary>
        public static string SegmentDataLineControl_SupportOnLine {
            get {
                return ResourceManager.GetString("SegmentDataLineControl_SupportOnLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to X position.
        /// </summary>
        public static string SegmentDataNodeControl_NodeX {
            get {
                return ResourceManager.GetString("SegmentDataNodeControl_NodeX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Y position.
        /// </summary>
        public static string SegmentDataNodeControl_NodeY {
            get {
                return ResourceManager.GetString("SegmentDataNodeControl_NodeY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Shape.
        /// </summary>
        public static string SegmentDataNodeControl_Outlines_Text {
            get {
                return ResourceManager.GetString("SegmentDataNodeControl_Outlines_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Support.
        /// </summary>
        public static string SegmentDataNodeControl_Support {
            get {
                return ResourceManager.GetString("SegmentDataNodeControl_Support", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conntinuous.
        /// </summary>
        public static string SelctedMembersForConnectionControl_isContinuous_Header {
            get {
                return ResourceManager.GetString("SelctedMembersForConnectionControl_isContinuous_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string SelctedMembersForConnectionControl_name_Header {
            get {
                return ResourceManager.GetString("SelctedMembersForConnectionControl_name_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select.
        /// </summary>
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select beams.
        /// </summary>
        public static string SelectBeams {
            get {
                return ResourceManager.GetString("SelectBeams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the objects.
        /// </summary>
        public static string SelectBulk {
            get {
                return ResourceManager.GetString("SelectBulk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectCheckPositionDlg_Cancel {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Slice Positions.
        /// </summary>
        public static string SelectCheckPositionDlg_check {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string SelectCheckPositionDlg_description {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design Member.
        /// </summary>
        public static string SelectCheckPositionDlg_designMember {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_designMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design member position.
        /// </summary>
        public static string SelectCheckPositionDlg_designMemberPosition {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_designMemberPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string SelectCheckPositionDlg_member {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member position.
        /// </summary>
        public static string SelectCheckPositionDlg_memberPosition {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_memberPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string SelectCheckPositionDlg_OK {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string SelectCheckPositionDlg_SelectAll {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect all.
        /// </summary>
        public static string SelectCheckPositionDlg_UnSelectAll {
            get {
                return ResourceManager.GetString("SelectCheckPositionDlg_UnSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string SelectCombinationControl_Add_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_Add_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add all.
        /// </summary>
        public static string SelectCombinationControl_AddAll_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_AddAll_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add all SLS.
        /// </summary>
        public static string SelectCombinationControl_AddSLS_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_AddSLS_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add all ULS.
        /// </summary>
        public static string SelectCombinationControl_AddULS_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_AddULS_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectCombinationControl_Cancel_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_Cancel_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items.
        /// </summary>
        public static string SelectCombinationControl_Description {
            get {
                return ResourceManager.GetString("SelectCombinationControl_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to item(s).
        /// </summary>
        public static string SelectCombinationControl_item {
            get {
                return ResourceManager.GetString("SelectCombinationControl_item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available items.
        /// </summary>
        public static string SelectCombinationControl_label1_Text {
            get {
                return ResourceManager.GetString("SelectCombinationControl_label1_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load type.
        /// </summary>
        public static string SelectCombinationControl_LoadType {
            get {
                return ResourceManager.GetString("SelectCombinationControl_LoadType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected items.
        /// </summary>
        public static string SelectCombinationControl_nameLab_Text {
            get {
                return ResourceManager.GetString("SelectCombinationControl_nameLab_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string SelectCombinationControl_Remove_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_Remove_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove all.
        /// </summary>
        public static string SelectCombinationControl_RemoveAll_Content {
            get {
                return ResourceManager.GetString("SelectCombinationControl_RemoveAll_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS: Results were created for load combinations with load categories.
        /// </summary>
        public static string SelectCombinationControl_slsResultsClass {
            get {
                return ResourceManager.GetString("SelectCombinationControl_slsResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS: Results were created for characteristic load combinations.
        /// </summary>
        public static string SelectCombinationControl_slsResultsClassCH {
            get {
                return ResourceManager.GetString("SelectCombinationControl_slsResultsClassCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS: Results were created for frequent load combinations.
        /// </summary>
        public static string SelectCombinationControl_slsResultsClassFreq {
            get {
                return ResourceManager.GetString("SelectCombinationControl_slsResultsClassFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLS: Results were created for quasi-permanent load combinations.
        /// </summary>
        public static string SelectCombinationControl_slsResultsClassQP {
            get {
                return ResourceManager.GetString("SelectCombinationControl_slsResultsClassQP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ULS Accidental: Results were created for load combinations with load categories.
        /// </summary>
        public static string SelectCombinationControl_ulsAccResultsClass {
            get {
                return ResourceManager.GetString("SelectCombinationControl_ulsAccResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ULS Fatigue: Results were created for load combinations with load categories.
        /// </summary>
        public static string SelectCombinationControl_ulsFatResultsClass {
            get {
                return ResourceManager.GetString("SelectCombinationControl_ulsFatResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ULS Fundamental: Results were created for load combinations with load categories.
        /// </summary>
        public static string SelectCombinationControl_ulsFunResultsClass {
            get {
                return ResourceManager.GetString("SelectCombinationControl_ulsFunResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ULS: Results were created for a mix of load combinations including load categories.
        /// </summary>
        public static string SelectCombinationControl_ulsResultsClass {
            get {
                return ResourceManager.GetString("SelectCombinationControl_ulsResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected value.
        /// </summary>
        public static string SelectedValue {
            get {
                return ResourceManager.GetString("SelectedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectionConnectionWindow_Cancel_Content {
            get {
                return ResourceManager.GetString("SelectionConnectionWindow_Cancel_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available items.
        /// </summary>
        public static string SelectionControl_avItemLbl_Content {
            get {
                return ResourceManager.GetString("SelectionControl_avItemLbl_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string SelectionControl_SelectButton_Content {
            get {
                return ResourceManager.GetString("SelectionControl_SelectButton_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected items.
        /// </summary>
        public static string SelectionControl_selItemLbl_Content {
            get {
                return ResourceManager.GetString("SelectionControl_selItemLbl_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected Member.
        /// </summary>
        public static string SelectionGroupBox_SingleSelectedListToolTip {
            get {
                return ResourceManager.GetString("SelectionGroupBox_SingleSelectedListToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selecting a Member.
        /// </summary>
        public static string SelectionGroupBox_SingleSelToolTip {
            get {
                return ResourceManager.GetString("SelectionGroupBox_SingleSelToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design member.
        /// </summary>
        public static string SelectionGroupBox_SinglSel {
            get {
                return ResourceManager.GetString("SelectionGroupBox_SinglSel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hot Member check.
        /// </summary>
        public static string SelectionGroupBox_title_Header {
            get {
                return ResourceManager.GetString("SelectionGroupBox_title_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        public static string SelectionItemsControl_All {
            get {
                return ResourceManager.GetString("SelectionItemsControl_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectionItemsControl_Cancel {
            get {
                return ResourceManager.GetString("SelectionItemsControl_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string SelectionItemsControl_OK {
            get {
                return ResourceManager.GetString("SelectionItemsControl_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string SelectionItemsControl_SelectAll {
            get {
                return ResourceManager.GetString("SelectionItemsControl_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selection.
        /// </summary>
        public static string SelectionItemsControl_Selection {
            get {
                return ResourceManager.GetString("SelectionItemsControl_Selection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SELECTION.
        /// </summary>
        public static string SelectionItemsControl_SelectItemDialog_Header {
            get {
                return ResourceManager.GetString("SelectionItemsControl_SelectItemDialog_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect all.
        /// </summary>
        public static string SelectionItemsControl_treeCTT {
            get {
                return ResourceManager.GetString("SelectionItemsControl_treeCTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect all.
        /// </summary>
        public static string SelectionItemsControl_UnselectAll {
            get {
                return ResourceManager.GetString("SelectionItemsControl_UnselectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the objects.
        /// </summary>
        public static string SelectObjects {
            get {
                return ResourceManager.GetString("SelectObjects", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw result diagram for a selected position.
        /// </summary>
        public static string SelectPolyLineControl_tt1 {
            get {
                return ResourceManager.GetString("SelectPolyLineControl_tt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Draw results diagram for all section positions.
        /// </summary>
        public static string SelectPolyLineControl_tt2 {
            get {
                return ResourceManager.GetString("SelectPolyLineControl_tt2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create result protocol.
        /// </summary>
        public static string SelectPolyLineControl_tt3 {
            get {
                return ResourceManager.GetString("SelectPolyLineControl_tt3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectResultClassControl_close {
            get {
                return ResourceManager.GetString("SelectResultClassControl_close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expand all items.
        /// </summary>
        public static string SelectResultClassControl_Expandallitems {
            get {
                return ResourceManager.GetString("SelectResultClassControl_Expandallitems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load combination.
        /// </summary>
        public static string SelectResultClassControl_nameTree {
            get {
                return ResourceManager.GetString("SelectResultClassControl_nameTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string SelectResultClassControl_redraw {
            get {
                return ResourceManager.GetString("SelectResultClassControl_redraw", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cross-section check.
        /// </summary>
        public static string SelectResultClassControl_treeLgTT {
            get {
                return ResourceManager.GetString("SelectResultClassControl_treeLgTT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectSlicePositionDlg_Cancel {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Slice Positions.
        /// </summary>
        public static string SelectSlicePositionDlg_check {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string SelectSlicePositionDlg_description {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design Member.
        /// </summary>
        public static string SelectSlicePositionDlg_designMember {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_designMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Design member position.
        /// </summary>
        public static string SelectSlicePositionDlg_designMemberPosition {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_designMemberPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member.
        /// </summary>
        public static string SelectSlicePositionDlg_member {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_member", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member position.
        /// </summary>
        public static string SelectSlicePositionDlg_memberPosition {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_memberPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        public static string SelectSlicePositionDlg_OK {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        public static string SelectSlicePositionDlg_SelectAll {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unselect all.
        /// </summary>
        public static string SelectSlicePositionDlg_UnSelectAll {
            get {
                return ResourceManager.GetString("SelectSlicePositionDlg_UnSelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string SelectStressCombinationControl_Add_Content {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_Add_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add all.
        /// </summary>
        public static string SelectStressCombinationControl_AddAll_Content {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_AddAll_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        public static string SelectStressCombinationControl_Cancel_Content {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_Cancel_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items.
        /// </summary>
        public static string SelectStressCombinationControl_Description {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to item(s).
        /// </summary>
        public static string SelectStressCombinationControl_item {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available items.
        /// </summary>
        public static string SelectStressCombinationControl_LeftText {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_LeftText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load case/combination.
        /// </summary>
        public static string SelectStressCombinationControl_LoadType {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_LoadType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string SelectStressCombinationControl_Remove_Content {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_Remove_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove all.
        /// </summary>
        public static string SelectStressCombinationControl_RemoveAll_Content {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_RemoveAll_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Selected items.
        /// </summary>
        public static string SelectStressCombinationControl_RightText {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_RightText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses of serviceability load case/combinations, divided by action class.
        /// </summary>
        public static string SelectStressCombinationControl_slsResultsClass {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_slsResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to serviceability load case/combinations of action class &quot;Characteristic (SLS)&quot;.
        /// </summary>
        public static string SelectStressCombinationControl_slsResultsClassCH {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_slsResultsClassCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to serviceability load case/combinations of action class &quot;Frequerent (SLS)&quot;.
        /// </summary>
        public static string SelectStressCombinationControl_slsResultsClassFreq {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_slsResultsClassFreq", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to serviceability load case/combinations of action class &quot;Quasi-Permanent (SLS)&quot;.
        /// </summary>
        public static string SelectStressCombinationControl_slsResultsClassQP {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_slsResultsClassQP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to ULS load case/combinations of action class &quot;Accidental (ULS)&quot;.
        /// </summary>
        public static string SelectStressCombinationControl_ulsAccResultsClass {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_ulsAccResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to ULS load case/combinations of action class &quot;Fatigue (ULS)&quot;.
        /// </summary>
        public static string SelectStressCombinationControl_ulsFatResultsClass {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_ulsFatResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to ULS load case/combinations of action class &quot;Fundamental (ULS)&quot;.
        /// </summary>
        public static string SelectStressCombinationControl_ulsFunResultsClass {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_ulsFunResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Results of stresses to ULS load case/combinations.
        /// </summary>
        public static string SelectStressCombinationControl_ulsResultsClass {
            get {
                return ResourceManager.GetString("SelectStressCombinationControl_ulsResultsClass", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Self-weight direction.
        /// </summary>
        public static string SelfWeightDirection {
            get {
                return ResourceManager.GetString("SelfWeightDirection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sen.
        /// </summary>
        public static string SEn {
            get {
                return ResourceManager.GetString("SEn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Service in not available.
        /// </summary>
        public static string ServiceNotAvailable {
            get {
                return ResourceManager.GetString("ServiceNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About.
        /// </summary>
        public static string ServiceOneView__RibbonControl_About_Header {
            get {
                return ResourceManager.GetString("ServiceOneView__RibbonControl_About_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default state.
        /// </summary>
        public static string ServiceOneView__RibbonControl_Restore_layout_to_default_Header {
            get {
                return ResourceManager.GetString("ServiceOneView__RibbonControl_Restore_layout_to_default_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UI.
        /// </summary>
        public static string ServiceOneView__RibbonControl_Windows_visibility_Header {
            get {
                return ResourceManager.GetString("ServiceOneView__RibbonControl_Windows_visibility_Header", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1D section.
        /// </summary>
        public static string SetMemberTypeControl_1DSect {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_1DSect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1D stage model.
        /// </summary>
        public static string SetMemberTypeControl_1DStage {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_1DStage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2D section.
        /// </summary>
        public static string SetMemberTypeControl_2DSect {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_2DSect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam.
        /// </summary>
        public static string SetMemberTypeControl_beam {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_beam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam slab.
        /// </summary>
        public static string SetMemberTypeControl_beamSlab {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_beamSlab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column.
        /// </summary>
        public static string SetMemberTypeControl_column {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_column", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deep beam.
        /// </summary>
        public static string SetMemberTypeControl_deepBeam {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_deepBeam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First section.
        /// </summary>
        public static string SetMemberTypeControl_FirstSection {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_FirstSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data for check.
        /// </summary>
        public static string SetMemberTypeControl_firstSectionType_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_firstSectionType_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of the member according to national annex.
        /// </summary>
        public static string SetMemberTypeControl_MemberType {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_MemberType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Member according to National Annex.
        /// </summary>
        public static string SetMemberTypeControl_NationalCode {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_NationalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plate.
        /// </summary>
        public static string SetMemberTypeControl_plate {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_plate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type of section.
        /// </summary>
        public static string SetMemberTypeControl_SectionType {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_SectionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell.
        /// </summary>
        public static string SetMemberTypeControl_shell {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_shell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Shell wall.
        /// </summary>
        public static string SetMemberTypeControl_shellWall {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_shellWall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wall.
        /// </summary>
        public static string SetMemberTypeControl_wall {
            get {
                return ResourceManager.GetString("SetMemberTypeControl_wall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam.
        /// </summary>
        public static string SetNameControl_beam {
            get {
                return ResourceManager.GetString("SetNameControl_beam", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beam slab.
        /// </summary>
        public static string SetNameControl_beamSlab {
            get {
                return ResourceManager.GetString("SetNameControl_beamSlab", resourceCulture);
            }
        }
    }
}
