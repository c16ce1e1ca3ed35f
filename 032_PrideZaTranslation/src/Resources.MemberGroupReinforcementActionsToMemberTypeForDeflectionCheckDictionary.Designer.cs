namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string MemberGroupReinforcementActions_barsAllCssEdgesDes {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_barsAllCssEdgesDes", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_barsAllCssEdgesTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_barsAllCssEdgesTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_deleteAll {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_deleteAll", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_explodeLayer {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_explodeLayer", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_explodeLayerTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_explodeLayerTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_explodeLongReinf {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_explodeLongReinf", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_explodeStirrVertexes {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_explodeStirrVertexes", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_explodeStirrVertexesTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_explodeStirrVertexesTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_explodeVertexes {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_explodeVertexes", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportReinfBars {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportReinfBars", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportReinfBarsTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportReinfBarsTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportReinforcement {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportReinforcement", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportReinforcementTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportReinforcementTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportReinfSection {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportReinfSection", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportReinfSectionTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportReinfSectionTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_exportText {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_exportText", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_import {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_import", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_importExport {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_importExport", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_importExportTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_importExportTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_importText {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_importText", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinf {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinf", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinfLayer {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinfLayer", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinfLayerOnEdge {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinfLayerOnEdge", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinfLayerOnEdgeDistTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinfLayerOnEdgeDistTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinfLayerOnEdgeTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinfLayerOnEdgeTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinfLayerTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinfLayerTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_longReinfTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_longReinfTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newGeneralReinfButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newGeneralReinfButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newInWave {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newInWave", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newInWaveDes {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newInWaveDes", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newInWaveTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newInWaveTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newLinksButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newLinksButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newLinksButtonExpl {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newLinksButtonExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newLinksButtonTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newLinksButtonTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newReinfInBeamSlabButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newReinfInBeamSlabButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newReinfOnEdgeButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newReinfOnEdgeButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrup {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrup", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupABButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupABButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupABDisTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupABDisTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupABTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupABTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupFromCssButton {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupFromCssButton", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupFromCssTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupFromCssTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_newStirrupTip {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_newStirrupTip", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_removeReinf {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_removeReinf", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_removeReinfTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_removeReinfTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_selected {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_selected", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_selectedDes {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_selectedDes", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_selectedTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_selectedTT", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_shearReinf {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_shearReinf", resourceCulture);
            }
        }
        
        public static string MemberGroupReinforcementActions_shearReinfTT {
            get {
                return ResourceManager.GetString("MemberGroupReinforcementActions_shearReinfTT", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_css {
            get {
                return ResourceManager.GetString("MemberGroupShifting_css", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_cssExpl {
            get {
                return ResourceManager.GetString("MemberGroupShifting_cssExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_cssTitle {
            get {
                return ResourceManager.GetString("MemberGroupShifting_cssTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_reinfSect {
            get {
                return ResourceManager.GetString("MemberGroupShifting_reinfSect", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_reinfSectExpl {
            get {
                return ResourceManager.GetString("MemberGroupShifting_reinfSectExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_reinfSectTitle {
            get {
                return ResourceManager.GetString("MemberGroupShifting_reinfSectTitle", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_shiftOrigin {
            get {
                return ResourceManager.GetString("MemberGroupShifting_shiftOrigin", resourceCulture);
            }
        }
        
        public static string MemberGroupShifting_shiftOriginExpl {
            get {
                return ResourceManager.GetString("MemberGroupShifting_shiftOriginExpl", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_design {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_design", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_designDes {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_designDes", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_designTT {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_designTT", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_load {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_load", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_loadDes {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_loadDes", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_loadTT {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_loadTT", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_opt {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_opt", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_save {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_save", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_saveDes {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_saveDes", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_saveTT {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_saveTT", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_StrutAngleOptimalizationDescr {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_StrutAngleOptimalizationDescr", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_StrutAngleOptimalizationText {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_StrutAngleOptimalizationText", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_templates {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_templates", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_templatesDes {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_templatesDes", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_templatesTT {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_templatesTT", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_userTemplate {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_userTemplate", resourceCulture);
            }
        }
        
        public static string MemberGroupTemplateView_userTemplateTT {
            get {
                return ResourceManager.GetString("MemberGroupTemplateView_userTemplateTT", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_ConcreteStrengthReduction {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_ConcreteStrengthReduction", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_ConcreteStrengthReductionTT {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_ConcreteStrengthReductionTT", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_ConcreteStrengthReductionTTH {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_ConcreteStrengthReductionTTH", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_EffShearCss {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_EffShearCss", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_EffShearCssH {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_EffShearCssH", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_EffShearCssTip {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_EffShearCssTip", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_EffStirrupForTorsion {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_EffStirrupForTorsion", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_EffStirrupForTorsionH {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_EffStirrupForTorsionH", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_EffStirrupForTorsionTip {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_EffStirrupForTorsionTip", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_userSetting {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_userSetting", resourceCulture);
            }
        }
        
        public static string MemberGroupUserSettings_userSettingTT {
            get {
                return ResourceManager.GetString("MemberGroupUserSettings_userSettingTT", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_Background2 {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_Background2", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_BackgroundTT {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_BackgroundTT", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_Current {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_Current", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_CurrentTT {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_CurrentTT", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_Members1D {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_Members1D", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_Members1DTT {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_Members1DTT", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_Members2D {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_Members2D", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_Members2DTT {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_Members2DTT", resourceCulture);
            }
        }
        
        public static string MemberLabelsResultsGroup_StructuralModelDataLabels_Header {
            get {
                return ResourceManager.GetString("MemberLabelsResultsGroup_StructuralModelDataLabels_Header", resourceCulture);
            }
        }
        
        public static string MemberPrismatic {
            get {
                return ResourceManager.GetString("MemberPrismatic", resourceCulture);
            }
        }
        
        public static string MemberPropertyView_calc {
            get {
                return ResourceManager.GetString("MemberPropertyView_calc", resourceCulture);
            }
        }
        
        public static string MemberPropertyView_prop {
            get {
                return ResourceManager.GetString("MemberPropertyView_prop", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_addMat {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_addMat", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_areaTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_areaTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_bar {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_bar", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_barDetail {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_barDetail", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_barsAllCssEdges {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_barsAllCssEdges", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_barsAllCssEdgesDes {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_barsAllCssEdgesDes", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_diameterTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_diameterTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_editMat {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_editMat", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_explodeLayerTip {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_explodeLayerTip", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_explodeLongReinf {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_explodeLongReinf", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_header {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_header", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_importLayers {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_importLayers", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_importLayersTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_importLayersTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_layer {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_layer", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_layerDetail {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_layerDetail", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_material {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_material", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_materialTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_materialTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newBySpacing {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newBySpacing", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newBySpacingTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newBySpacingTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newInLine {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newInLine", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newInLineTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newInLineTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newInWave {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newInWave", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newInWaveTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newInWaveTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newOnEdge {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newOnEdge", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_newOnEdgeTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_newOnEdgeTT", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_type {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_type", resourceCulture);
            }
        }
        
        public static string MemberReinfLayerView_typeTT {
            get {
                return ResourceManager.GetString("MemberReinfLayerView_typeTT", resourceCulture);
            }
        }
        
        public static string MemberReinforcementView_covers {
            get {
                return ResourceManager.GetString("MemberReinforcementView_covers", resourceCulture);
            }
        }
        
        public static string MemberReinforcementView_links {
            get {
                return ResourceManager.GetString("MemberReinforcementView_links", resourceCulture);
            }
        }
        
        public static string MemberReinforcementView_longReinf {
            get {
                return ResourceManager.GetString("MemberReinforcementView_longReinf", resourceCulture);
            }
        }
        
        public static string MemberReinforcementView_stirrups {
            get {
                return ResourceManager.GetString("MemberReinforcementView_stirrups", resourceCulture);
            }
        }
        
        public static string Members {
            get {
                return ResourceManager.GetString("Members", resourceCulture);
            }
        }
        
        public static string MemberSelect {
            get {
                return ResourceManager.GetString("MemberSelect", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_addMat {
            get {
                return ResourceManager.GetString("MemberStirrupsView_addMat", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_bar {
            get {
                return ResourceManager.GetString("MemberStirrupsView_bar", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_coordCg {
            get {
                return ResourceManager.GetString("MemberStirrupsView_coordCg", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_coordInput {
            get {
                return ResourceManager.GetString("MemberStirrupsView_coordInput", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_diameter {
            get {
                return ResourceManager.GetString("MemberStirrupsView_diameter", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_diameterTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_diameterTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_distance {
            get {
                return ResourceManager.GetString("MemberStirrupsView_distance", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_distanceTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_distanceTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_editMat {
            get {
                return ResourceManager.GetString("MemberStirrupsView_editMat", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_explodeStirrVertexesTip {
            get {
                return ResourceManager.GetString("MemberStirrupsView_explodeStirrVertexesTip", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_explodeVertexes {
            get {
                return ResourceManager.GetString("MemberStirrupsView_explodeVertexes", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_header {
            get {
                return ResourceManager.GetString("MemberStirrupsView_header", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_import {
            get {
                return ResourceManager.GetString("MemberStirrupsView_import", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_importTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_importTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_material {
            get {
                return ResourceManager.GetString("MemberStirrupsView_material", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_materialTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_materialTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_new {
            get {
                return ResourceManager.GetString("MemberStirrupsView_new", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_newStirrupABButton {
            get {
                return ResourceManager.GetString("MemberStirrupsView_newStirrupABButton", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_newStirrupABTip {
            get {
                return ResourceManager.GetString("MemberStirrupsView_newStirrupABTip", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_newStirrupFromCssButton {
            get {
                return ResourceManager.GetString("MemberStirrupsView_newStirrupFromCssButton", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_newStirrupFromCssTip {
            get {
                return ResourceManager.GetString("MemberStirrupsView_newStirrupFromCssTip", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_newTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_newTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_shear {
            get {
                return ResourceManager.GetString("MemberStirrupsView_shear", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_shearTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_shearTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_stirrupDetail {
            get {
                return ResourceManager.GetString("MemberStirrupsView_stirrupDetail", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_torsion {
            get {
                return ResourceManager.GetString("MemberStirrupsView_torsion", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_torsionTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_torsionTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_type {
            get {
                return ResourceManager.GetString("MemberStirrupsView_type", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_typeTT {
            get {
                return ResourceManager.GetString("MemberStirrupsView_typeTT", resourceCulture);
            }
        }
        
        public static string MemberStirrupsView_vertexesDetail {
            get {
                return ResourceManager.GetString("MemberStirrupsView_vertexesDetail", resourceCulture);
            }
        }
        
        public static string MemberTapered {
            get {
                return ResourceManager.GetString("MemberTapered", resourceCulture);
            }
        }
        
        public static string MemberTemperature {
            get {
                return ResourceManager.GetString("MemberTemperature", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_General {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_General", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_PrumPlosinyNosnikyPodZeleznici {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_PrumPlosinyNosnikyPodZeleznici", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_PrumPlosinyPodKoleji {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_PrumPlosinyPodKoleji", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_PrumPlosinyPodlahoveNosniky {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_PrumPlosinyPodlahoveNosniky", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_PrumPlosinyPruvlaky {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_PrumPlosinyPruvlaky", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_Pruvlaky {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_Pruvlaky", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_StenyPreklady {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_StenyPreklady", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_StrechaSCastymVyskytemOsob {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_StrechaSCastymVyskytemOsob", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_Stropnice {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_Stropnice", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_StropSDlazbou {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_StropSDlazbou", resourceCulture);
            }
        }
        
        public static string MemberTypeForDeflectionCheckDictionary_StropSeSloupy {
            get {
                return ResourceManager.GetString("MemberTypeForDeflectionCheckDictionary_StropSeSloupy", resourceCulture);
            }
        }
    }
}
