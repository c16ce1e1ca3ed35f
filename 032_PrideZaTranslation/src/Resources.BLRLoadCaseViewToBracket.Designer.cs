namespace PrideZa.Translation {
    
    
    public partial class Resources {
        
        public static string BLRLoadCaseView_m1TT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_m1TT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_name {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_name", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_nameM1 {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_nameM1", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_nameTT {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_nameTT", resourceCulture);
            }
        }
        
        public static string BLRLoadCaseView_type {
            get {
                return ResourceManager.GetString("BLRLoadCaseView_type", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_editTT {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_editTT", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_factorPermanentFavourableULSCombi {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_factorPermanentFavourableULSCombi", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_factorPermanentUnfavourableULSCombi {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_factorPermanentUnfavourableULSCombi", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_factorReductionPermanent {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_factorReductionPermanent", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_generate {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_generate", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_generateTT {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_generateTT", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_lchead {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_lchead", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_name {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_name", resourceCulture);
            }
        }
        
        public static string BLRPermanentLoadGroupView_nameTT {
            get {
                return ResourceManager.GetString("BLRPermanentLoadGroupView_nameTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_AllZones {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_AllZones", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_AllZonesTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_AllZonesTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_Combination {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_Combination", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_CombinationsDescr {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_CombinationsDescr", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_CombinationsDescrTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_CombinationsDescrTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_CombinationTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_CombinationTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_ConcreteSetup {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_ConcreteSetup", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_ConcreteSetupTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_ConcreteSetupTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_DetailResults {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_DetailResults", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_DetailResultsTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_DetailResultsTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_Explanation {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_Explanation", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_ExtremeZone {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_ExtremeZone", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_ExtremeZoneTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_ExtremeZoneTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_LoadCases {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_LoadCases", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_LoadCasesTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_LoadCasesTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_Nonconformity {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_Nonconformity", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_NonconformityTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_NonconformityTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_Picture {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_Picture", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_PictureTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_PictureTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_SecondOrder {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_SecondOrder", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_SecondOrderExplTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_SecondOrderExplTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_SecondOrderTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_SecondOrderTT", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_SectionCheck {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_SectionCheck", resourceCulture);
            }
        }
        
        public static string BLRReportSetupControl_SectionCheckTT {
            get {
                return ResourceManager.GetString("BLRReportSetupControl_SectionCheckTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_allTypes {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_allTypes", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_allTypesTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_allTypesTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_blrExceptional {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_blrExceptional", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_blrExceptionalTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_blrExceptionalTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_blrExclusive {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_blrExclusive", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_blrExclusiveTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_blrExclusiveTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_blrNormal {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_blrNormal", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_blrNormalTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_blrNormalTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_calcTypes {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_calcTypes", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_calcTypesTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_calcTypesTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_RbnConSetup {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_RbnConSetup", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_RbnConSetupTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_RbnConSetupTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_RbnDetailRcs {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_RbnDetailRcs", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_RbnDetailRcsTT {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_RbnDetailRcsTT", resourceCulture);
            }
        }
        
        public static string BLRResourceDictionary_Summary {
            get {
                return ResourceManager.GetString("BLRResourceDictionary_Summary", resourceCulture);
            }
        }
        
        public static string BLRResultsView_bridgeLoadRating {
            get {
                return ResourceManager.GetString("BLRResultsView_bridgeLoadRating", resourceCulture);
            }
        }
        
        public static string BLRResultsView_M1PKTT {
            get {
                return ResourceManager.GetString("BLRResultsView_M1PKTT", resourceCulture);
            }
        }
        
        public static string BLRResultsView_ntTT {
            get {
                return ResourceManager.GetString("BLRResultsView_ntTT", resourceCulture);
            }
        }
        
        public static string BLRResultsView_Status {
            get {
                return ResourceManager.GetString("BLRResultsView_Status", resourceCulture);
            }
        }
        
        public static string BLRResultsView_type {
            get {
                return ResourceManager.GetString("BLRResultsView_type", resourceCulture);
            }
        }
        
        public static string BLRResultsView_Value {
            get {
                return ResourceManager.GetString("BLRResultsView_Value", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_checkBLR {
            get {
                return ResourceManager.GetString("BLRSectionsControl_checkBLR", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_checkBLRTT {
            get {
                return ResourceManager.GetString("BLRSectionsControl_checkBLRTT", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_checkPosTT {
            get {
                return ResourceManager.GetString("BLRSectionsControl_checkPosTT", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_deletePosition {
            get {
                return ResourceManager.GetString("BLRSectionsControl_deletePosition", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_name {
            get {
                return ResourceManager.GetString("BLRSectionsControl_name", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_nameTT {
            get {
                return ResourceManager.GetString("BLRSectionsControl_nameTT", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_position {
            get {
                return ResourceManager.GetString("BLRSectionsControl_position", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_positionTT {
            get {
                return ResourceManager.GetString("BLRSectionsControl_positionTT", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_ReferencePointPosTT {
            get {
                return ResourceManager.GetString("BLRSectionsControl_ReferencePointPosTT", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_sectionsHead {
            get {
                return ResourceManager.GetString("BLRSectionsControl_sectionsHead", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_totalPosition {
            get {
                return ResourceManager.GetString("BLRSectionsControl_totalPosition", resourceCulture);
            }
        }
        
        public static string BLRSectionsControl_totalPositionTT {
            get {
                return ResourceManager.GetString("BLRSectionsControl_totalPositionTT", resourceCulture);
            }
        }
        
        public static string BLRTypeGroup_settingGroup_Header {
            get {
                return ResourceManager.GetString("BLRTypeGroup_settingGroup_Header", resourceCulture);
            }
        }
        
        public static string BLRTypeGroup_viewSettingsGroup_Header {
            get {
                return ResourceManager.GetString("BLRTypeGroup_viewSettingsGroup_Header", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_check {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_check", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_checkTT {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_checkTT", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_combi_sls_char {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_combi_sls_char", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_combi_sls_freq {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_combi_sls_freq", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_combi_sls_quasi {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_combi_sls_quasi", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_combi_variable_uls {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_combi_variable_uls", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_editTT {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_editTT", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_gammaQ {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_gammaQ", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_generate {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_generate", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_generateTT {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_generateTT", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_lchead {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_lchead", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_name {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_name", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_nameTT {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_nameTT", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_nameubTT {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_nameubTT", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_psi0 {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_psi0", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_psi1 {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_psi1", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_psi2 {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_psi2", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_tt03 {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_tt03", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_type {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_type", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_typeBridge {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_typeBridge", resourceCulture);
            }
        }
        
        public static string BLRVariableLoadGroupView_userBridgehead {
            get {
                return ResourceManager.GetString("BLRVariableLoadGroupView_userBridgehead", resourceCulture);
            }
        }
        
        public static string Bolt {
            get {
                return ResourceManager.GetString("Bolt", resourceCulture);
            }
        }
        
        public static string Bolt_spacing {
            get {
                return ResourceManager.GetString("Bolt_spacing", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_change_string {
            get {
                return ResourceManager.GetString("BoltAssemblyView_change_string", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_clean {
            get {
                return ResourceManager.GetString("BoltAssemblyView_clean", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_copy {
            get {
                return ResourceManager.GetString("BoltAssemblyView_copy", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_copyTT {
            get {
                return ResourceManager.GetString("BoltAssemblyView_copyTT", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_delete_string {
            get {
                return ResourceManager.GetString("BoltAssemblyView_delete_string", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_edit_string {
            get {
                return ResourceManager.GetString("BoltAssemblyView_edit_string", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_mprl_string {
            get {
                return ResourceManager.GetString("BoltAssemblyView_mprl_string", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_name {
            get {
                return ResourceManager.GetString("BoltAssemblyView_name", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_tcss {
            get {
                return ResourceManager.GetString("BoltAssemblyView_tcss", resourceCulture);
            }
        }
        
        public static string BoltAssemblyView_type {
            get {
                return ResourceManager.GetString("BoltAssemblyView_type", resourceCulture);
            }
        }
        
        public static string Boltgrade {
            get {
                return ResourceManager.GetString("Boltgrade", resourceCulture);
            }
        }
        
        public static string BoltsCaptionFAT {
            get {
                return ResourceManager.GetString("BoltsCaptionFAT", resourceCulture);
            }
        }
        
        public static string BOMExport_exportBOM {
            get {
                return ResourceManager.GetString("BOMExport_exportBOM", resourceCulture);
            }
        }
        
        public static string BOMExport_exportBOMTT {
            get {
                return ResourceManager.GetString("BOMExport_exportBOMTT", resourceCulture);
            }
        }
        
        public static string BOMExport_exportGroup_Header {
            get {
                return ResourceManager.GetString("BOMExport_exportGroup_Header", resourceCulture);
            }
        }
        
        public static string BomGroup_bBXFTT {
            get {
                return ResourceManager.GetString("BomGroup_bBXFTT", resourceCulture);
            }
        }
        
        public static string BomGroup_bDXF {
            get {
                return ResourceManager.GetString("BomGroup_bDXF", resourceCulture);
            }
        }
        
        public static string BomGroup_dxfGroup_Header {
            get {
                return ResourceManager.GetString("BomGroup_dxfGroup_Header", resourceCulture);
            }
        }
        
        public static string BOMSetup_bomIntro_Text {
            get {
                return ResourceManager.GetString("BOMSetup_bomIntro_Text", resourceCulture);
            }
        }
        
        public static string BOMSetup_bomTitle_Text {
            get {
                return ResourceManager.GetString("BOMSetup_bomTitle_Text", resourceCulture);
            }
        }
        
        public static string BondedRodsAndSpotWeldedReinforcementNets {
            get {
                return ResourceManager.GetString("BondedRodsAndSpotWeldedReinforcementNets", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_AllowanceFactor {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_AllowanceFactor", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_AnchorageSetBegin {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_AnchorageSetBegin", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_AnchorageSetBeginTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_AnchorageSetBeginTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_AnchorageSetEnd {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_AnchorageSetEnd", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_AnchorageSetEndTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_AnchorageSetEndTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_Begin {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_Begin", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_BothBegin {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_BothBegin", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_BothEnd {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_BothEnd", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_DurationKeepingStress {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_DurationKeepingStress", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_DurationKeepingStressTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_DurationKeepingStressTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_DurationShorttermRelaxation {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_DurationShorttermRelaxation", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_End {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_End", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_FrictionCoefficient {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_FrictionCoefficient", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_FrictionCoefficientTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_FrictionCoefficientTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_Indication {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_Indication", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_IndicationTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_IndicationTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_InitialStressBegin {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_InitialStressBegin", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_InitialStressBeginTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_InitialStressBeginTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_InitialStressEnd {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_InitialStressEnd", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_InitialStressEndTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_InitialStressEndTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_LimitTendonStress {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_LimitTendonStress", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_LoadCasePrestressing {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_LoadCasePrestressing", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_MatEdit {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_MatEdit", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_Material {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_Material", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_MaterialTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_MaterialTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_MatFromMPRL {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_MatFromMPRL", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_MatToMPRL {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_MatToMPRL", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_Name {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_Name", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_NameTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_NameTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_NumberGroup {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_NumberGroup", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_NumberStrand {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_NumberStrand", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_NumberStrandTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_NumberStrandTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_StressCorrectingBegin {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_StressCorrectingBegin", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_StressCorrectingEnd {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_StressCorrectingEnd", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_StressingType {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_StressingType", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_StressingTypeTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_StressingTypeTT", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_Tendon_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_Tendon_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_UnintendedAngularChange {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_UnintendedAngularChange", resourceCulture);
            }
        }
        
        public static string BondedTendonPresenter_UnintendedAngularChangeTT {
            get {
                return ResourceManager.GetString("BondedTendonPresenter_UnintendedAngularChangeTT", resourceCulture);
            }
        }
        
        public static string Bootstrapper__MainWindow_mainHostCtrl_Title {
            get {
                return ResourceManager.GetString("Bootstrapper__MainWindow_mainHostCtrl_Title", resourceCulture);
            }
        }
        
        public static string Bootstrapper__MainWindow_navigatorHostCtrl_Title {
            get {
                return ResourceManager.GetString("Bootstrapper__MainWindow_navigatorHostCtrl_Title", resourceCulture);
            }
        }
        
        public static string Bootstrapper__MainWindow_propertyHostCtrl_Title {
            get {
                return ResourceManager.GetString("Bootstrapper__MainWindow_propertyHostCtrl_Title", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_BoxFl_shape_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_BoxFl_shape_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Flange_width_Text {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Flange_width_Text", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop0_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop0_ToolTip", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop1_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop1_ToolTip", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop2_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop2_ToolTip", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop3_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop3_ToolTip", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop4_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop4_ToolTip", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop5_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop5_ToolTip", resourceCulture);
            }
        }
        
        public static string BoxFlShapeControl_Prop6_ToolTip {
            get {
                return ResourceManager.GetString("BoxFlShapeControl_Prop6_ToolTip", resourceCulture);
            }
        }
        
        public static string Bracket_Main_Framework_Navigator_check {
            get {
                return ResourceManager.GetString("Bracket_Main_Framework_Navigator_check", resourceCulture);
            }
        }
        
        public static string Bracket_Main_Framework_Navigator_grProject {
            get {
                return ResourceManager.GetString("Bracket_Main_Framework_Navigator_grProject", resourceCulture);
            }
        }
        
        public static string Bracket_Main_Framework_Navigator_grProjectTT {
            get {
                return ResourceManager.GetString("Bracket_Main_Framework_Navigator_grProjectTT", resourceCulture);
            }
        }
        
        public static string Bracket_Main_Framework_Navigator_material {
            get {
                return ResourceManager.GetString("Bracket_Main_Framework_Navigator_material", resourceCulture);
            }
        }
        
        public static string Bracket_Main_Framework_Navigator_projectData {
            get {
                return ResourceManager.GetString("Bracket_Main_Framework_Navigator_projectData", resourceCulture);
            }
        }
        
        public static string Bracket_PlugIn_View_ReportSetupControl_css {
            get {
                return ResourceManager.GetString("Bracket_PlugIn_View_ReportSetupControl_css", resourceCulture);
            }
        }
        
        public static string Bracket_PlugIn_View_ReportSetupControl_cssTT {
            get {
                return ResourceManager.GetString("Bracket_PlugIn_View_ReportSetupControl_cssTT", resourceCulture);
            }
        }
        
        public static string Bracket_PlugIn_View_ReportSetupControl_material {
            get {
                return ResourceManager.GetString("Bracket_PlugIn_View_ReportSetupControl_material", resourceCulture);
            }
        }
        
        public static string Bracket_PlugIn_View_ReportSetupControl_materialTT {
            get {
                return ResourceManager.GetString("Bracket_PlugIn_View_ReportSetupControl_materialTT", resourceCulture);
            }
        }
        
        public static string Bracket_PlugIn_View_ReportSetupControl_projectData {
            get {
                return ResourceManager.GetString("Bracket_PlugIn_View_ReportSetupControl_projectData", resourceCulture);
            }
        }
        
        public static string Bracket_PlugIn_View_ReportSetupControl_projectDataTT {
            get {
                return ResourceManager.GetString("Bracket_PlugIn_View_ReportSetupControl_projectDataTT", resourceCulture);
            }
        }
    }
}
