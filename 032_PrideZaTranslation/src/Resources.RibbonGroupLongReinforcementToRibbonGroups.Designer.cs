#pragma warning disable 1591

namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string RibbonGroupLongReinforcement_explodeLongReinf {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_explodeLongReinf", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_inputLayer {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_inputLayer", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_inputLayerDes {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_inputLayerDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_longLayerGroup_Header {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_longLayerGroup_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_longReinfLayer {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_longReinfLayer", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_longReinfLayerOnEdge {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_longReinfLayerOnEdge", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_longReinfLayerOnEdgeDistTip {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_longReinfLayerOnEdgeDistTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_longReinfLayerOnEdgeTip {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_longReinfLayerOnEdgeTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_longReinfLayerTip {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_longReinfLayerTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_new2WayReinfButton {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_new2WayReinfButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_newGeneralReinfButton {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_newGeneralReinfButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_newReinfInBeamSlabButton {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_newReinfInBeamSlabButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupLongReinforcement_newReinfOnEdgeButton {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_newReinfOnEdgeButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupLoopedBars_newLoopedBarButton {
            get {
                return ResourceManager.GetString("RibbonGroupLoopedBars_newLoopedBarButton", resourceCulture);
            }
        }
        
        public static string RibbonGroupLoopedBars_newLoopedBarButtonExpl {
            get {
                return ResourceManager.GetString("RibbonGroupLoopedBars_newLoopedBarButtonExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupLoopedBars_newLoopedBarButtonTT {
            get {
                return ResourceManager.GetString("RibbonGroupLoopedBars_newLoopedBarButtonTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupLoopedBars_ribbonGroupLoopedBars_Header {
            get {
                return ResourceManager.GetString("RibbonGroupLoopedBars_ribbonGroupLoopedBars_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaDirection_Y {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaDirection_Y", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaDirection_YEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaDirection_YEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaDirection_YTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaDirection_YTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaDirection_Z {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaDirection_Z", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaDirection_ZEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaDirection_ZEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaDirection_ZTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaDirection_ZTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_gridScale {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_gridScale", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_gridScaleTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_gridScaleTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMc {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMc", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMcEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMcEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMcTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMcTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMr {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMr", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMrEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMrEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMrTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMrTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMs {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMs", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMsEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMsEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMsTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMsTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMu {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMu", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMuEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMuEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_poinMuTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_poinMuTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_Prop3_Header {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_Prop3_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeLong {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeLong", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeLongEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeLongEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeLongTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeLongTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeShort {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeShort", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeShortEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeShortEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeShortTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeShortTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeULS {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeULS", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeULSEx {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeULSEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupMNKappaType_typeULSTT {
            get {
                return ResourceManager.GetString("RibbonGroupMNKappaType_typeULSTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_Prop4_Header {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_Prop4_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_reinfBars {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_reinfBars", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_reinfBarsExpl {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_reinfBarsExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_reinfBarsTip {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_reinfBarsTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_stirrups {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_stirrups", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_stirrupsExpl {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_stirrupsExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_stirrupsTip {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_stirrupsTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_tendonDucts {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_tendonDucts", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_tendonDuctsExpl {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_tendonDuctsExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_tendonDuctsTip {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_tendonDuctsTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_tendons {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_tendons", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_tendonsExpl {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_tendonsExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupModelLabel_tendonsTip {
            get {
                return ResourceManager.GetString("RibbonGroupModelLabel_tendonsTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupNewCssShape_newGallery_Header {
            get {
                return ResourceManager.GetString("RibbonGroupNewCssShape_newGallery_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupNewCssShape_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupNewCssShape_Prop1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportDiagramData_Header {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportDiagramData_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportToExcel {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportToExcel", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportToExcelExplanation {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportToExcelExplanation", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportToExcelToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportToExcelToolTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportToXML {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportToXML", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportToXMLExplanation {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportToXMLExplanation", resourceCulture);
            }
        }
        
        public static string RibbonGroupPointsExport_ExportToXMLToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupPointsExport_ExportToXMLToolTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_barNum {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_barNum", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_barNumTip {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_barNumTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_Draw {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_Draw", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_DrawExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_DrawExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_DrawTendonExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_DrawTendonExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_DrawTitle {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_DrawTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_edge {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_edge", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_edgeEx {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_edgeEx", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_edgeTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_edgeTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_fibre {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_fibre", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_fibreTip {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_fibreTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_Prop1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_Standard {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_Standard", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_StandardExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_StandardExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_StandardTendonExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_StandardTendonExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_StandardTitle {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_StandardTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_Stationing {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_Stationing", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_StationingExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_StationingExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_StationingTitle {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_StationingTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_stirrupsShape {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_stirrupsShape", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_stirrupsShapeExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_stirrupsShapeExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_stirrupsShapeTitle {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_stirrupsShapeTitle", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_tendonNum {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_tendonNum", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfSectPoints_tendonNumTip {
            get {
                return ResourceManager.GetString("RibbonGroupReinfSectPoints_tendonNumTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_allReinfCss {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_allReinfCss", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_allReinfCssDisTip {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_allReinfCssDisTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_allReinfCssTip {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_allReinfCssTip", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_cover {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_cover", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_delete {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_delete", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_design {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_design", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_designDes {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_designDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_designTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_designTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_grcs {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_grcs", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_grcsTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_grcsTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_load {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_load", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_loadDes {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_loadDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_loadTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_loadTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_newGallery_Header {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_newGallery_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_opt {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_opt", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_reinfTemplate_Header {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_reinfTemplate_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_removeReinf {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_removeReinf", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_removeReinfTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_removeReinfTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_save {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_save", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_saveDes {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_saveDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_saveTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_saveTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_selected {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_selected", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_selectedDes {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_selectedDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_selectedTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_selectedTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_setDis {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_setDis", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_setExpl {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_setExpl", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_setTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_setTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_templates {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_templates", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_templatesDes {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_templatesDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_templatesTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_templatesTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_userTemplate {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_userTemplate", resourceCulture);
            }
        }
        
        public static string RibbonGroupReinfTemplate_userTemplateTT {
            get {
                return ResourceManager.GetString("RibbonGroupReinfTemplate_userTemplateTT", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_fttDes {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_fttDes", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCent1erGravityFrcTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCent1erGravityFrcTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCent1erGravityFrtTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCent1erGravityFrtTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCent1erGravityFttTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCent1erGravityFttTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCent1erGravityTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCent1erGravityTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCenterGravityFc_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCenterGravityFc_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCenterGravityFrc_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCenterGravityFrc_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCenterGravityFrt_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCenterGravityFrt_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffCenterGravityFtt_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffCenterGravityFtt_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffDimLinesPressConcr_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffDimLinesPressConcr_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffDimLinesPressConcrTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffDimLinesPressConcrTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffDimLinesStresStrainCut_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffDimLinesStresStrainCut_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffDimLinesStresStrainCutTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffDimLinesStresStrainCutTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffPressureConcrete_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffPressureConcrete_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_OnOffPressureConcreteTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_OnOffPressureConcreteTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultantForces_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultantForces_Prop1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultsGraph_resultGraph_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultsGraph_resultGraph_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroupResultsLabel_Prop13_Header {
            get {
                return ResourceManager.GetString("RibbonGroupResultsLabel_Prop13_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__DesignGroupGroup_Button1_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__DesignGroupGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__DesignGroupGroup_DelBtn_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__DesignGroupGroup_DelBtn_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__DesignGroupGroup_DelBtnToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__DesignGroupGroup_DelBtnToolTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroups__DesignGroupGroup_GroupGroup_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__DesignGroupGroup_GroupGroup_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button1_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button2_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button2_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button3_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button3_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button3ToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button3ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button4_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button4_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button4ToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button4ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button5_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button5_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button5ToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button5ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button6_Header {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button6_Header", resourceCulture);
            }
        }
        
        public static string RibbonGroups__InternalForcesGroup_Button6ToolTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroups__InternalForcesGroup_Button6ToolTip_Title", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
