namespace PrideZa.Translation {
public partial class Resources {
    
    public static string AppServiceOneSettingControl_Close_Content {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Close_Content", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Cross_Section_Color_Content {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Cross_Section_Color_Content", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Cross_Section_Drawing_Header {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Cross_Section_Drawing_Header", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Miscellaneous_Header {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Miscellaneous_Header", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Outline_Thickness_Content {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Outline_Thickness_Content", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Text_Header {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Text_Header", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Text_Height_for_Cross_Section_Content {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Text_Height_for_Cross_Section_Content", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Text_Height_for_Dimension_Content {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Text_Height_for_Dimension_Content", resourceCulture);
        }
    }
    
    public static string AppServiceOneSettingControl_Text_Height_in_Result_Presentation_Content {
        get {
            return ResourceManager.GetString("AppServiceOneSettingControl_Text_Height_in_Result_Presentation_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Autohide_the_Unused_Windows_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Autohide_the_Unused_Windows_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Autosave_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Autosave_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Chinese {
        get {
            return ResourceManager.GetString("AppSettingControl_Chinese", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Close_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Close_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Color_for_Interaction_Diagram_Drawing_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Color_for_Interaction_Diagram_Drawing_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Color_for_Yield_Part_of_Concrete_Diagram_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Color_for_Yield_Part_of_Concrete_Diagram_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Color_for_Yield_Part_of_Reinforcement_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Color_for_Yield_Part_of_Reinforcement_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Color_SS_Concrete_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Color_SS_Concrete_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Color_SS_Reinforcement_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Color_SS_Reinforcement_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Color_SS_Tendon_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Color_SS_Tendon_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Cross_Section_Color_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Cross_Section_Color_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Cross_Section_Color2nd_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Cross_Section_Color2nd_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Cross_Section_Drawing_Header {
        get {
            return ResourceManager.GetString("AppSettingControl_Cross_Section_Drawing_Header", resourceCulture);
        }
    }
    
    public static string AppSettingControl_customerLogoBtn_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_customerLogoBtn_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Czech {
        get {
            return ResourceManager.GetString("AppSettingControl_Czech", resourceCulture);
        }
    }
    
    public static string AppSettingControl_decSeparator_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_decSeparator_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Dutch {
        get {
            return ResourceManager.GetString("AppSettingControl_Dutch", resourceCulture);
        }
    }
    
    public static string AppSettingControl_English {
        get {
            return ResourceManager.GetString("AppSettingControl_English", resourceCulture);
        }
    }
    
    public static string AppSettingControl_fileExt_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_fileExt_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_FixedTextHeightForDimension_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_FixedTextHeightForDimension_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_French {
        get {
            return ResourceManager.GetString("AppSettingControl_French", resourceCulture);
        }
    }
    
    public static string AppSettingControl_German {
        get {
            return ResourceManager.GetString("AppSettingControl_German", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Hungarian {
        get {
            return ResourceManager.GetString("AppSettingControl_Hungarian", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Italian {
        get {
            return ResourceManager.GetString("AppSettingControl_Italian", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Language {
        get {
            return ResourceManager.GetString("AppSettingControl_Language", resourceCulture);
        }
    }
    
    public static string AppSettingControl_LanguageToolTip {
        get {
            return ResourceManager.GetString("AppSettingControl_LanguageToolTip", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Miscellaneous_Header {
        get {
            return ResourceManager.GetString("AppSettingControl_Miscellaneous_Header", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Outline_Thickness_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Outline_Thickness_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Pixels_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Pixels_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Polish {
        get {
            return ResourceManager.GetString("AppSettingControl_Polish", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Portuguese {
        get {
            return ResourceManager.GetString("AppSettingControl_Portuguese", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Reinforcement_Bar_Color_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Reinforcement_Bar_Color_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Reinforcement_Drawing_Header {
        get {
            return ResourceManager.GetString("AppSettingControl_Reinforcement_Drawing_Header", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Results_Header {
        get {
            return ResourceManager.GetString("AppSettingControl_Results_Header", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Romanian {
        get {
            return ResourceManager.GetString("AppSettingControl_Romanian", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Russian {
        get {
            return ResourceManager.GetString("AppSettingControl_Russian", resourceCulture);
        }
    }
    
    public static string AppSettingControl_SeparatorToolTip {
        get {
            return ResourceManager.GetString("AppSettingControl_SeparatorToolTip", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Slovak {
        get {
            return ResourceManager.GetString("AppSettingControl_Slovak", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Spanish {
        get {
            return ResourceManager.GetString("AppSettingControl_Spanish", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Stirrup_Color_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Stirrup_Color_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Tendon_Color_Pre_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Tendon_Color_Pre_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Tendon_Color_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Tendon_Color_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Text_Header {
        get {
            return ResourceManager.GetString("AppSettingControl_Text_Header", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Text_Height_for_Cross_Section_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Text_Height_for_Cross_Section_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Text_Height_for_Dimension_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Text_Height_for_Dimension_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Text_Height_in_Result_Presentation_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_Text_Height_in_Result_Presentation_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_timeInterval_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_timeInterval_Content", resourceCulture);
        }
    }
    
    public static string AppSettingControl_Transverse_Bar_Color_Text {
        get {
            return ResourceManager.GetString("AppSettingControl_Transverse_Bar_Color_Text", resourceCulture);
        }
    }
    
    public static string AppSettingControl_UseSystemDecimalSeparator_Content {
        get {
            return ResourceManager.GetString("AppSettingControl_UseSystemDecimalSeparator_Content", resourceCulture);
        }
    }
    
    public static string AppVersionMismatchMessage {
        get {
            return ResourceManager.GetString("AppVersionMismatchMessage", resourceCulture);
        }
    }
    
    public static string AreaOptimization_calculate {
        get {
            return ResourceManager.GetString("AreaOptimization_calculate", resourceCulture);
        }
    }
    
    public static string AreaOptimization_calculateTT {
        get {
            return ResourceManager.GetString("AreaOptimization_calculateTT", resourceCulture);
        }
    }
    
    public static string AreaOptimization_delete {
        get {
            return ResourceManager.GetString("AreaOptimization_delete", resourceCulture);
        }
    }
    
    public static string AreaOptimization_deleteTT {
        get {
            return ResourceManager.GetString("AreaOptimization_deleteTT", resourceCulture);
        }
    }
    
    public static string AreaOptimizationGroup_area {
        get {
            return ResourceManager.GetString("AreaOptimizationGroup_area", resourceCulture);
        }
    }
    
    public static string AreaOptimizationGroup_areaDescription {
        get {
            return ResourceManager.GetString("AreaOptimizationGroup_areaDescription", resourceCulture);
        }
    }
    
    public static string AreaOptimizationGroup_areaTitle {
        get {
            return ResourceManager.GetString("AreaOptimizationGroup_areaTitle", resourceCulture);
        }
    }
    
    public static string ArrangementHeader {
        get {
            return ResourceManager.GetString("ArrangementHeader", resourceCulture);
        }
    }
    
    public static string ArrangementUndefinedHeader {
        get {
            return ResourceManager.GetString("ArrangementUndefinedHeader", resourceCulture);
        }
    }
    
    public static string AssignedItem {
        get {
            return ResourceManager.GetString("AssignedItem", resourceCulture);
        }
    }
    
    public static string AssignedName {
        get {
            return ResourceManager.GetString("AssignedName", resourceCulture);
        }
    }
    
    public static string AssociatedCircAreaControl_radiusLabel_TextFormat {
        get {
            return ResourceManager.GetString("AssociatedCircAreaControl_radiusLabel_TextFormat", resourceCulture);
        }
    }
    
    public static string AssociatedRectAreaControl_heightLabel_TextFormat {
        get {
            return ResourceManager.GetString("AssociatedRectAreaControl_heightLabel_TextFormat", resourceCulture);
        }
    }
    
    public static string AssociatedRectAreaControl_widthLabel_TextFormat {
        get {
            return ResourceManager.GetString("AssociatedRectAreaControl_widthLabel_TextFormat", resourceCulture);
        }
    }
    
    public static string Australia_Steel {
        get {
            return ResourceManager.GetString("Australia_Steel", resourceCulture);
        }
    }
    
    public static string Auto {
        get {
            return ResourceManager.GetString("Auto", resourceCulture);
        }
    }
    
    public static string Autodesign {
        get {
            return ResourceManager.GetString("Autodesign", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_achievement {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_achievement", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_defl {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_defl", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_deflTT {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_deflTT", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_eps1 {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_eps1", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_eps1TT {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_eps1TT", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_minMax {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_minMax", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_reinfRationMax_Eff {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_reinfRationMax_Eff", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_reinfRationMax_Geom {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_reinfRationMax_Geom", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_reinfRationMin_Eff {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_reinfRationMin_Eff", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_reinfRationMin_Geom {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_reinfRationMin_Geom", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_tensileStrainWarning1 {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_tensileStrainWarning1", resourceCulture);
        }
    }
    
    public static string AuxiliaryTabControl_tensileStrainWarning2 {
        get {
            return ResourceManager.GetString("AuxiliaryTabControl_tensileStrainWarning2", resourceCulture);
        }
    }
    
    public static string AvailableItems {
        get {
            return ResourceManager.GetString("AvailableItems", resourceCulture);
        }
    }
    
    public static string AvailableProducts {
        get {
            return ResourceManager.GetString("AvailableProducts", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_mesh_Header {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_mesh_Header", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_radiusA {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_radiusA", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_radiusATT {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_radiusATT", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_ratioABmin {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_ratioABmin", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_ratioABminTT {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_ratioABminTT", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_useAvg {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_useAvg", resourceCulture);
        }
    }
    
    public static string AveragingSettingGroup_useAvgTT {
        get {
            return ResourceManager.GetString("AveragingSettingGroup_useAvgTT", resourceCulture);
        }
    }
    
    public static string AwaitingUserSelection {
        get {
            return ResourceManager.GetString("AwaitingUserSelection", resourceCulture);
        }
    }
    
    public static string AxisDescriptionBlock_axisY_Text {
        get {
            return ResourceManager.GetString("AxisDescriptionBlock_axisY_Text", resourceCulture);
        }
    }
    
    public static string AxisDescriptionBlock_axisZ_Text {
        get {
            return ResourceManager.GetString("AxisDescriptionBlock_axisZ_Text", resourceCulture);
        }
    }
    
    public static string AxisDescriptionBlock_title_Text {
        get {
            return ResourceManager.GetString("AxisDescriptionBlock_title_Text", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_ErrorExportTitle {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_ErrorExportTitle", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDAppCloseMsg {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDAppCloseMsg", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDAppPreparingModel {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDAppPreparingModel", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDAppShowingWindow {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDAppShowingWindow", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDAppStartMsg {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDAppStartMsg", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDDetailedCheck {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDDetailedCheck", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDDetailedCheckTooltip {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDDetailedCheckTooltip", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDDetailedCheckTooltipHeader {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDDetailedCheckTooltipHeader", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDDevelopedInfo {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDDevelopedInfo", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDModelerFileFilter {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDModelerFileFilter", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDModelerName {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDModelerName", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDModellerWebSite {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDModellerWebSite", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDName {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDName", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDReturnToModeler {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDReturnToModeler", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDReturnToModelerKT {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDReturnToModelerKT", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDReturnToModelerTT {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDReturnToModelerTT", resourceCulture);
        }
    }
    
    public static string AxisResources_CommonDictionary_TDSelectMemberFromModelerTT {
        get {
            return ResourceManager.GetString("AxisResources_CommonDictionary_TDSelectMemberFromModelerTT", resourceCulture);
        }
    }
    
    public static string BackstageView_faqLink {
        get {
            return ResourceManager.GetString("BackstageView_faqLink", resourceCulture);
        }
    }
    
    public static string BackstageView_tutorialsLink {
        get {
            return ResourceManager.GetString("BackstageView_tutorialsLink", resourceCulture);
        }
    }
    
    public static string BackstageView_webinarsLink {
        get {
            return ResourceManager.GetString("BackstageView_webinarsLink", resourceCulture);
        }
    }
    
    public static string BarEndExtendTypeDataControl_extendDist {
        get {
            return ResourceManager.GetString("BarEndExtendTypeDataControl_extendDist", resourceCulture);
        }
    }
    
    public static string BarEndExtendTypeDataControl_extendDistTT {
        get {
            return ResourceManager.GetString("BarEndExtendTypeDataControl_extendDistTT", resourceCulture);
        }
    }
    
    public static string BarEndExtendTypeDataControl_extendToSegment {
        get {
            return ResourceManager.GetString("BarEndExtendTypeDataControl_extendToSegment", resourceCulture);
        }
    }
    
    public static string BarEndExtendTypeDataControl_extendToSegmentTT {
        get {
            return ResourceManager.GetString("BarEndExtendTypeDataControl_extendToSegmentTT", resourceCulture);
        }
    }
    
    public static string BarEndExtendTypeDataControl_no {
        get {
            return ResourceManager.GetString("BarEndExtendTypeDataControl_no", resourceCulture);
        }
    }
    
    public static string BarEndExtendTypeDataControl_noTT {
        get {
            return ResourceManager.GetString("BarEndExtendTypeDataControl_noTT", resourceCulture);
        }
    }
    
    public static string BarGeneralShapeWindow_drawModel {
        get {
            return ResourceManager.GetString("BarGeneralShapeWindow_drawModel", resourceCulture);
        }
    }
    
    public static string BarGeneralShapeWindow_GeneralShape_Header {
        get {
            return ResourceManager.GetString("BarGeneralShapeWindow_GeneralShape_Header", resourceCulture);
        }
    }
    
    public static string BarGeneralShapeWindow_labelPoints {
        get {
            return ResourceManager.GetString("BarGeneralShapeWindow_labelPoints", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_extend {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_extend", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_extendTT {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_extendTT", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_partEdgeFromBeg {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_partEdgeFromBeg", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_partEdgeFromBegTT {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_partEdgeFromBegTT", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_partEdgeFromEnd {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_partEdgeFromEnd", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_partEdgeFromEndTT {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_partEdgeFromEndTT", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_wholeLength {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_wholeLength", resourceCulture);
        }
    }
    
    public static string BarOnEdgeTypeControl_wholeLengthTT {
        get {
            return ResourceManager.GetString("BarOnEdgeTypeControl_wholeLengthTT", resourceCulture);
        }
    }
    
    public static string BaseEdges {
        get {
            return ResourceManager.GetString("BaseEdges", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_accidental {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_accidental", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_Char {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_Char", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_fatigue {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_fatigue", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_fatigueCyclic {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_fatigueCyclic", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_FR {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_FR", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_freq {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_freq", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_projectData_PresentedObjectTypeName {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_QP {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_QP", resourceCulture);
        }
    }
    
    public static string BaseStagedSectionLoadControl_ULS {
        get {
            return ResourceManager.GetString("BaseStagedSectionLoadControl_ULS", resourceCulture);
        }
    }
    
    public static string Basic {
        get {
            return ResourceManager.GetString("Basic", resourceCulture);
        }
    }
    
    public static string BasicDesignCodeSettingEditorCtrl_DesignCode {
        get {
            return ResourceManager.GetString("BasicDesignCodeSettingEditorCtrl_DesignCode", resourceCulture);
        }
    }
    
    public static string BasicProjectDataControl_label2_Content {
        get {
            return ResourceManager.GetString("BasicProjectDataControl_label2_Content", resourceCulture);
        }
    }
    
    public static string BasicProjectDataControl_label3_Content {
        get {
            return ResourceManager.GetString("BasicProjectDataControl_label3_Content", resourceCulture);
        }
    }
    
    public static string BasicProjectDataControl_Project_Description_Content {
        get {
            return ResourceManager.GetString("BasicProjectDataControl_Project_Description_Content", resourceCulture);
        }
    }
    
    public static string BasicProjectDataControl_Project_Name_Content {
        get {
            return ResourceManager.GetString("BasicProjectDataControl_Project_Name_Content", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_BasicSettinGroup_Header {
        get {
            return ResourceManager.GetString("BasicSettingGroup_BasicSettinGroup_Header", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_Button3_Header {
        get {
            return ResourceManager.GetString("BasicSettingGroup_Button3_Header", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_Button3ToolTip_Title {
        get {
            return ResourceManager.GetString("BasicSettingGroup_Button3ToolTip_Title", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_Button4_Header {
        get {
            return ResourceManager.GetString("BasicSettingGroup_Button4_Header", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_Button4ToolTip_Title {
        get {
            return ResourceManager.GetString("BasicSettingGroup_Button4ToolTip_Title", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_Button7_Header {
        get {
            return ResourceManager.GetString("BasicSettingGroup_Button7_Header", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_Button7ToolTip_Title {
        get {
            return ResourceManager.GetString("BasicSettingGroup_Button7ToolTip_Title", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_ColorsTT {
        get {
            return ResourceManager.GetString("BasicSettingGroup_ColorsTT", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_ProjectDataBtn_Header {
        get {
            return ResourceManager.GetString("BasicSettingGroup_ProjectDataBtn_Header", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_ProjectDataBtnToolTip_Title {
        get {
            return ResourceManager.GetString("BasicSettingGroup_ProjectDataBtnToolTip_Title", resourceCulture);
        }
    }
    
    public static string BasicSettingGroup_settingUnitsToolTip_Title {
        get {
            return ResourceManager.GetString("BasicSettingGroup_settingUnitsToolTip_Title", resourceCulture);
        }
    }
    
    public static string Beam {
        get {
            return ResourceManager.GetString("Beam", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_BeamActionsGroup_Header {
        get {
            return ResourceManager.GetString("BeamActionsGroup_BeamActionsGroup_Header", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_Copy {
        get {
            return ResourceManager.GetString("BeamActionsGroup_Copy", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_CopyKT {
        get {
            return ResourceManager.GetString("BeamActionsGroup_CopyKT", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_CopyTitle {
        get {
            return ResourceManager.GetString("BeamActionsGroup_CopyTitle", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_CopyToolTip {
        get {
            return ResourceManager.GetString("BeamActionsGroup_CopyToolTip", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_Delete {
        get {
            return ResourceManager.GetString("BeamActionsGroup_Delete", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_DeleteKT {
        get {
            return ResourceManager.GetString("BeamActionsGroup_DeleteKT", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_DeleteTitle {
        get {
            return ResourceManager.GetString("BeamActionsGroup_DeleteTitle", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_DeleteToolTip {
        get {
            return ResourceManager.GetString("BeamActionsGroup_DeleteToolTip", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_New {
        get {
            return ResourceManager.GetString("BeamActionsGroup_New", resourceCulture);
        }
    }
    
    public static string BeamActionsGroup_NewKT {
        get {
            return ResourceManager.GetString("BeamActionsGroup_NewKT", resourceCulture);
        }
    }
}
}
