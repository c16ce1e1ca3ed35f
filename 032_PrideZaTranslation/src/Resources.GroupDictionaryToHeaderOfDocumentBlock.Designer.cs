namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        public static string GroupDictionary_copyReinfSectionTip {
            get {
                return ResourceManager.GetString("GroupDictionary_copyReinfSectionTip", resourceCulture);
            }
        }

        public static string GroupDictionary_copySection {
            get {
                return ResourceManager.GetString("GroupDictionary_copySection", resourceCulture);
            }
        }

        public static string GroupDictionary_copySectionTip {
            get {
                return ResourceManager.GetString("GroupDictionary_copySectionTip", resourceCulture);
            }
        }

        public static string GroupDictionary_createMember1D {
            get {
                return ResourceManager.GetString("GroupDictionary_createMember1D", resourceCulture);
            }
        }

        public static string GroupDictionary_createMember2D {
            get {
                return ResourceManager.GetString("GroupDictionary_createMember2D", resourceCulture);
            }
        }

        public static string GroupDictionary_createReinfSection {
            get {
                return ResourceManager.GetString("GroupDictionary_createReinfSection", resourceCulture);
            }
        }

        public static string GroupDictionary_createReinfSection2D {
            get {
                return ResourceManager.GetString("GroupDictionary_createReinfSection2D", resourceCulture);
            }
        }

        public static string GroupDictionary_delete {
            get {
                return ResourceManager.GetString("GroupDictionary_delete", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteExtremeDescription {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteExtremeDescription", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteExtremeToolTip {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteExtremeToolTip", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteMember {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteMember", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteMemberDes {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteMemberDes", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteReinfSect {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteReinfSect", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteReinfSectDes {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteReinfSectDes", resourceCulture);
            }
        }

        public static string GroupDictionary_deleteUnUsed {
            get {
                return ResourceManager.GetString("GroupDictionary_deleteUnUsed", resourceCulture);
            }
        }

        public static string GroupDictionary_explodeTapered {
            get {
                return ResourceManager.GetString("GroupDictionary_explodeTapered", resourceCulture);
            }
        }

        public static string GroupDictionary_explodeTaperedDes {
            get {
                return ResourceManager.GetString("GroupDictionary_explodeTaperedDes", resourceCulture);
            }
        }

        public static string GroupDictionary_explodeTaperedTip {
            get {
                return ResourceManager.GetString("GroupDictionary_explodeTaperedTip", resourceCulture);
            }
        }

        public static string GroupDictionary_Extreme {
            get {
                return ResourceManager.GetString("GroupDictionary_Extreme", resourceCulture);
            }
        }

        public static string GroupDictionary_import {
            get {
                return ResourceManager.GetString("GroupDictionary_import", resourceCulture);
            }
        }

        public static string GroupDictionary_importXML {
            get {
                return ResourceManager.GetString("GroupDictionary_importXML", resourceCulture);
            }
        }

        public static string GroupDictionary_member {
            get {
                return ResourceManager.GetString("GroupDictionary_member", resourceCulture);
            }
        }

        public static string GroupDictionary_new {
            get {
                return ResourceManager.GetString("GroupDictionary_new", resourceCulture);
            }
        }

        public static string GroupDictionary_new1D {
            get {
                return ResourceManager.GetString("GroupDictionary_new1D", resourceCulture);
            }
        }

        public static string GroupDictionary_new2D {
            get {
                return ResourceManager.GetString("GroupDictionary_new2D", resourceCulture);
            }
        }

        public static string GroupDictionary_newExtremeDescription {
            get {
                return ResourceManager.GetString("GroupDictionary_newExtremeDescription", resourceCulture);
            }
        }

        public static string GroupDictionary_newExtremeFromTable {
            get {
                return ResourceManager.GetString("GroupDictionary_newExtremeFromTable", resourceCulture);
            }
        }

        public static string GroupDictionary_newExtremeFromTableDes {
            get {
                return ResourceManager.GetString("GroupDictionary_newExtremeFromTableDes", resourceCulture);
            }
        }

        public static string GroupDictionary_newExtremeFromTableTT {
            get {
                return ResourceManager.GetString("GroupDictionary_newExtremeFromTableTT", resourceCulture);
            }
        }

        public static string GroupDictionary_newExtremeToolTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newExtremeToolTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newMember1D {
            get {
                return ResourceManager.GetString("GroupDictionary_newMember1D", resourceCulture);
            }
        }

        public static string GroupDictionary_newMember2D {
            get {
                return ResourceManager.GetString("GroupDictionary_newMember2D", resourceCulture);
            }
        }

        public static string GroupDictionary_newReinfSection {
            get {
                return ResourceManager.GetString("GroupDictionary_newReinfSection", resourceCulture);
            }
        }

        public static string GroupDictionary_newReinfSection2D {
            get {
                return ResourceManager.GetString("GroupDictionary_newReinfSection2D", resourceCulture);
            }
        }

        public static string GroupDictionary_newSecMemCss {
            get {
                return ResourceManager.GetString("GroupDictionary_newSecMemCss", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection1D {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection1D", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection1D2D {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection1D2D", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection1DDes {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection1DDes", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection1DTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection1DTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection2D {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection2D", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection2DDes {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection2DDes", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection2DFromLoad {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection2DFromLoad", resourceCulture);
            }
        }

        public static string GroupDictionary_newSection2DTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newSection2DTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newStagedSection1D {
            get {
                return ResourceManager.GetString("GroupDictionary_newStagedSection1D", resourceCulture);
            }
        }

        public static string GroupDictionary_newStagedSection1DDes {
            get {
                return ResourceManager.GetString("GroupDictionary_newStagedSection1DDes", resourceCulture);
            }
        }

        public static string GroupDictionary_newStagedSection1DTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newStagedSection1DTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayDeepBeam {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayDeepBeam", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayDeepBeamTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayDeepBeamTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayPlate {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayPlate", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayPlateTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayPlateTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayShell {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayShell", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayShellTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayShellTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayShellWall {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayShellWall", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayShellWallTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayShellWallTip", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayWall {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayWall", resourceCulture);
            }
        }

        public static string GroupDictionary_newTwoWayWallTip {
            get {
                return ResourceManager.GetString("GroupDictionary_newTwoWayWallTip", resourceCulture);
            }
        }

        public static string GroupDictionary_notFinished {
            get {
                return ResourceManager.GetString("GroupDictionary_notFinished", resourceCulture);
            }
        }

        public static string GroupDictionary_NotStandaloneDis {
            get {
                return ResourceManager.GetString("GroupDictionary_NotStandaloneDis", resourceCulture);
            }
        }

        public static string GroupDictionary_rebuildProjectDes {
            get {
                return ResourceManager.GetString("GroupDictionary_rebuildProjectDes", resourceCulture);
            }
        }

        public static string GroupDictionary_rebuildProjectTT {
            get {
                return ResourceManager.GetString("GroupDictionary_rebuildProjectTT", resourceCulture);
            }
        }

        public static string GroupDictionary_reinfSection {
            get {
                return ResourceManager.GetString("GroupDictionary_reinfSection", resourceCulture);
            }
        }

        public static string GroupDictionary_twoWayDeepBeam {
            get {
                return ResourceManager.GetString("GroupDictionary_twoWayDeepBeam", resourceCulture);
            }
        }

        public static string GroupDictionary_twoWayPlate {
            get {
                return ResourceManager.GetString("GroupDictionary_twoWayPlate", resourceCulture);
            }
        }

        public static string GroupDictionary_twoWayShell {
            get {
                return ResourceManager.GetString("GroupDictionary_twoWayShell", resourceCulture);
            }
        }

        public static string GroupDictionary_twoWayShellWall {
            get {
                return ResourceManager.GetString("GroupDictionary_twoWayShellWall", resourceCulture);
            }
        }

        public static string GroupDictionary_twoWayWall {
            get {
                return ResourceManager.GetString("GroupDictionary_twoWayWall", resourceCulture);
            }
        }

        public static string GroupDictionary_unusedMaterials {
            get {
                return ResourceManager.GetString("GroupDictionary_unusedMaterials", resourceCulture);
            }
        }

        public static string GroupDictionary_unusedMaterialsTip {
            get {
                return ResourceManager.GetString("GroupDictionary_unusedMaterialsTip", resourceCulture);
            }
        }

        public static string GroupDictionary_UnusedMember {
            get {
                return ResourceManager.GetString("GroupDictionary_UnusedMember", resourceCulture);
            }
        }

        public static string GroupDictionary_UnusedRS {
            get {
                return ResourceManager.GetString("GroupDictionary_UnusedRS", resourceCulture);
            }
        }

        public static string GroupForcesDataControl_edit {
            get {
                return ResourceManager.GetString("GroupForcesDataControl_edit", resourceCulture);
            }
        }

        public static string GroupImportExport_export {
            get {
                return ResourceManager.GetString("GroupImportExport_export", resourceCulture);
            }
        }

        public static string GroupImportExport_exportReinforcement {
            get {
                return ResourceManager.GetString("GroupImportExport_exportReinforcement", resourceCulture);
            }
        }

        public static string GroupImportExport_exportReinforcementTT {
            get {
                return ResourceManager.GetString("GroupImportExport_exportReinforcementTT", resourceCulture);
            }
        }

        public static string GroupImportExport_exportReinfSection {
            get {
                return ResourceManager.GetString("GroupImportExport_exportReinfSection", resourceCulture);
            }
        }

        public static string GroupImportExport_exportReinfSectionTT {
            get {
                return ResourceManager.GetString("GroupImportExport_exportReinfSectionTT", resourceCulture);
            }
        }

        public static string GroupImportExport_exportText {
            get {
                return ResourceManager.GetString("GroupImportExport_exportText", resourceCulture);
            }
        }

        public static string GroupImportExport_import {
            get {
                return ResourceManager.GetString("GroupImportExport_import", resourceCulture);
            }
        }

        public static string GroupImportExport_importText {
            get {
                return ResourceManager.GetString("GroupImportExport_importText", resourceCulture);
            }
        }

        public static string GroupImportExport_title_Header {
            get {
                return ResourceManager.GetString("GroupImportExport_title_Header", resourceCulture);
            }
        }

        public static string Grouping {
            get {
                return ResourceManager.GetString("Grouping", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_barsAllCssEdges {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_barsAllCssEdges", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_barsAllCssEdgesDes {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_barsAllCssEdgesDes", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_barsAllCssEdgesTT {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_barsAllCssEdgesTT", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_explodeLayer {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_explodeLayer", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_explodeLayerTip {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_explodeLayerTip", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_explodeLongReinf {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_explodeLongReinf", resourceCulture);
            }
        }

        public static string GroupLongReinforcement_title_Header {
            get {
                return ResourceManager.GetString("GroupLongReinforcement_title_Header", resourceCulture);
            }
        }

        public static string GroupMaterials_cleanMaterials_Header {
            get {
                return ResourceManager.GetString("GroupMaterials_cleanMaterials_Header", resourceCulture);
            }
        }

        public static string GroupMaterials_Materials_Header {
            get {
                return ResourceManager.GetString("GroupMaterials_Materials_Header", resourceCulture);
            }
        }

        public static string GroupRebuildProject_rebuild_Header {
            get {
                return ResourceManager.GetString("GroupRebuildProject_rebuild_Header", resourceCulture);
            }
        }

        public static string GroupRebuildProject_rebuildProject_Header {
            get {
                return ResourceManager.GetString("GroupRebuildProject_rebuildProject_Header", resourceCulture);
            }
        }

        public static string GroupSectionElement_deletePosition2_Header {
            get {
                return ResourceManager.GetString("GroupSectionElement_deletePosition2_Header", resourceCulture);
            }
        }

        public static string GroupSectionElement_deletePosition2ToolTip_Title {
            get {
                return ResourceManager.GetString("GroupSectionElement_deletePosition2ToolTip_Title", resourceCulture);
            }
        }

        public static string GroupSet_newBeam_Header {
            get {
                return ResourceManager.GetString("GroupSet_newBeam_Header", resourceCulture);
            }
        }

        public static string GroupSet_newBeamToolTip_Title {
            get {
                return ResourceManager.GetString("GroupSet_newBeamToolTip_Title", resourceCulture);
            }
        }

        public static string GroupSet_newColumn_Header {
            get {
                return ResourceManager.GetString("GroupSet_newColumn_Header", resourceCulture);
            }
        }

        public static string GroupSet_newColumnToolTip_Title {
            get {
                return ResourceManager.GetString("GroupSet_newColumnToolTip_Title", resourceCulture);
            }
        }

        public static string GroupSet_newDropToolTip_Title {
            get {
                return ResourceManager.GetString("GroupSet_newDropToolTip_Title", resourceCulture);
            }
        }

        public static string GroupSet_NewSetButton_Header {
            get {
                return ResourceManager.GetString("GroupSet_NewSetButton_Header", resourceCulture);
            }
        }

        public static string GroupSet_newSlab_Header {
            get {
                return ResourceManager.GetString("GroupSet_newSlab_Header", resourceCulture);
            }
        }

        public static string GroupSet_newSlabToolTip_Title {
            get {
                return ResourceManager.GetString("GroupSet_newSlabToolTip_Title", resourceCulture);
            }
        }

        public static string GroupShifting_css {
            get {
                return ResourceManager.GetString("GroupShifting_css", resourceCulture);
            }
        }

        public static string GroupShifting_cssExpl {
            get {
                return ResourceManager.GetString("GroupShifting_cssExpl", resourceCulture);
            }
        }

        public static string GroupShifting_cssTitle {
            get {
                return ResourceManager.GetString("GroupShifting_cssTitle", resourceCulture);
            }
        }

        public static string GroupShifting_reinfSect {
            get {
                return ResourceManager.GetString("GroupShifting_reinfSect", resourceCulture);
            }
        }

        public static string GroupShifting_reinfSectExpl {
            get {
                return ResourceManager.GetString("GroupShifting_reinfSectExpl", resourceCulture);
            }
        }

        public static string GroupShifting_reinfSectTitle {
            get {
                return ResourceManager.GetString("GroupShifting_reinfSectTitle", resourceCulture);
            }
        }

        public static string GroupShifting_shifOrigin {
            get {
                return ResourceManager.GetString("GroupShifting_shifOrigin", resourceCulture);
            }
        }

        public static string GroupShifting_shifOriginExpl {
            get {
                return ResourceManager.GetString("GroupShifting_shifOriginExpl", resourceCulture);
            }
        }

        public static string GroupShifting_title_Header {
            get {
                return ResourceManager.GetString("GroupShifting_title_Header", resourceCulture);
            }
        }

        public static string GroupStirrups_explodeStirrVertexes {
            get {
                return ResourceManager.GetString("GroupStirrups_explodeStirrVertexes", resourceCulture);
            }
        }

        public static string GroupStirrups_explodeStirrVertexesTip {
            get {
                return ResourceManager.GetString("GroupStirrups_explodeStirrVertexesTip", resourceCulture);
            }
        }

        public static string GroupStirrups_explodeVertexes {
            get {
                return ResourceManager.GetString("GroupStirrups_explodeVertexes", resourceCulture);
            }
        }

        public static string GroupStirrups_newStirrup {
            get {
                return ResourceManager.GetString("GroupStirrups_newStirrup", resourceCulture);
            }
        }

        public static string GroupStirrups_newStirrupABButton {
            get {
                return ResourceManager.GetString("GroupStirrups_newStirrupABButton", resourceCulture);
            }
        }

        public static string GroupStirrups_newStirrupABDisTip {
            get {
                return ResourceManager.GetString("GroupStirrups_newStirrupABDisTip", resourceCulture);
            }
        }

        public static string GroupStirrups_newStirrupABTip {
            get {
                return ResourceManager.GetString("GroupStirrups_newStirrupABTip", resourceCulture);
            }
        }

        public static string GroupStirrups_newStirrupFromCssButton {
            get {
                return ResourceManager.GetString("GroupStirrups_newStirrupFromCssButton", resourceCulture);
            }
        }

        public static string GroupStirrups_newStirrupFromCssTip {
            get {
                return ResourceManager.GetString("GroupStirrups_newStirrupFromCssTip", resourceCulture);
            }
        }

        public static string GroupStirrups_title_Header {
            get {
                return ResourceManager.GetString("GroupStirrups_title_Header", resourceCulture);
            }
        }

        public static string GroupTemplateView_design {
            get {
                return ResourceManager.GetString("GroupTemplateView_design", resourceCulture);
            }
        }

        public static string GroupTemplateView_designDes {
            get {
                return ResourceManager.GetString("GroupTemplateView_designDes", resourceCulture);
            }
        }

        public static string GroupTemplateView_designTT {
            get {
                return ResourceManager.GetString("GroupTemplateView_designTT", resourceCulture);
            }
        }

        public static string GroupTemplateView_load {
            get {
                return ResourceManager.GetString("GroupTemplateView_load", resourceCulture);
            }
        }

        public static string GroupTemplateView_loadDes {
            get {
                return ResourceManager.GetString("GroupTemplateView_loadDes", resourceCulture);
            }
        }

        public static string GroupTemplateView_loadTT {
            get {
                return ResourceManager.GetString("GroupTemplateView_loadTT", resourceCulture);
            }
        }

        public static string GroupTemplateView_opt {
            get {
                return ResourceManager.GetString("GroupTemplateView_opt", resourceCulture);
            }
        }

        public static string GroupTemplateView_save {
            get {
                return ResourceManager.GetString("GroupTemplateView_save", resourceCulture);
            }
        }

        public static string GroupTemplateView_saveDes {
            get {
                return ResourceManager.GetString("GroupTemplateView_saveDes", resourceCulture);
            }
        }

        public static string GroupTemplateView_saveTT {
            get {
                return ResourceManager.GetString("GroupTemplateView_saveTT", resourceCulture);
            }
        }

        public static string GroupTemplateView_StrutAngleOptimalizationDescr {
            get {
                return ResourceManager.GetString("GroupTemplateView_StrutAngleOptimalizationDescr", resourceCulture);
            }
        }

        public static string GroupTemplateView_StrutAngleOptimalizationText {
            get {
                return ResourceManager.GetString("GroupTemplateView_StrutAngleOptimalizationText", resourceCulture);
            }
        }

        public static string GroupTemplateView_templates {
            get {
                return ResourceManager.GetString("GroupTemplateView_templates", resourceCulture);
            }
        }

        public static string GroupTemplateView_templatesDes {
            get {
                return ResourceManager.GetString("GroupTemplateView_templatesDes", resourceCulture);
            }
        }

        public static string GroupTemplateView_templatesTT {
            get {
                return ResourceManager.GetString("GroupTemplateView_templatesTT", resourceCulture);
            }
        }

        public static string GroupTemplateView_title_Header {
            get {
                return ResourceManager.GetString("GroupTemplateView_title_Header", resourceCulture);
            }
        }

        public static string GroupTemplateView_userTemplate {
            get {
                return ResourceManager.GetString("GroupTemplateView_userTemplate", resourceCulture);
            }
        }

        public static string GroupTemplateView_userTemplateTT {
            get {
                return ResourceManager.GetString("GroupTemplateView_userTemplateTT", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_Draw {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_Draw", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_DrawExpl {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_DrawExpl", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_DrawTitle {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_DrawTitle", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_Standard {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_Standard", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_StandardExpl {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_StandardExpl", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_StandardTitle {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_StandardTitle", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_Stationing {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_Stationing", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_StationingExpl {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_StationingExpl", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_StationingTitle {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_StationingTitle", resourceCulture);
            }
        }

        public static string GroupTendonsDimLine_title_Header {
            get {
                return ResourceManager.GetString("GroupTendonsDimLine_title_Header", resourceCulture);
            }
        }

        public static string GroupUserSettings_ConcreteStrengthReduction {
            get {
                return ResourceManager.GetString("GroupUserSettings_ConcreteStrengthReduction", resourceCulture);
            }
        }

        public static string GroupUserSettings_ConcreteStrengthReductionTT {
            get {
                return ResourceManager.GetString("GroupUserSettings_ConcreteStrengthReductionTT", resourceCulture);
            }
        }

        public static string GroupUserSettings_ConcreteStrengthReductionTTH {
            get {
                return ResourceManager.GetString("GroupUserSettings_ConcreteStrengthReductionTTH", resourceCulture);
            }
        }

        public static string GroupUserSettings_EffShearCss {
            get {
                return ResourceManager.GetString("GroupUserSettings_EffShearCss", resourceCulture);
            }
        }

        public static string GroupUserSettings_EffShearCssH {
            get {
                return ResourceManager.GetString("GroupUserSettings_EffShearCssH", resourceCulture);
            }
        }

        public static string GroupUserSettings_EffShearCssTip {
            get {
                return ResourceManager.GetString("GroupUserSettings_EffShearCssTip", resourceCulture);
            }
        }

        public static string GroupUserSettings_EffStirrupForTorsion {
            get {
                return ResourceManager.GetString("GroupUserSettings_EffStirrupForTorsion", resourceCulture);
            }
        }

        public static string GroupUserSettings_EffStirrupForTorsionH {
            get {
                return ResourceManager.GetString("GroupUserSettings_EffStirrupForTorsionH", resourceCulture);
            }
        }

        public static string GroupUserSettings_EffStirrupForTorsionTip {
            get {
                return ResourceManager.GetString("GroupUserSettings_EffStirrupForTorsionTip", resourceCulture);
            }
        }

        public static string GroupUserSettings_title_Header {
            get {
                return ResourceManager.GetString("GroupUserSettings_title_Header", resourceCulture);
            }
        }

        public static string GroupUserSettings_userSetting {
            get {
                return ResourceManager.GetString("GroupUserSettings_userSetting", resourceCulture);
            }
        }

        public static string GroupUserSettings_userSettingTT {
            get {
                return ResourceManager.GetString("GroupUserSettings_userSettingTT", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_load {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_load", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_loadDes {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_loadDes", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_loadTT {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_loadTT", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_save {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_save", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_saveDes {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_saveDes", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_saveTT {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_saveTT", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_templates {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_templates", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_templatesDes {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_templatesDes", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_templatesTT {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_templatesTT", resourceCulture);
            }
        }

        public static string GroupUserTemplateView_title_Header {
            get {
                return ResourceManager.GetString("GroupUserTemplateView_title_Header", resourceCulture);
            }
        }

        public static string HaunchFrameView_addCss {
            get {
                return ResourceManager.GetString("HaunchFrameView_addCss", resourceCulture);
            }
        }

        public static string HaunchFrameView_alignment {
            get {
                return ResourceManager.GetString("HaunchFrameView_alignment", resourceCulture);
            }
        }

        public static string HaunchFrameView_alignmentTT {
            get {
                return ResourceManager.GetString("HaunchFrameView_alignmentTT", resourceCulture);
            }
        }

        public static string HaunchFrameView_css {
            get {
                return ResourceManager.GetString("HaunchFrameView_css", resourceCulture);
            }
        }

        public static string HaunchFrameView_cssTT {
            get {
                return ResourceManager.GetString("HaunchFrameView_cssTT", resourceCulture);
            }
        }

        public static string HaunchFrameView_delete_string {
            get {
                return ResourceManager.GetString("HaunchFrameView_delete_string", resourceCulture);
            }
        }

        public static string HaunchFrameView_editCss {
            get {
                return ResourceManager.GetString("HaunchFrameView_editCss", resourceCulture);
            }
        }

        public static string HaunchFrameView_length {
            get {
                return ResourceManager.GetString("HaunchFrameView_length", resourceCulture);
            }
        }

        public static string HaunchFrameView_lengthTT {
            get {
                return ResourceManager.GetString("HaunchFrameView_lengthTT", resourceCulture);
            }
        }

        public static string HaunchFrameView_lhead {
            get {
                return ResourceManager.GetString("HaunchFrameView_lhead", resourceCulture);
            }
        }

        public static string HaunchFrameView_segment {
            get {
                return ResourceManager.GetString("HaunchFrameView_segment", resourceCulture);
            }
        }

        public static string HaunchFrameView_spanTT {
            get {
                return ResourceManager.GetString("HaunchFrameView_spanTT", resourceCulture);
            }
        }

        public static string HaunchView_addCss {
            get {
                return ResourceManager.GetString("HaunchView_addCss", resourceCulture);
            }
        }

        public static string HaunchView_css {
            get {
                return ResourceManager.GetString("HaunchView_css", resourceCulture);
            }
        }

        public static string HaunchView_cssTT {
            get {
                return ResourceManager.GetString("HaunchView_cssTT", resourceCulture);
            }
        }

        public static string HaunchView_editCss {
            get {
                return ResourceManager.GetString("HaunchView_editCss", resourceCulture);
            }
        }

        public static string HaunchView_length {
            get {
                return ResourceManager.GetString("HaunchView_length", resourceCulture);
            }
        }

        public static string HaunchView_lengthTT {
            get {
                return ResourceManager.GetString("HaunchView_lengthTT", resourceCulture);
            }
        }

        public static string HaunchView_lhead {
            get {
                return ResourceManager.GetString("HaunchView_lhead", resourceCulture);
            }
        }

        public static string HaunchView_segment {
            get {
                return ResourceManager.GetString("HaunchView_segment", resourceCulture);
            }
        }

        public static string HaunchView_spanTT {
            get {
                return ResourceManager.GetString("HaunchView_spanTT", resourceCulture);
            }
        }

        public static string HeaderOfDocumentBlock_Header_Text {
            get {
                return ResourceManager.GetString("HeaderOfDocumentBlock_Header_Text", resourceCulture);
            }
        }
    }
}
