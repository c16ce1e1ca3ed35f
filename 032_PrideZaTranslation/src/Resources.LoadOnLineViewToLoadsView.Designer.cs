namespace PrideZa.Translation {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string LoadOnLineView_deleteLineLoadToolTip {
            get {
                return ResourceManager.GetString("LoadOnLineView_deleteLineLoadToolTip", resourceCulture);
            }
        }
        
        public static string LoadOnLineView_llhead {
            get {
                return ResourceManager.GetString("LoadOnLineView_llhead", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceDataControl_Fz {
            get {
                return ResourceManager.GetString("LoadOnSurfaceDataControl_Fz", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceDataControl_Id {
            get {
                return ResourceManager.GetString("LoadOnSurfaceDataControl_Id", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceDataControl_Nodes {
            get {
                return ResourceManager.GetString("LoadOnSurfaceDataControl_Nodes", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceDataControl_PatchLoads {
            get {
                return ResourceManager.GetString("LoadOnSurfaceDataControl_PatchLoads", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceView_deletePatchLoadToolTip {
            get {
                return ResourceManager.GetString("LoadOnSurfaceView_deletePatchLoadToolTip", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceView_plhead {
            get {
                return ResourceManager.GetString("LoadOnSurfaceView_plhead", resourceCulture);
            }
        }
        
        public static string LoadOnSurfaceView_pll {
            get {
                return ResourceManager.GetString("LoadOnSurfaceView_pll", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_displayEdgeDes {
            get {
                return ResourceManager.GetString("LoadOperationGroup_displayEdgeDes", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_displayEdges {
            get {
                return ResourceManager.GetString("LoadOperationGroup_displayEdges", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_displayEdgeTT {
            get {
                return ResourceManager.GetString("LoadOperationGroup_displayEdgeTT", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_displayVertex {
            get {
                return ResourceManager.GetString("LoadOperationGroup_displayVertex", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_displayVertexDes {
            get {
                return ResourceManager.GetString("LoadOperationGroup_displayVertexDes", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_displayVertexTT {
            get {
                return ResourceManager.GetString("LoadOperationGroup_displayVertexTT", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sdisplayLoad {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sdisplayLoad", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sdisplayLoadhead {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sdisplayLoadhead", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sdisplayLoadTT {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sdisplayLoadTT", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sdisplayPlatehead {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sdisplayPlatehead", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sdisplayPlates {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sdisplayPlates", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sdisplayPlateTT {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sdisplayPlateTT", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sLoadCase {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sLoadCase", resourceCulture);
            }
        }
        
        public static string LoadOperationGroup_sLoadCasehead {
            get {
                return ResourceManager.GetString("LoadOperationGroup_sLoadCasehead", resourceCulture);
            }
        }
        
        public static string LoadPlacementGroup_LoadImpulseGroup_Header {
            get {
                return ResourceManager.GetString("LoadPlacementGroup_LoadImpulseGroup_Header", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_beam_id {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_beam_id", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_beaTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_beaTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_delete_string {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_delete_string", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_deleteLL_string {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_deleteLL_string", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_fx {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_fx", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_fxTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_fxTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_fy {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_fy", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_fyTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_fyTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_fz {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_fz", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_fzTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_fzTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_llhead {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_llhead", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_mx {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_mx", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_mxTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_mxTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_my {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_my", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_myTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_myTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_pos {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_pos", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_position {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_position", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_posTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_posTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_px {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_px", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_pxTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_pxTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_py {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_py", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_pyTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_pyTT", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_pz {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_pz", resourceCulture);
            }
        }
        
        public static string LoadPoint2OnBeamView_pzTT {
            get {
                return ResourceManager.GetString("LoadPoint2OnBeamView_pzTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_Angle {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_Angle", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_Beam {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_Beam", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_Direction {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_Direction", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_LL {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_LL", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_Position {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_Position", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_Size {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_Size", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_System {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_System", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamDataControl_X {
            get {
                return ResourceManager.GetString("LoadPointOnBeamDataControl_X", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_angle {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_angle", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_angTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_angTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_beam_id {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_beam_id", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_beaTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_beaTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_delete_string {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_delete_string", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_deleteLL_string {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_deleteLL_string", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_direction {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_direction", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_dirTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_dirTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_ey {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_ey", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_eyTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_eyTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_ez {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_ez", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_ezTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_ezTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_llhead {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_llhead", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_load {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_load", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_location {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_location", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_memb {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_memb", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_pos {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_pos", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_position {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_position", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_posTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_posTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_sizeTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_sizeTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_struct {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_struct", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_system {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_system", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_sysTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_sysTT", resourceCulture);
            }
        }
        
        public static string LoadPointOnBeamView_xTT {
            get {
                return ResourceManager.GetString("LoadPointOnBeamView_xTT", resourceCulture);
            }
        }
        
        public static string LoadPresentationGroup_loads_Header {
            get {
                return ResourceManager.GetString("LoadPresentationGroup_loads_Header", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_AllBelowEach_Description {
            get {
                return ResourceManager.GetString("LoadPresentationView_AllBelowEach_Description", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_ByViewPlane_Description {
            get {
                return ResourceManager.GetString("LoadPresentationView_ByViewPlane_Description", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_eqLoadPen_Text {
            get {
                return ResourceManager.GetString("LoadPresentationView_eqLoadPen_Text", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_loadPen_Text {
            get {
                return ResourceManager.GetString("LoadPresentationView_loadPen_Text", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_placementsType_Text {
            get {
                return ResourceManager.GetString("LoadPresentationView_placementsType_Text", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_resLoadPen_Text {
            get {
                return ResourceManager.GetString("LoadPresentationView_resLoadPen_Text", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_thisControl_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("LoadPresentationView_thisControl_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_txtHeight_Text {
            get {
                return ResourceManager.GetString("LoadPresentationView_txtHeight_Text", resourceCulture);
            }
        }
        
        public static string LoadPresentationView_txtHeightAbs_Text {
            get {
                return ResourceManager.GetString("LoadPresentationView_txtHeightAbs_Text", resourceCulture);
            }
        }
        
        public static string Loads {
            get {
                return ResourceManager.GetString("Loads", resourceCulture);
            }
        }
        
        public static string Loads_general {
            get {
                return ResourceManager.GetString("Loads_general", resourceCulture);
            }
        }
        
        public static string Loads_View_Ribbon_ResourcesDictionary_scale {
            get {
                return ResourceManager.GetString("Loads_View_Ribbon_ResourcesDictionary_scale", resourceCulture);
            }
        }
        
        public static string Loads_View_Ribbon_ResourcesDictionary_scaleTT {
            get {
                return ResourceManager.GetString("Loads_View_Ribbon_ResourcesDictionary_scaleTT", resourceCulture);
            }
        }
        
        public static string LoadsAndCombinationsView_newCombination {
            get {
                return ResourceManager.GetString("LoadsAndCombinationsView_newCombination", resourceCulture);
            }
        }
        
        public static string LoadsAndCombinationsView_newLoadCase {
            get {
                return ResourceManager.GetString("LoadsAndCombinationsView_newLoadCase", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_Extreme {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_Extreme", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_Member {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_Member", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_No {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_No", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_ResultScaleTT {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_ResultScaleTT", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_Scale {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_Scale", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_title_Header {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_title_Header", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_TypeExtremeMemberToolTip {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_TypeExtremeMemberToolTip", resourceCulture);
            }
        }
        
        public static string LoadScaleGroupBox_TypeExtremeNoToolTip {
            get {
                return ResourceManager.GetString("LoadScaleGroupBox_TypeExtremeNoToolTip", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_ForcesGroup3DHeader {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_ForcesGroup3DHeader", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_LineInternalForcesLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_LineInternalForcesLoadsHeader", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_LineLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_LineLoadsHeader", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_model {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_model", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_PointLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_PointLoadsHeader", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_SElCmdDialog_Title {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_SElCmdDialog_Title", resourceCulture);
            }
        }
        
        public static string LoadsCmdSelectDialog_SurfaceLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsCmdSelectDialog_SurfaceLoadsHeader", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_all {
            get {
                return ResourceManager.GetString("LoadSettingGroup_all", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_Distance {
            get {
                return ResourceManager.GetString("LoadSettingGroup_Distance", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_DistanceKT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_DistanceKT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_DistanceTT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_DistanceTT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_EqLoadAllTT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_EqLoadAllTT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_EqLoadLcpTT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_EqLoadLcpTT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_EqLoadSelectedTT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_EqLoadSelectedTT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_lcp {
            get {
                return ResourceManager.GetString("LoadSettingGroup_lcp", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_LoadSettingGroup_Header {
            get {
                return ResourceManager.GetString("LoadSettingGroup_LoadSettingGroup_Header", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_MaxAngleChange {
            get {
                return ResourceManager.GetString("LoadSettingGroup_MaxAngleChange", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_MaxAngleChangeKT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_MaxAngleChangeKT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_MaxAngleChangeTT {
            get {
                return ResourceManager.GetString("LoadSettingGroup_MaxAngleChangeTT", resourceCulture);
            }
        }
        
        public static string LoadSettingGroup_selected {
            get {
                return ResourceManager.GetString("LoadSettingGroup_selected", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_delete_string {
            get {
                return ResourceManager.GetString("LoadSettlementView_delete_string", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_deleteLL_string {
            get {
                return ResourceManager.GetString("LoadSettlementView_deleteLL_string", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_llhead {
            get {
                return ResourceManager.GetString("LoadSettlementView_llhead", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_load {
            get {
                return ResourceManager.GetString("LoadSettlementView_load", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_ndTT {
            get {
                return ResourceManager.GetString("LoadSettlementView_ndTT", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_supp {
            get {
                return ResourceManager.GetString("LoadSettlementView_supp", resourceCulture);
            }
        }
        
        public static string LoadSettlementView_szTT {
            get {
                return ResourceManager.GetString("LoadSettlementView_szTT", resourceCulture);
            }
        }
        
        public static string LoadsTT {
            get {
                return ResourceManager.GetString("LoadsTT", resourceCulture);
            }
        }
        
        public static string LoadsView_Abspos {
            get {
                return ResourceManager.GetString("LoadsView_Abspos", resourceCulture);
            }
        }
        
        public static string LoadsView_AbsposTT {
            get {
                return ResourceManager.GetString("LoadsView_AbsposTT", resourceCulture);
            }
        }
        
        public static string LoadsView_actualLC {
            get {
                return ResourceManager.GetString("LoadsView_actualLC", resourceCulture);
            }
        }
        
        public static string LoadsView_addIntForcesTT {
            get {
                return ResourceManager.GetString("LoadsView_addIntForcesTT", resourceCulture);
            }
        }
        
        public static string LoadsView_all {
            get {
                return ResourceManager.GetString("LoadsView_all", resourceCulture);
            }
        }
        
        public static string LoadsView_allLineLoadsTT {
            get {
                return ResourceManager.GetString("LoadsView_allLineLoadsTT", resourceCulture);
            }
        }
        
        public static string LoadsView_allPointLoadsTT {
            get {
                return ResourceManager.GetString("LoadsView_allPointLoadsTT", resourceCulture);
            }
        }
        
        public static string LoadsView_allTT {
            get {
                return ResourceManager.GetString("LoadsView_allTT", resourceCulture);
            }
        }
        
        public static string LoadsView_CalcCaseType {
            get {
                return ResourceManager.GetString("LoadsView_CalcCaseType", resourceCulture);
            }
        }
        
        public static string LoadsView_check {
            get {
                return ResourceManager.GetString("LoadsView_check", resourceCulture);
            }
        }
        
        public static string LoadsView_checkTT {
            get {
                return ResourceManager.GetString("LoadsView_checkTT", resourceCulture);
            }
        }
        
        public static string LoadsView_copy {
            get {
                return ResourceManager.GetString("LoadsView_copy", resourceCulture);
            }
        }
        
        public static string LoadsView_copyCalcCaseTT {
            get {
                return ResourceManager.GetString("LoadsView_copyCalcCaseTT", resourceCulture);
            }
        }
        
        public static string LoadsView_copyLineLoadTT {
            get {
                return ResourceManager.GetString("LoadsView_copyLineLoadTT", resourceCulture);
            }
        }
        
        public static string LoadsView_copyLoadImpulseTT {
            get {
                return ResourceManager.GetString("LoadsView_copyLoadImpulseTT", resourceCulture);
            }
        }
        
        public static string LoadsView_copyPointLoadTT {
            get {
                return ResourceManager.GetString("LoadsView_copyPointLoadTT", resourceCulture);
            }
        }
        
        public static string LoadsView_copyTT {
            get {
                return ResourceManager.GetString("LoadsView_copyTT", resourceCulture);
            }
        }
        
        public static string LoadsView_delete {
            get {
                return ResourceManager.GetString("LoadsView_delete", resourceCulture);
            }
        }
        
        public static string LoadsView_deleteAll {
            get {
                return ResourceManager.GetString("LoadsView_deleteAll", resourceCulture);
            }
        }
        
        public static string LoadsView_deleteAllLoadImpulseTT {
            get {
                return ResourceManager.GetString("LoadsView_deleteAllLoadImpulseTT", resourceCulture);
            }
        }
        
        public static string LoadsView_deleteCalcCaseTT {
            get {
                return ResourceManager.GetString("LoadsView_deleteCalcCaseTT", resourceCulture);
            }
        }
        
        public static string LoadsView_deleteIntForcesTT {
            get {
                return ResourceManager.GetString("LoadsView_deleteIntForcesTT", resourceCulture);
            }
        }
        
        public static string LoadsView_des {
            get {
                return ResourceManager.GetString("LoadsView_des", resourceCulture);
            }
        }
        
        public static string LoadsView_descr {
            get {
                return ResourceManager.GetString("LoadsView_descr", resourceCulture);
            }
        }
        
        public static string LoadsView_Description {
            get {
                return ResourceManager.GetString("LoadsView_Description", resourceCulture);
            }
        }
        
        public static string LoadsView_eccentricity {
            get {
                return ResourceManager.GetString("LoadsView_eccentricity", resourceCulture);
            }
        }
        
        public static string LoadsView_eccentricityTT {
            get {
                return ResourceManager.GetString("LoadsView_eccentricityTT", resourceCulture);
            }
        }
        
        public static string LoadsView_equilibriumForce {
            get {
                return ResourceManager.GetString("LoadsView_equilibriumForce", resourceCulture);
            }
        }
        
        public static string LoadsView_equilibriumForceFrameJoint {
            get {
                return ResourceManager.GetString("LoadsView_equilibriumForceFrameJoint", resourceCulture);
            }
        }
        
        public static string LoadsView_expl {
            get {
                return ResourceManager.GetString("LoadsView_expl", resourceCulture);
            }
        }
        
        public static string LoadsView_explCapacity1 {
            get {
                return ResourceManager.GetString("LoadsView_explCapacity1", resourceCulture);
            }
        }
        
        public static string LoadsView_explp {
            get {
                return ResourceManager.GetString("LoadsView_explp", resourceCulture);
            }
        }
        
        public static string LoadsView_hAbsPosition_Header {
            get {
                return ResourceManager.GetString("LoadsView_hAbsPosition_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_hMxp_Header {
            get {
                return ResourceManager.GetString("LoadsView_hMxp_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_hMyp_Header {
            get {
                return ResourceManager.GetString("LoadsView_hMyp_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_hMzp_Header {
            get {
                return ResourceManager.GetString("LoadsView_hMzp_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_hN_Header {
            get {
                return ResourceManager.GetString("LoadsView_hN_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_horizontal {
            get {
                return ResourceManager.GetString("LoadsView_horizontal", resourceCulture);
            }
        }
        
        public static string LoadsView_horizontalTT {
            get {
                return ResourceManager.GetString("LoadsView_horizontalTT", resourceCulture);
            }
        }
        
        public static string LoadsView_hVyp_Header {
            get {
                return ResourceManager.GetString("LoadsView_hVyp_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_hVzp_Header {
            get {
                return ResourceManager.GetString("LoadsView_hVzp_Header", resourceCulture);
            }
        }
        
        public static string LoadsView_InternalForcesDistribution {
            get {
                return ResourceManager.GetString("LoadsView_InternalForcesDistribution", resourceCulture);
            }
        }
        
        public static string LoadsView_InternalForcesHeader {
            get {
                return ResourceManager.GetString("LoadsView_InternalForcesHeader", resourceCulture);
            }
        }
        
        public static string LoadsView_InternalForcesInEnds {
            get {
                return ResourceManager.GetString("LoadsView_InternalForcesInEnds", resourceCulture);
            }
        }
        
        public static string LoadsView_LineLoadsHeader {
            get {
                return ResourceManager.GetString("LoadsView_LineLoadsHeader", resourceCulture);
            }
        }
        
        public static string LoadsView_load {
            get {
                return ResourceManager.GetString("LoadsView_load", resourceCulture);
            }
        }
        
        public static string LoadsView_loadbalanceTitle {
            get {
                return ResourceManager.GetString("LoadsView_loadbalanceTitle", resourceCulture);
            }
        }
        
        public static string LoadsView_LoadCase {
            get {
                return ResourceManager.GetString("LoadsView_LoadCase", resourceCulture);
            }
        }
        
        public static string LoadsView_LoadCases {
            get {
                return ResourceManager.GetString("LoadsView_LoadCases", resourceCulture);
            }
        }
        
        public static string LoadsView_loadExtremeDescription {
            get {
                return ResourceManager.GetString("LoadsView_loadExtremeDescription", resourceCulture);
            }
        }
        
        public static string LoadsView_loadHeader {
            get {
                return ResourceManager.GetString("LoadsView_loadHeader", resourceCulture);
            }
        }
        
        public static string LoadsView_loadHeaderTT {
            get {
                return ResourceManager.GetString("LoadsView_loadHeaderTT", resourceCulture);
            }
        }
        
        public static string LoadsView_LoadsHeader {
            get {
                return ResourceManager.GetString("LoadsView_LoadsHeader", resourceCulture);
            }
        }
        
        public static string LoadsView_Member1 {
            get {
                return ResourceManager.GetString("LoadsView_Member1", resourceCulture);
            }
        }
        
        public static string LoadsView_member2 {
            get {
                return ResourceManager.GetString("LoadsView_member2", resourceCulture);
            }
        }
        
        public static string LoadsView_Name {
            get {
                return ResourceManager.GetString("LoadsView_Name", resourceCulture);
            }
        }
        
        public static string LoadsView_newCombination {
            get {
                return ResourceManager.GetString("LoadsView_newCombination", resourceCulture);
            }
        }
        
        public static string LoadsView_newCombinationTT {
            get {
                return ResourceManager.GetString("LoadsView_newCombinationTT", resourceCulture);
            }
        }
    }
}
