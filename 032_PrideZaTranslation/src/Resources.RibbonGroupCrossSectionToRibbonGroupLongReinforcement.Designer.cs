using System.CodeDom.Compiler;
using System.Resources;

namespace PrideZa.Translation {
    public partial class Resources {
        public static string RibbonGroupCrossSection_OnOffShowExtremeConcretePoint_Header {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_OnOffShowExtremeConcretePoint_Header", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_OnOffShowExtremeConcretePointTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_OnOffShowExtremeConcretePointTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_OnOffShowExtremeReinfBarPoint_Header {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_OnOffShowExtremeReinfBarPoint_Header", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_OnOffShowExtremeReinfBarPointTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_OnOffShowExtremeReinfBarPointTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_Prop19_Header {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_Prop19_Header", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_Prop26_Content {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_Prop26_Content", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_Prop27_ToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_Prop27_ToolTip", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_tendonNum {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_tendonNum", resourceCulture);
            }
        }

        public static string RibbonGroupCrossSection_tendonNumTip {
            get {
                return ResourceManager.GetString("RibbonGroupCrossSection_tendonNumTip", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_NoDraw {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_NoDraw", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_NoDrawExpl {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_NoDrawExpl", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_NoDrawTitle {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_NoDrawTitle", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_Prop1_Header", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_Standard {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_Standard", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_StandardExpl {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_StandardExpl", resourceCulture);
            }
        }

        public static string RibbonGroupCssDimLines_StandardTitle {
            get {
                return ResourceManager.GetString("RibbonGroupCssDimLines_StandardTitle", resourceCulture);
            }
        }

        public static string RibbonGroupeWithoutData_add {
            get {
                return ResourceManager.GetString("RibbonGroupeWithoutData_add", resourceCulture);
            }
        }

        public static string RibbonGroupeWithoutData_addTT {
            get {
                return ResourceManager.GetString("RibbonGroupeWithoutData_addTT", resourceCulture);
            }
        }

        public static string RibbonGroupeWithoutData_open {
            get {
                return ResourceManager.GetString("RibbonGroupeWithoutData_open", resourceCulture);
            }
        }

        public static string RibbonGroupeWithoutData_openTT {
            get {
                return ResourceManager.GetString("RibbonGroupeWithoutData_openTT", resourceCulture);
            }
        }

        public static string RibbonGroupeWithoutData_title_Header {
            get {
                return ResourceManager.GetString("RibbonGroupeWithoutData_title_Header", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportPointsData_Header {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportPointsData_Header", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportToExcel {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportToExcel", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportToExcelExplanation {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportToExcelExplanation", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportToExcelToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportToExcelToolTip", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportToTXT {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportToTXT", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportToTXTExplanation {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportToTXTExplanation", resourceCulture);
            }
        }

        public static string RibbonGroupExportPoints_ExportToTXTToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupExportPoints_ExportToTXTToolTip", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_delete {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_delete", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_grcs_Header {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_grcs_Header", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_grcsName {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_grcsName", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_grcsTT {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_grcsTT", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_removeAllDisTip {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_removeAllDisTip", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_removeAllTip {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_removeAllTip", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_removeAllTT {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_removeAllTT", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_removeReinf {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_removeReinf", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_removeSelectedTT {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_removeSelectedTT", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_removeTendonsTT {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_removeTendonsTT", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_selected {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_selected", resourceCulture);
            }
        }

        public static string RibbonGroupGrcs_selectedTT {
            get {
                return ResourceManager.GetString("RibbonGroupGrcs_selectedTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_differentColor {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_differentColor", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_differentColorDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_differentColorDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_differentColorTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_differentColorTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_legend {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_legend", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_legendDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_legendDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_legendTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_legendTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_Prop1_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_standard {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_standard", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_standardDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_standardDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDColors_standardTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDColors_standardTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_cuts_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_cuts_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawMyMzDiagram_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawMyMzDiagram_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawMyMzDiagramTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawMyMzDiagramTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawNMDiagram_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawNMDiagram_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawNMDiagramTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawNMDiagramTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawNMyDiagram_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawNMyDiagram_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawNMyDiagramTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawNMyDiagramTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawNMzDiagram_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawNMzDiagram_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_OnOffDrawNMzDiagramTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_OnOffDrawNMzDiagramTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleDiagramDefault {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleDiagramDefault", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleDiagramDefaultDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleDiagramDefaultDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleXDiagramMinus {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleXDiagramMinus", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleXDiagramMinusDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleXDiagramMinusDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleXDiagramPlus {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleXDiagramPlus", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleXDiagramPlusDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleXDiagramPlusDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleYDiagramMinus {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleYDiagramMinus", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleYDiagramMinusDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleYDiagramMinusDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleYDiagramPlus {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleYDiagramPlus", resourceCulture);
            }
        }

        public static string RibbonGroupIDCuts_scaleYDiagramPlusDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDCuts_scaleYDiagramPlusDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_css_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_css_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_diagram {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_diagram", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_diagramExpl {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_diagramExpl", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_diagramTip {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_diagramTip", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_ecc {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_ecc", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_eccExpl {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_eccExpl", resourceCulture);
            }
        }

        public static string RibbonGroupIDEccentricity_eccTip {
            get {
                return ResourceManager.GetString("RibbonGroupIDEccentricity_eccTip", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportDiagramData_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportDiagramData_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportToExcel {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportToExcel", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportToExcelExplanation {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportToExcelExplanation", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportToExcelToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportToExcelToolTip", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportToTXT {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportToTXT", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportToTXTExplanation {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportToTXTExplanation", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_ExportToTXTToolTip {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_ExportToTXTToolTip", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_Horizontal {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_Horizontal", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_HorizontalTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_HorizontalTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_momentStep {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_momentStep", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_momentStepTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_momentStepTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_normalForceStep {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_normalForceStep", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_normalForceStepTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_normalForceStepTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_Vertical {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_Vertical", resourceCulture);
            }
        }

        public static string RibbonGroupIDExport_VerticalTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDExport_VerticalTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_force {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_force", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_forceTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_forceTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_GrigDiagram_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_GrigDiagram_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_moment {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_moment", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_momentTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_momentTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_userSetting {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_userSetting", resourceCulture);
            }
        }

        public static string RibbonGroupIDGrid_userSettingTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDGrid_userSettingTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_loads {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_loads", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_loadsExpl {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_loadsExpl", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_loadsTip {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_loadsTip", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_points_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_points_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_ultimate {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_ultimate", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_ultimateExpl {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_ultimateExpl", resourceCulture);
            }
        }

        public static string RibbonGroupIDLoads_ultimateTip {
            get {
                return ResourceManager.GetString("RibbonGroupIDLoads_ultimateTip", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_all {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_all", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_allDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_allDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_allTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_allTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_extreme {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_extreme", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_extremeDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_extremeDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_extremeNumber {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_extremeNumber", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_extremeNumberTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_extremeNumberTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_extremeTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_extremeTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDSelectResult_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDSelectResult_Prop1_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_extreme {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_extreme", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_extremeDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_extremeDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_extremeTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_extremeTT", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_Prop1_Header {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_Prop1_Header", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_section {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_section", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_sectionDes {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_sectionDes", resourceCulture);
            }
        }

        public static string RibbonGroupIDTypeResult_sectionTT {
            get {
                return ResourceManager.GetString("RibbonGroupIDTypeResult_sectionTT", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_explode {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_explode", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_explodeTendon {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_explodeTendon", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_explodeTendonExpl {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_explodeTendonExpl", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_explodeTendonTip {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_explodeTendonTip", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_inRow {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_inRow", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_inRowExpl {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_inRowExpl", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_inRowTip {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_inRowTip", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_onEdge {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_onEdge", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_onEdgeExpl {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_onEdgeExpl", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_onEdgeTip {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_onEdgeTip", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_removeTendonDisTip {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_removeTendonDisTip", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendon_tendons_Header {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendon_tendons_Header", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_explode {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_explode", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_explodeTendonDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_explodeTendonDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_explodeTendonDuctExpl {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_explodeTendonDuctExpl", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_explodeTendonDuctTip {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_explodeTendonDuctTip", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_InputDuct_Header {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_InputDuct_Header", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_inRowDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_inRowDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_inRowExplDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_inRowExplDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_inRowTipDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_inRowTipDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_onEdgeDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_onEdgeDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_onEdgeExplDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_onEdgeExplDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_onEdgeTipDuct {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_onEdgeTipDuct", resourceCulture);
            }
        }

        public static string RibbonGroupInputTendonDuct_removeTendonDuctDisTip {
            get {
                return ResourceManager.GetString("RibbonGroupInputTendonDuct_removeTendonDuctDisTip", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_OnOffLabelExtremeConcretePoint_Header {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_OnOffLabelExtremeConcretePoint_Header", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_OnOffLabelExtremeConcretePointTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_OnOffLabelExtremeConcretePointTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_OnOffLabelExtremeReinfBarPoint_Header {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_OnOffLabelExtremeReinfBarPoint_Header", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_OnOffLabelExtremeReinfBarPointTip_Title {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_OnOffLabelExtremeReinfBarPointTip_Title", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_Prop19_Header {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_Prop19_Header", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_tendon {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_tendon", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_tendonDes {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_tendonDes", resourceCulture);
            }
        }

        public static string RibbonGroupLabelExtreme_tendonTip {
            get {
                return ResourceManager.GetString("RibbonGroupLabelExtreme_tendonTip", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_barsAllCssEdges {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_barsAllCssEdges", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_barsAllCssEdgesDes {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_barsAllCssEdgesDes", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_barsAllCssEdgesTT {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_barsAllCssEdgesTT", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_bentUpFromLonfReinf {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_bentUpFromLonfReinf", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_bentUpFromLonfReinfDes {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_bentUpFromLonfReinfDes", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_bentUpFromLonfReinfTT {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_bentUpFromLonfReinfTT", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_deleteLongReinfDisTip {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_deleteLongReinfDisTip", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_explodeLayer {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_explodeLayer", resourceCulture);
            }
        }

        public static string RibbonGroupLongReinforcement_explodeLayerTip {
            get {
                return ResourceManager.GetString("RibbonGroupLongReinforcement_explodeLayerTip", resourceCulture);
            }
        }
    }
}
