namespace PrideZa.Translation {
    public partial class Resources {

        public static string RibonGroups_CheckCombinationGroup_editSlsFreq {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editSlsFreq", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_editSlsFreqTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editSlsFreqTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_editSlsQP {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editSlsQP", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_editSlsQPTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editSlsQPTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_editUls {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editUls", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_editUlsTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editUlsTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_NewExpl {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_NewExpl", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_NewKT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_NewKT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_NewTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_NewTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_slsChar {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_slsChar", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_slsCharTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_slsCharTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_slsFreq {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_slsFreq", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_slsFreqTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_slsFreqTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_slsQP {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_slsQP", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_slsQPTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_slsQPTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_uls {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_uls", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckCombinationGroup_ulsTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_ulsTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_CheckRibbonGroup_checkTT {
            get {
                return ResourceManager.GetString("RibonGroups_CheckRibbonGroup_checkTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_MbTT {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_MbTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_MtTT {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_MtTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_Mx {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_Mx", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_My {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_My", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_Mz {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_Mz", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_NTT {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_NTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_Nx {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_Nx", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_View3D {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_View3D", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_View3DTT {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_View3DTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_ViewUncoiled {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_ViewUncoiled", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_ViewUncoiledTT {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_ViewUncoiledTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_VTT {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_VTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_Vy {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_Vy", resourceCulture);
            }
        }
        
        public static string RibonGroups_Forces1DGroup_Vz {
            get {
                return ResourceManager.GetString("RibonGroups_Forces1DGroup_Vz", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllBrief {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllBrief", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllBriefTitle {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllBriefTitle", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllBriefToolTip {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllBriefToolTip", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllDetailed {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllDetailed", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllDetailedTitle {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllDetailedTitle", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllDetailedToolTip {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllDetailedToolTip", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllSettings {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllSettings", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllSettingsTitle {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllSettingsTitle", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllSettingsToolTip {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllSettingsToolTip", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllStandard {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllStandard", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllStandardTitle {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllStandardTitle", resourceCulture);
            }
        }
        
        public static string RibonGroups_ReportGroup_ReportAllStandardToolTip {
            get {
                return ResourceManager.GetString("RibonGroups_ReportGroup_ReportAllStandardToolTip", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Background2 {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Background2", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_BackgroundTT {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_BackgroundTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Current {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Current", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_CurrentTT {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_CurrentTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Members1D {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Members1D", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Members1DTT {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Members1DTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Members2D {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Members2D", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Members2DTT {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Members2DTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Nodes {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Nodes", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Nodes1DTT {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Nodes1DTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_StructModelLabelsGroup_Supports {
            get {
                return ResourceManager.GetString("RibonGroups_StructModelLabelsGroup_Supports", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewBeamGroup_View3D {
            get {
                return ResourceManager.GetString("RibonGroups_ViewBeamGroup_View3D", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewBeamGroup_View3DKT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewBeamGroup_View3DKT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewBeamGroup_View3DTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewBeamGroup_View3DTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewBeamGroup_ViewUncoiled {
            get {
                return ResourceManager.GetString("RibonGroups_ViewBeamGroup_ViewUncoiled", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewBeamGroup_ViewUncoiledKT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewBeamGroup_ViewUncoiledKT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewBeamGroup_ViewUncoiledTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewBeamGroup_ViewUncoiledTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_AllMembers {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_AllMembers", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_Background {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_Background", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_CurrentMember {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_CurrentMember", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_Extreme {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_Extreme", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_groupExtreme {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_groupExtreme", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_Labels {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_Labels", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_memberExtreme {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_memberExtreme", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_NoMember {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_NoMember", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_Offset {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_Offset", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_ResultsDiagrams {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_ResultsDiagrams", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewSettingGroupRes_Scale {
            get {
                return ResourceManager.GetString("RibonGroups_ViewSettingGroupRes_Scale", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_beamAxis {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_beamAxis", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_beamAxisTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_beamAxisTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_DimLines {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_DimLines", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_DimLinesTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_DimLinesTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_labelMember {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_labelMember", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_labelMemberTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_labelMemberTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_PlaneXY {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_PlaneXY", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_PlaneXYKT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_PlaneXYKT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_PlaneXYTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_PlaneXYTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_PlaneXZ {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_PlaneXZ", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_PlaneXZKT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_PlaneXZKT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_PlaneXZTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_PlaneXZTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_ScaleXY {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_ScaleXY", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_ScaleXYTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_ScaleXYTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_ScaleXZ {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_ScaleXZ", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_ScaleXZTT {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_ScaleXZTT", resourceCulture);
            }
        }
        
        public static string RibonGroups_ViewUncoiledGroup_UncoiledView {
            get {
                return ResourceManager.GetString("RibonGroups_ViewUncoiledGroup_UncoiledView", resourceCulture);
            }
        }
        
        public static string RodsDirectedFromTheCoilByMachineOrOtherwise {
            get {
                return ResourceManager.GetString("RodsDirectedFromTheCoilByMachineOrOtherwise", resourceCulture);
            }
        }
        
        public static string Rotation {
            get {
                return ResourceManager.GetString("Rotation", resourceCulture);
            }
        }
        
        public static string Russia_Steel {
            get {
                return ResourceManager.GetString("Russia_Steel", resourceCulture);
            }
        }
        
        public static string SavingData {
            get {
                return ResourceManager.GetString("SavingData", resourceCulture);
            }
        }
        
        public static string SavingProject {
            get {
                return ResourceManager.GetString("SavingProject", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_ScaleCss {
            get {
                return ResourceManager.GetString("ScaleGroupDS_ScaleCss", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_ScaleCssTT {
            get {
                return ResourceManager.GetString("ScaleGroupDS_ScaleCssTT", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_scaleGroup_Header {
            get {
                return ResourceManager.GetString("ScaleGroupDS_scaleGroup_Header", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_ScaleMember {
            get {
                return ResourceManager.GetString("ScaleGroupDS_ScaleMember", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_ScaleMemberTT {
            get {
                return ResourceManager.GetString("ScaleGroupDS_ScaleMemberTT", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_ScaleResult {
            get {
                return ResourceManager.GetString("ScaleGroupDS_ScaleResult", resourceCulture);
            }
        }
        
        public static string ScaleGroupDS_ScaleResultTT {
            get {
                return ResourceManager.GetString("ScaleGroupDS_ScaleResultTT", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_ScaleCss {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_ScaleCss", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_ScaleCssTT {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_ScaleCssTT", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_scaleGroup_Header {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_scaleGroup_Header", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_ScaleMember {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_ScaleMember", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_ScaleMemberTT {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_ScaleMemberTT", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_ScaleResult {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_ScaleResult", resourceCulture);
            }
        }
        
        public static string ScaleGroupDSFluent_ScaleResultTT {
            get {
                return ResourceManager.GetString("ScaleGroupDSFluent_ScaleResultTT", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_scaleCss {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_scaleCss", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_scaleCssTT {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_scaleCssTT", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_scaleForce {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_scaleForce", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_scaleForceTT {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_scaleForceTT", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_scaleMoment {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_scaleMoment", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_scaleMomentTT {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_scaleMomentTT", resourceCulture);
            }
        }
        
        public static string ScalePresentSetupGroupBox_ScalePresentSetup_Header {
            get {
                return ResourceManager.GetString("ScalePresentSetupGroupBox_ScalePresentSetup_Header", resourceCulture);
            }
        }
        
        public static string ScaleSettingsGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("ScaleSettingsGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string ScalesGroup_scales_Header {
            get {
                return ResourceManager.GetString("ScalesGroup_scales_Header", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_AntialiasingTT {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_AntialiasingTT", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_dmFSAA_Content {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_dmFSAA_Content", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_dmFSAASamleNLbl_Content {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_dmFSAASamleNLbl_Content", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_dmHWAcc_Content {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_dmHWAcc_Content", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_dmIntro_Text {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_dmIntro_Text", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_dmShade_Content {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_dmShade_Content", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_dmTitle_Text {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_dmTitle_Text", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_enale1DTextures {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_enale1DTextures", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_enale1DTexturesTT {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_enale1DTexturesTT", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_HardwareAccelTT {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_HardwareAccelTT", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_IncompatibleAdapters {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_IncompatibleAdapters", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_Renderer_Direct3D {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_Renderer_Direct3D", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_Renderer_OpenGL {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_Renderer_OpenGL", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_RendererTT {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_RendererTT", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_x16 {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_x16", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_x2 {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_x2", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_x4 {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_x4", resourceCulture);
            }
        }
        
        public static string Scene3DSetupControl_x8 {
            get {
                return ResourceManager.GetString("Scene3DSetupControl_x8", resourceCulture);
            }
        }
        
        public static string SceneControl3D_zoomAll_Header {
            get {
                return ResourceManager.GetString("SceneControl3D_zoomAll_Header", resourceCulture);
            }
        }
        
        public static string TortetraSDKError {
            get {
                return ResourceManager.GetString("TortetraSDKError", resourceCulture);
            }
        }
        
        public static string Searchbox_settings_default_text {
            get {
                return ResourceManager.GetString("Searchbox_settings_default_text", resourceCulture);
            }
        }
        
        public static string Searchbox_settings_no_settings_found_text {
            get {
                return ResourceManager.GetString("Searchbox_settings_no_settings_found_text", resourceCulture);
            }
        }
        
        public static string SearchOnIdea {
            get {
                return ResourceManager.GetString("SearchOnIdea", resourceCulture);
            }
        }
        
        public static string SeatReservationExpired {
            get {
                return ResourceManager.GetString("SeatReservationExpired", resourceCulture);
            }
        }
        
        public static string Section {
            get {
                return ResourceManager.GetString("Section", resourceCulture);
            }
        }
        
        public static string SectionAnalysis {
            get {
                return ResourceManager.GetString("SectionAnalysis", resourceCulture);
            }
        }
        
        public static string SectionCheckForExtremeLoadEffect {
            get {
                return ResourceManager.GetString("SectionCheckForExtremeLoadEffect", resourceCulture);
            }
        }
        
        public static string SectionCheckSummaryBlock_Check_Value {
            get {
                return ResourceManager.GetString("SectionCheckSummaryBlock_Check_Value", resourceCulture);
            }
        }
        
        public static string SectionCheckSummaryBlock_Description_Text {
            get {
                return ResourceManager.GetString("SectionCheckSummaryBlock_Description_Text", resourceCulture);
            }
        }
        
        public static string SectionCheckSummaryBlock_Header0_Text {
            get {
                return ResourceManager.GetString("SectionCheckSummaryBlock_Header0_Text", resourceCulture);
            }
        }
        
        public static string SectionCheckSummaryBlock_Member {
            get {
                return ResourceManager.GetString("SectionCheckSummaryBlock_Member", resourceCulture);
            }
        }
        
        public static string SectionCheckSummaryBlock_Section {
            get {
                return ResourceManager.GetString("SectionCheckSummaryBlock_Section", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Age_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_Age_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Char {
            get {
                return ResourceManager.GetString("SectionDataProp_Char", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Check_Header {
            get {
                return ResourceManager.GetString("SectionDataProp_Check_Header", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Current_Section_Header {
            get {
                return ResourceManager.GetString("SectionDataProp_Current_Section_Header", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Exposure_Class_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_Exposure_Class_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Extreme_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_Extreme_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Forces_Header {
            get {
                return ResourceManager.GetString("SectionDataProp_Forces_Header", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Freq {
            get {
                return ResourceManager.GetString("SectionDataProp_Freq", resourceCulture);
            }
        }
        
        public static string SectionDataProp_ImportStatusText_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_ImportStatusText_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Member_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_Member_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Project_Data_Header {
            get {
                return ResourceManager.GetString("SectionDataProp_Project_Data_Header", resourceCulture);
            }
        }
        
        public static string SectionDataProp_QP {
            get {
                return ResourceManager.GetString("SectionDataProp_QP", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Section_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_Section_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_StagedMessage_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_StagedMessage_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_Type_Text {
            get {
                return ResourceManager.GetString("SectionDataProp_Type_Text", resourceCulture);
            }
        }
        
        public static string SectionDataProp_ULS {
            get {
                return ResourceManager.GetString("SectionDataProp_ULS", resourceCulture);
            }
        }
        
        public static string SectionExtremeBriefProtocol_Check_Value {
            get {
                return ResourceManager.GetString("SectionExtremeBriefProtocol_Check_Value", resourceCulture);
            }
        }
        
        public static string SectionExtremeBriefProtocol_ExtremeName {
            get {
                return ResourceManager.GetString("SectionExtremeBriefProtocol_ExtremeName", resourceCulture);
            }
        }
    }
}
