namespace PrideZa.Translation
{
    public partial class Resources {
        
        public static string Report_ReportGroup_ReportAllSettings {
            get {
                return ResourceManager.GetString("Report_ReportGroup_ReportAllSettings", resourceCulture);
            }
        }
        
        public static string Report_ReportGroup_ReportAllSettingsTitle {
            get {
                return ResourceManager.GetString("Report_ReportGroup_ReportAllSettingsTitle", resourceCulture);
            }
        }
        
        public static string Report_ReportGroup_ReportAllSettingsToolTip {
            get {
                return ResourceManager.GetString("Report_ReportGroup_ReportAllSettingsToolTip", resourceCulture);
            }
        }
        
        public static string Report_ReportGroup_ReportAllStandard {
            get {
                return ResourceManager.GetString("Report_ReportGroup_ReportAllStandard", resourceCulture);
            }
        }
        
        public static string Report_ReportGroup_ReportAllStandardTitle {
            get {
                return ResourceManager.GetString("Report_ReportGroup_ReportAllStandardTitle", resourceCulture);
            }
        }
        
        public static string Report_ReportGroup_ReportAllStandardToolTip {
            get {
                return ResourceManager.GetString("Report_ReportGroup_ReportAllStandardToolTip", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_constrStage {
            get {
                return ResourceManager.GetString("ReportBriefControl_constrStage", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageCasting {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageCasting", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageCastingOfCompositeSlab {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageCastingOfCompositeSlab", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageCastingOfCompositeSlabTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageCastingOfCompositeSlabTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageCastingTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageCastingTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageEndOfDesignWorkingLife {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageEndOfDesignWorkingLife", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageEndOfDesignWorkingLifeTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageEndOfDesignWorkingLifeTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageFinalSupports {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageFinalSupports", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageFinalSupportsAndPostTensioning {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageFinalSupportsAndPostTensioning", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageFinalSupportsAndPostTensioningTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageFinalSupportsAndPostTensioningTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageFinalSupportsTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageFinalSupportsTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageGeneralConstruction {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageGeneralConstruction", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageGeneralConstructionTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageGeneralConstructionTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageGeneralService {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageGeneralService", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageGeneralServiceTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageGeneralServiceTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStagePostTensioning {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStagePostTensioning", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStagePostTensioningTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStagePostTensioningTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageStorageYard {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageStorageYard", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageStorageYardTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageStorageYardTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageSuperimposedDeadLoad {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageSuperimposedDeadLoad", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageSuperimposedDeadLoadTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageSuperimposedDeadLoadTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageTemporarySupports {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageTemporarySupports", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageTemporarySupportsTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageTemporarySupportsTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageTransferOfPrestressing {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageTransferOfPrestressing", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageTransferOfPrestressingTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageTransferOfPrestressingTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageTransport {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageTransport", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_ConstrStageTransportTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_ConstrStageTransportTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_CSSExtreme {
            get {
                return ResourceManager.GetString("ReportBriefControl_CSSExtreme", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_CSSExtremeTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_CSSExtremeTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_GlobalExtreme {
            get {
                return ResourceManager.GetString("ReportBriefControl_GlobalExtreme", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_GlobalExtremeTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_GlobalExtremeTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_MemberExtreme {
            get {
                return ResourceManager.GetString("ReportBriefControl_MemberExtreme", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_MemberExtremeTT {
            get {
                return ResourceManager.GetString("ReportBriefControl_MemberExtremeTT", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_Stage {
            get {
                return ResourceManager.GetString("ReportBriefControl_Stage", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_StageToolTip {
            get {
                return ResourceManager.GetString("ReportBriefControl_StageToolTip", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx1 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx1", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx15 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx15", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx16 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx16", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx2 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx2", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx3 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx3", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx4 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx4", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx5 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx5", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx6 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx6", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx7 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx7", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx8 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx8", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx9 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx9", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_tx91 {
            get {
                return ResourceManager.GetString("ReportBriefControl_tx91", resourceCulture);
            }
        }
        
        public static string ReportBriefControl_userDefForces {
            get {
                return ResourceManager.GetString("ReportBriefControl_userDefForces", resourceCulture);
            }
        }
        
        public static string ReportDataView_titleReportSetting {
            get {
                return ResourceManager.GetString("ReportDataView_titleReportSetting", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_CelkoveIFTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_CelkoveIFTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_Combination {
            get {
                return ResourceManager.GetString("ReportDetailedControl_Combination", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_CombinationTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_CombinationTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_constrStage {
            get {
                return ResourceManager.GetString("ReportDetailedControl_constrStage", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageCasting {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageCasting", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageCastingOfCompositeSlab {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageCastingOfCompositeSlab", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageCastingOfCompositeSlabTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageCastingOfCompositeSlabTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageCastingTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageCastingTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageEndOfDesignWorkingLife {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageEndOfDesignWorkingLife", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageEndOfDesignWorkingLifeTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageEndOfDesignWorkingLifeTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageFinalSupports {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageFinalSupports", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageFinalSupportsAndPostTensioning {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageFinalSupportsAndPostTensioning", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageFinalSupportsAndPostTensioningTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageFinalSupportsAndPostTensioningTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageFinalSupportsTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageFinalSupportsTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageGeneralConstruction {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageGeneralConstruction", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageGeneralConstructionTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageGeneralConstructionTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageGeneralService {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageGeneralService", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageGeneralServiceTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageGeneralServiceTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStagePostTensioning {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStagePostTensioning", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStagePostTensioningTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStagePostTensioningTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageStorageYard {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageStorageYard", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageStorageYardTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageStorageYardTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageSuperimposedDeadLoad {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageSuperimposedDeadLoad", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageSuperimposedDeadLoadTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageSuperimposedDeadLoadTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageTemporarySupports {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageTemporarySupports", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageTemporarySupportsTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageTemporarySupportsTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageTransferOfPrestressing {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageTransferOfPrestressing", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageTransferOfPrestressingTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageTransferOfPrestressingTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageTransport {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageTransport", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ConstrStageTransportTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ConstrStageTransportTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_CrossSection {
            get {
                return ResourceManager.GetString("ReportDetailedControl_CrossSection", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_CrossSectionTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_CrossSectionTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_CSSExtreme {
            get {
                return ResourceManager.GetString("ReportDetailedControl_CSSExtreme", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_CSSExtremeTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_CSSExtremeTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_DesignGroup {
            get {
                return ResourceManager.GetString("ReportDetailedControl_DesignGroup", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_DesignGroupDrawing {
            get {
                return ResourceManager.GetString("ReportDetailedControl_DesignGroupDrawing", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_DesignGroupDrawingTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_DesignGroupDrawingTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_DesignGroupTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_DesignGroupTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_DesignMember {
            get {
                return ResourceManager.GetString("ReportDetailedControl_DesignMember", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_DesignMemberTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_DesignMemberTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_GlobalExtreme {
            get {
                return ResourceManager.GetString("ReportDetailedControl_GlobalExtreme", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_GlobalExtremeTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_GlobalExtremeTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_IdealIFTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_IdealIFTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_LargeDrawing {
            get {
                return ResourceManager.GetString("ReportDetailedControl_LargeDrawing", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_Material {
            get {
                return ResourceManager.GetString("ReportDetailedControl_Material", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_MaterialTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_MaterialTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_MemberExtreme {
            get {
                return ResourceManager.GetString("ReportDetailedControl_MemberExtreme", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_MemberExtremeTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_MemberExtremeTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_NoneDrawing {
            get {
                return ResourceManager.GetString("ReportDetailedControl_NoneDrawing", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_NormalDrawing {
            get {
                return ResourceManager.GetString("ReportDetailedControl_NormalDrawing", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ProjectData {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ProjectData", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_ProjectDataTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_ProjectDataTT", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_Stage {
            get {
                return ResourceManager.GetString("ReportDetailedControl_Stage", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_StageToolTip {
            get {
                return ResourceManager.GetString("ReportDetailedControl_StageToolTip", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx1 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx1", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx10 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx10", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx11 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx11", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx12 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx12", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx13 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx13", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx14 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx14", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx15 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx15", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx16 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx16", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx2 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx2", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx3 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx3", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx4 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx4", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx5 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx5", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx6 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx6", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx7 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx7", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx71 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx71", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx72 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx72", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx8 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx8", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx9 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx9", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_tx91 {
            get {
                return ResourceManager.GetString("ReportDetailedControl_tx91", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_txInt {
            get {
                return ResourceManager.GetString("ReportDetailedControl_txInt", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_userDefForces {
            get {
                return ResourceManager.GetString("ReportDetailedControl_userDefForces", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_userDefForcesDet {
            get {
                return ResourceManager.GetString("ReportDetailedControl_userDefForcesDet", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_userDefForcesPict {
            get {
                return ResourceManager.GetString("ReportDetailedControl_userDefForcesPict", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_UseSvg {
            get {
                return ResourceManager.GetString("ReportDetailedControl_UseSvg", resourceCulture);
            }
        }
        
        public static string ReportDetailedControl_UseSvgTT {
            get {
                return ResourceManager.GetString("ReportDetailedControl_UseSvgTT", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button1_Header {
            get {
                return ResourceManager.GetString("ReportGroup_Button1_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button1ToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_Button1ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button2_Header {
            get {
                return ResourceManager.GetString("ReportGroup_Button2_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button2ToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_Button2ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button3_Header {
            get {
                return ResourceManager.GetString("ReportGroup_Button3_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button3ToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_Button3ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button4_Header {
            get {
                return ResourceManager.GetString("ReportGroup_Button4_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_Button4ToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_Button4ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_Extreme_Content {
            get {
                return ResourceManager.GetString("ReportGroup_Extreme_Content", resourceCulture);
            }
        }
        
        public static string ReportGroup_global {
            get {
                return ResourceManager.GetString("ReportGroup_global", resourceCulture);
            }
        }
        
        public static string ReportGroup_group {
            get {
                return ResourceManager.GetString("ReportGroup_group", resourceCulture);
            }
        }
        
        public static string ReportGroup_Location_Content {
            get {
                return ResourceManager.GetString("ReportGroup_Location_Content", resourceCulture);
            }
        }
        
        public static string ReportGroup_member {
            get {
                return ResourceManager.GetString("ReportGroup_member", resourceCulture);
            }
        }
        
        public static string ReportGroup_memberGroupCombo_ToolTip {
            get {
                return ResourceManager.GetString("ReportGroup_memberGroupCombo_ToolTip", resourceCulture);
            }
        }
        
        public static string ReportGroup_report_Header {
            get {
                return ResourceManager.GetString("ReportGroup_report_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportAllBrief_Header {
            get {
                return ResourceManager.GetString("ReportGroup_reportAllBrief_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportAllBriefToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_reportAllBriefToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportAllDetailed_Header {
            get {
                return ResourceManager.GetString("ReportGroup_reportAllDetailed_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportAllDetailedToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_reportAllDetailedToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportAllSumary_Header {
            get {
                return ResourceManager.GetString("ReportGroup_reportAllSumary_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportAllSummaryToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_reportAllSummaryToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_ReportGroup1_Header {
            get {
                return ResourceManager.GetString("ReportGroup_ReportGroup1_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportSetting_Header {
            get {
                return ResourceManager.GetString("ReportGroup_reportSetting_Header", resourceCulture);
            }
        }
        
        public static string ReportGroup_reportSettingToolTip_Title {
            get {
                return ResourceManager.GetString("ReportGroup_reportSettingToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReportGroup_selectionGroup {
            get {
                return ResourceManager.GetString("ReportGroup_selectionGroup", resourceCulture);
            }
        }
        
        public static string ReportGroup_selectionMember {
            get {
                return ResourceManager.GetString("ReportGroup_selectionMember", resourceCulture);
            }
        }
        
        public static string ReportGroupBox_report_view_Header {
            get {
                return ResourceManager.GetString("ReportGroupBox_report_view_Header", resourceCulture);
            }
        }
        
        public static string ReportGroupe_report {
            get {
                return ResourceManager.GetString("ReportGroupe_report", resourceCulture);
            }
        }
        
        public static string ReportGroupe_reportTT {
            get {
                return ResourceManager.GetString("ReportGroupe_reportTT", resourceCulture);
            }
        }
        
        public static string ReportGroupe_setup {
            get {
                return ResourceManager.GetString("ReportGroupe_setup", resourceCulture);
            }
        }
        
        public static string ReportGroupe_setupTT {
            get {
                return ResourceManager.GetString("ReportGroupe_setupTT", resourceCulture);
            }
        }
        
        public static string ReportGroupe_title_Header {
            get {
                return ResourceManager.GetString("ReportGroupe_title_Header", resourceCulture);
            }
        }
        
        public static string ReportLanguage {
            get {
                return ResourceManager.GetString("ReportLanguage", resourceCulture);
            }
        }
        
        public static string ReportLanguageAccToApplication {
            get {
                return ResourceManager.GetString("ReportLanguageAccToApplication", resourceCulture);
            }
        }
        
        public static string ReportNavigatorGroupe_briefOP {
            get {
                return ResourceManager.GetString("ReportNavigatorGroupe_briefOP", resourceCulture);
            }
        }
        
        public static string ReportNavigatorGroupe_detailed {
            get {
                return ResourceManager.GetString("ReportNavigatorGroupe_detailed", resourceCulture);
            }
        }
        
        public static string ReportNavigatorGroupe_grReport_Header {
            get {
                return ResourceManager.GetString("ReportNavigatorGroupe_grReport_Header", resourceCulture);
            }
        }
        
        public static string ReportNavigatorGroupe_standard {
            get {
                return ResourceManager.GetString("ReportNavigatorGroupe_standard", resourceCulture);
            }
        }
        
        public static string ReportNotes {
            get {
                return ResourceManager.GetString("ReportNotes", resourceCulture);
            }
        }
        
        public static string ReportRibbon_report_view_Header {
            get {
                return ResourceManager.GetString("ReportRibbon_report_view_Header", resourceCulture);
            }
        }
        
        public static string ReportSettingGroup_BOMSetup {
            get {
                return ResourceManager.GetString("ReportSettingGroup_BOMSetup", resourceCulture);
            }
        }
        
        public static string ReportSettingGroup_BOMSetupToolTip {
            get {
                return ResourceManager.GetString("ReportSettingGroup_BOMSetupToolTip", resourceCulture);
            }
        }
        
        public static string ReportSettingGroup_ReportSettingGroup_Header {
            get {
                return ResourceManager.GetString("ReportSettingGroup_ReportSettingGroup_Header", resourceCulture);
            }
        }
    }
}
