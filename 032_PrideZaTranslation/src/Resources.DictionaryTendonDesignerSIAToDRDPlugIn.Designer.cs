namespace PrideZa.Translation {


    public partial class Resources {

        public static string DictionaryTendonDesignerSIA_FctmExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_FctmExpl", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_GammacExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_GammacExpl", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_Lbd0Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_Lbd0Expl", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_LimitTendonStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_LimitTendonStress", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_ResultStatusTendonCheck {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_ResultStatusTendonCheck", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_ResultStatusTendonCheck10_3 {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_ResultStatusTendonCheck10_3", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_Sigmap0Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_Sigmap0Expl", resourceCulture);
            }
        }

        public static string DictionaryTendonDesignerSIA_StressPm0 {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_StressPm0", resourceCulture);
            }
        }

        public static string DirectionGroup_Direction_Header {
            get {
                return ResourceManager.GetString("DirectionGroup_Direction_Header", resourceCulture);
            }
        }

        public static string DirectionGroup_yTT {
            get {
                return ResourceManager.GetString("DirectionGroup_yTT", resourceCulture);
            }
        }

        public static string DirectionGroup_zTT {
            get {
                return ResourceManager.GetString("DirectionGroup_zTT", resourceCulture);
            }
        }

        public static string DisconnectErrorCCM {
            get {
                return ResourceManager.GetString("DisconnectErrorCCM", resourceCulture);
            }
        }

        public static string DissipativeItemView_DissipativeItem {
            get {
                return ResourceManager.GetString("DissipativeItemView_DissipativeItem", resourceCulture);
            }
        }

        public static string DMMembersSelectionListV_DesignGroup {
            get {
                return ResourceManager.GetString("DMMembersSelectionListV_DesignGroup", resourceCulture);
            }
        }

        public static string DMMembersSelectionListV_DesignMember {
            get {
                return ResourceManager.GetString("DMMembersSelectionListV_DesignMember", resourceCulture);
            }
        }

        public static string DoYouWantToCheckYourLicense {
            get {
                return ResourceManager.GetString("DoYouWantToCheckYourLicense", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Comp. numbers.
        /// </summary>
        public static string DrawingRibbonGroup_compNumbers {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_compNumbers", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Component number.
        /// </summary>
        public static string DrawingRibbonGroup_compNumbersTTD {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_compNumbersTTD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Drawing.
        /// </summary>
        public static string DrawingRibbonGroup_cssDrawingRibbonGroup_Header {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_cssDrawingRibbonGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dimensions.
        /// </summary>
        public static string DrawingRibbonGroup_dimensions {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_dimensions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Dimensions.
        /// </summary>
        public static string DrawingRibbonGroup_dimensionsTTD {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_dimensionsTTD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Draw grid.
        /// </summary>
        public static string DrawingRibbonGroup_insertGrid {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_insertGrid", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cross-sectional grid.
        /// </summary>
        public static string DrawingRibbonGroup_insertGridTTD {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_insertGridTTD", resourceCulture);
            }
        }

        public static string DrawingRibbonGroup_system {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_system", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Coordinate system.
        /// </summary>
        public static string DrawingRibbonGroup_systemTTD {
            get {
                return ResourceManager.GetString("DrawingRibbonGroup_systemTTD", resourceCulture);
            }
        }

        public static string DrawUyTooltip {
            get {
                return ResourceManager.GetString("DrawUyTooltip", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_add {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_add", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add all.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_addAll {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_addAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Available combinations.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_available {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_available", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to No load cases in the load case/combination group.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_noVariableLC {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_noVariableLC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to only variable load cases acting with a Favourable effect.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_onlyVariableLC {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_onlyVariableLC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_remove {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_remove", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Remove all.
        /// </summary>
        public static string DRDesign_DRDesignResultsPage_removeAll {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_removeAll", resourceCulture);
            }
        }

        public static string DRDesign_DRDesignResultsPage_selected {
            get {
                return ResourceManager.GetString("DRDesign_DRDesignResultsPage_selected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There are {0} construction stages.
        /// </summary>
        public static string DRDesignDRSelectPage_consStages {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_consStages", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to There {0} {1} {2} more available on this design member. Do you want to import others?.
        /// </summary>
        public static string DRDesignDRSelectPage_DRegions {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_DRegions", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import other design members.
        /// </summary>
        public static string DRDesignDRSelectPage_importDM {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_importDM", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Distance: .
        /// </summary>
        public static string DRDesignDRSelectPage_lengthLeft {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_lengthLeft", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to horizontal direction.
        /// </summary>
        public static string DRDesignDRSelectPage_lengthLeftTT {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_lengthLeftTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Distance: .
        /// </summary>
        public static string DRDesignDRSelectPage_lengthRight {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_lengthRight", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to vertical direction.
        /// </summary>
        public static string DRDesignDRSelectPage_lengthRightTT {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_lengthRightTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to More design members.
        /// </summary>
        public static string DRDesignDRSelectPage_moreDM {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_moreDM", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string DRDesignDRSelectPage_name {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string DRDesignDRSelectPage_position {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_position", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Done when using point selection references.
        /// </summary>
        public static string DRDesignDRSelectPage_positionTT {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_positionTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Reference point.
        /// </summary>
        public static string DRDesignDRSelectPage_refPoint {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_refPoint", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Done when using point selection references.
        /// </summary>
        public static string DRDesignDRSelectPage_refPointTT {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_refPointTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select a design region.
        /// </summary>
        public static string DRDesignDRSelectPage_selDReg {
            get {
                return ResourceManager.GetString("DRDesignDRSelectPage_selDReg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to selected design members.
        /// </summary>
        public static string DRDesignFirstPageBIMWizard_selectedDM {
            get {
                return ResourceManager.GetString("DRDesignFirstPageBIMWizard_selectedDM", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Import reinforcement.
        /// </summary>
        public static string DRDesignReinforcementPage_ImportOfReinf {
            get {
                return ResourceManager.GetString("DRDesignReinforcementPage_ImportOfReinf", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Take reinforcement.
        /// </summary>
        public static string DRDesignReinforcementPage_importReinf {
            get {
                return ResourceManager.GetString("DRDesignReinforcementPage_importReinf", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to -NA-.
        /// </summary>
        public static string DRDesignReinforcementPage_notAvailable {
            get {
                return ResourceManager.GetString("DRDesignReinforcementPage_notAvailable", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to All {0} Combinations.
        /// </summary>
        public static string DRDesignResultsPage_AllDetails {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_AllDetails", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_availableCombi {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_availableCombi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Importing combinations from RF-/TENDON Precheck.
        /// </summary>
        public static string DRDesignResultsPage_ImportCombi {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_ImportCombi", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_ImportedLC {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_ImportedLC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Importing load cases from RF-CONCRETE Members.
        /// </summary>
        public static string DRDesignResultsPage_ImportLC {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_ImportLC", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_lastStageCombi {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_lastStageCombi", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_noCombi {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_noCombi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to One Combination.
        /// </summary>
        public static string DRDesignResultsPage_OneDetail {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_OneDetail", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_rheoLcExport {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_rheoLcExport", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_selectDRegion {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_selectDRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to By adding another design region.
        /// </summary>
        public static string DRDesignResultsPage_selectDRegionTT {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_selectDRegionTT", resourceCulture);
            }
        }

        public static string DRDesignResultsPage_selectedCombi {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_selectedCombi", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to You should select at least one design region.
        /// </summary>
        public static string DRDesignResultsPage_selectOneDRegion {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_selectOneDRegion", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Not every design check results are available for the member. Some combinations will not be displayed.
        /// </summary>
        public static string DRDesignResultsPage_wrongCombi {
            get {
                return ResourceManager.GetString("DRDesignResultsPage_wrongCombi", resourceCulture);
            }
        }

        public static string DRDMaterialView_change_string {
            get {
                return ResourceManager.GetString("DRDMaterialView_change_string", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Change design properties.
        /// </summary>
        public static string DRDMaterialView_changeDrdParameters {
            get {
                return ResourceManager.GetString("DRDMaterialView_changeDrdParameters", resourceCulture);
            }
        }

        public static string DRDMaterialView_clean {
            get {
                return ResourceManager.GetString("DRDMaterialView_clean", resourceCulture);
            }
        }

        public static string DRDMaterialView_delete_string {
            get {
                return ResourceManager.GetString("DRDMaterialView_delete_string", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Design properties.
        /// </summary>
        public static string DRDMaterialView_drdParameters {
            get {
                return ResourceManager.GetString("DRDMaterialView_drdParameters", resourceCulture);
            }
        }

        public static string DRDMaterialView_edit_string {
            get {
                return ResourceManager.GetString("DRDMaterialView_edit_string", resourceCulture);
            }
        }

        public static string DRDMaterialView_ethParameter {
            get {
                return ResourceManager.GetString("DRDMaterialView_ethParameter", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mechanical properties - user defined diagram.
        /// </summary>
        public static string DRDMaterialView_mechanicalPropUserDiagram {
            get {
                return ResourceManager.GetString("DRDMaterialView_mechanicalPropUserDiagram", resourceCulture);
            }
        }

        public static string DRDMaterialView_mprl_string {
            get {
                return ResourceManager.GetString("DRDMaterialView_mprl_string", resourceCulture);
            }
        }

        public static string DRDMaterialView_name {
            get {
                return ResourceManager.GetString("DRDMaterialView_name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Changing the reinforcement diagram will delete defined forces in the table.
        ///
        ///Proceed?.
        /// </summary>
        public static string DRDMaterialView_reinfDiagHorizontWarning {
            get {
                return ResourceManager.GetString("DRDMaterialView_reinfDiagHorizontWarning", resourceCulture);
            }
        }

        public static string DRDMaterialView_tcss {
            get {
                return ResourceManager.GetString("DRDMaterialView_tcss", resourceCulture);
            }
        }

        public static string DRDMaterialView_type {
            get {
                return ResourceManager.GetString("DRDMaterialView_type", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Add design region to selection list.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_add {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_add", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Brief.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_brief {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_brief", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Design properties under loading for Brief report.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_briefTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_briefTT", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_check {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_check", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Load case and combinations for loading the member and starting design procedure.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_comboTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_comboTT", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_css {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_css", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cross-sectional properties of the member.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_cssTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_cssTT", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_desd {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_desd", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_desdTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_desdTT", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_detailed {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_detailed", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Design properties under loading for Detailed report.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_detailedTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_detailedTT", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_material {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_material", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Materials of design regions - ULS and SLS.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_materialTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_materialTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Project data.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_projectData {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_projectData", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Additional project information.
        /// </summary>
        public static string DRDModeler_Main_Framework_Navigator_projectDataTT {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_projectDataTT", resourceCulture);
            }
        }

        public static string DRDModeler_Main_Framework_Navigator_si {
            get {
                return ResourceManager.GetString("DRDModeler_Main_Framework_Navigator_si", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View____ViewSettingRibbonGroup_resultsGroup_Header", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View____WizardDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View____WizardDialog_CancelButton_Content", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View____WizardDialog_ncw_Title {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View____WizardDialog_ncw_Title", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_MprlRibbonGroup_mprl {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_MprlRibbonGroup_mprl", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Material properties.
        /// </summary>
        public static string DRDModeler_PlugIn_View_MprlRibbonGroup_mprlTT {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_MprlRibbonGroup_mprlTT", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_drawMesh {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_drawMesh", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Draw mesh.
        /// </summary>
        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_drawMeshTT {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_drawMeshTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Extreme.
        /// </summary>
        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_extreme {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_extreme", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Extreme design values.
        /// </summary>
        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_extremeTT {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_extremeTT", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPoints {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPoints", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsTTD {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsTTD", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValues {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValues", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Values Stress points.
        /// </summary>
        public static string DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValuesTTD {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_ViewSettingRibbonGroup_stressPointsValuesTTD", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        public static string DRDModeler_PlugIn_View_WizardDialog_code {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_code", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string DRDModeler_PlugIn_View_WizardDialog_description {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_description", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_WizardDialog_GeneralAnchoring {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_GeneralAnchoring", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_WizardDialog_material {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_material", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Move to the material properties of the general anchoring member.
        /// </summary>
        public static string DRDModeler_PlugIn_View_WizardDialog_materialTT {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_materialTT", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_WizardDialog_ModelType {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_ModelType", resourceCulture);
            }
        }

        public static string DRDModeler_PlugIn_View_WizardDialog_name {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a new member.
        /// </summary>
        public static string DRDModeler_PlugIn_View_WizardDialog_newE {
            get {
                return ResourceManager.GetString("DRDModeler_PlugIn_View_WizardDialog_newE", resourceCulture);
            }
        }

        public static string DRDPlugIn_Check_View____ResultsGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Check_View____ResultsGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View____LoadsView_hMx_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View____LoadsView_hMx_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View____LoadsView_hMy_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View____LoadsView_hMy_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View____LoadsView_hMz_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View____LoadsView_hMz_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View____LoadsView_hVy_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View____LoadsView_hVy_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View____LoadsView_hVz_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View____LoadsView_hVz_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View_Common_____LoadOperationGroup_loadOperationGroup_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_____LoadOperationGroup_loadOperationGroup_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCS {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCS", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCShead {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCShead", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Graphical display of the local coordinate systems.
        /// </summary>
        public static string DRDPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCSheadTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_LoadOperationGroup_bDrawBeamLCSheadTT", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabel {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabel", resourceCulture);
            }
        }

        public static string DRDPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelhead {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelhead", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select displayed axial forces and bending moments..
        /// </summary>
        public static string DRDPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_Common_LoadOperationGroup_sdisplayMLabelTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transverse bending moment Mx.
        /// </summary>
        public static string DRDPlugIn_Loads_View_LoadsView_mxTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_LoadsView_mxTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bending moment – about y-axis (major axis of column).
        /// </summary>
        public static string DRDPlugIn_Loads_View_LoadsView_myTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_LoadsView_myTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Bending moment – about z-axis (minor axis of column).
        /// </summary>
        public static string DRDPlugIn_Loads_View_LoadsView_mzTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_LoadsView_mzTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Longitudinal axial force.
        /// </summary>
        public static string DRDPlugIn_Loads_View_LoadsView_nTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_LoadsView_nTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transverse shear force in xy-plane.
        /// </summary>
        public static string DRDPlugIn_Loads_View_LoadsView_vyTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_LoadsView_vyTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Transverse shear force in xz-plane.
        /// </summary>
        public static string DRDPlugIn_Loads_View_LoadsView_vzTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Loads_View_LoadsView_vzTT", resourceCulture);
            }
        }

        public static string DRDPlugIn_Main_View_PaletteSetting_color {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_color", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Color.
        /// </summary>
        public static string DRDPlugIn_Main_View_PaletteSetting_colorTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_colorTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Restore default os.
        /// </summary>
        public static string DRDPlugIn_Main_View_PaletteSetting_defaultBtn {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_defaultBtn", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Palettes contain main information about a design, which is available in CSS main application. You can set your own color schemes and save them. Once saved, new palette description appears in Ribbon tab View -&gt;Load cases and combination -&gt;Palette menu group, where you can select it and apply it to the CCM application. You will also find refresh, edit, deletion and default color scheme buttons..
        /// </summary>
        public static string DRDPlugIn_Main_View_PaletteSetting_intro {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_intro", resourceCulture);
            }
        }

        public static string DRDPlugIn_Main_View_PaletteSetting_moreC {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_moreC", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string DRDPlugIn_Main_View_PaletteSetting_name {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_name", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Fill description.
        /// </summary>
        public static string DRDPlugIn_Main_View_PaletteSetting_nameTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_nameTT", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Color palette selection.
        /// </summary>
        public static string DRDPlugIn_Main_View_PaletteSetting_title {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_PaletteSetting_title", resourceCulture);
            }
        }

        public static string DRDPlugIn_Main_View_Ribbon_____GalleryGroup_gallery_group_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_Ribbon_____GalleryGroup_gallery_group_Header", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Gallery.
        /// </summary>
        public static string DRDPlugIn_Main_View_Ribbon_GalleryGroup_gallery {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_Ribbon_GalleryGroup_gallery", resourceCulture);
            }
        }

        public static string DRDPlugIn_Main_View_Ribbon_GalleryGroup_galleryAdd {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_Ribbon_GalleryGroup_galleryAdd", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Create a new palette and add in the item.
        /// </summary>
        public static string DRDPlugIn_Main_View_Ribbon_GalleryGroup_galleryAddTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_Ribbon_GalleryGroup_galleryAddTT", resourceCulture);
            }
        }

        public static string DRDPlugIn_Main_View_Ribbon_GalleryGroup_galleryTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Main_View_Ribbon_GalleryGroup_galleryTT", resourceCulture);
            }
        }

        public static string DRDPlugIn_Report_View____ReportSwitchGroup_choGroup_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View____ReportSwitchGroup_choGroup_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Report_View____ReportTypeGroup_rtGroup_Header {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View____ReportTypeGroup_rtGroup_Header", resourceCulture);
            }
        }

        public static string DRDPlugIn_Report_View_ReportSwitchGroup_bAll {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportSwitchGroup_bAll", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generate Complete Report for all combinations of the design member.
        /// </summary>
        public static string DRDPlugIn_Report_View_ReportSwitchGroup_bAllTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportSwitchGroup_bAllTT", resourceCulture);
            }
        }

        public static string DRDPlugIn_Report_View_ReportSwitchGroup_bSellected {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportSwitchGroup_bSellected", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Select one combination from the list:.
        /// </summary>
        public static string DRDPlugIn_Report_View_ReportSwitchGroup_bSellectedTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportSwitchGroup_bSellectedTT", resourceCulture);
            }
        }

        public static string DRDPlugIn_Report_View_ReportSwitchGroup_bSingle {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportSwitchGroup_bSingle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Generate Report for current combination only.
        /// </summary>
        public static string DRDPlugIn_Report_View_ReportSwitchGroup_bSingleTT {
            get {
                return ResourceManager.GetString("DRDPlugIn_Report_View_ReportSwitchGroup_bSingleTT", resourceCulture);
            }
        }
    }
}
