namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string StressingBedDictionary_DurationKeepingStress {
            get {
                return ResourceManager.GetString("StressingBedDictionary_DurationKeepingStress", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_DurationKeepingStressTT {
            get {
                return ResourceManager.GetString("StressingBedDictionary_DurationKeepingStressTT", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_DurationShorttermRelaxation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_DurationShorttermRelaxation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_DurationShorttermRelaxationTT {
            get {
                return ResourceManager.GetString("StressingBedDictionary_DurationShorttermRelaxationTT", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_Percentage {
            get {
                return ResourceManager.GetString("StressingBedDictionary_Percentage", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_PercentageOfRelaxation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_PercentageOfRelaxation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_PercentageOfRelaxationTT {
            get {
                return ResourceManager.GetString("StressingBedDictionary_PercentageOfRelaxationTT", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_ProcedureType6 {
            get {
                return ResourceManager.GetString("StressingBedDictionary_ProcedureType6", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_RelaxationCalculation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_RelaxationCalculation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_RelaxationCalculationTT {
            get {
                return ResourceManager.GetString("StressingBedDictionary_RelaxationCalculationTT", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBed {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBed", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedAnchorageSet {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedAnchorageSet", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedDeformationCalculation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedDeformationCalculation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationAnchorageSet {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationAnchorageSet", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationDeformationCalculation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationDeformationCalculation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationLengthPrestressingUnits {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationLengthPrestressingUnits", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationNumberOfPrestressingUnits {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationNumberOfPrestressingUnits", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationTemperatureCalculation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationTemperatureCalculation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationTemperatureCoeff {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationTemperatureCoeff", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationTemperatureT0 {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationTemperatureT0", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationTemperatureTmax {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationTemperatureTmax", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationTendonReleasing {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationTendonReleasing", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedExplanationTShorteningStressingBedExplanationDueStressingAllPrestressingUnits {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedExplanationTShorteningStressingBedExplanationDueStressingAllPrestressingUnits", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedGradual {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedGradual", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedLengthPrestressingUnits {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedLengthPrestressingUnits", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedNumberOfPrestressingUnits {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedNumberOfPrestressingUnits", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedSudden {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedSudden", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTemperatureCalculation {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTemperatureCalculation", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTemperatureCalculationTT {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTemperatureCalculationTT", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTemperatureCoeff {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTemperatureCoeff", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTemperatureT0 {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTemperatureT0", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTemperatureTmax {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTemperatureTmax", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTendonReleasing {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTendonReleasing", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingBedTShorteningStressingBedDueStressingAllPrestressingUnits {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingBedTShorteningStressingBedDueStressingAllPrestressingUnits", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingType {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingType", resourceCulture);
            }
        }
        
        public static string StressingBedDictionary_StressingTypeTT {
            get {
                return ResourceManager.GetString("StressingBedDictionary_StressingTypeTT", resourceCulture);
            }
        }
        
        public static string StressingBedEc2Presenter_StressingBed_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("StressingBedEc2Presenter_StressingBed_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string StressingBedSIAPresenter_StressingBed_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("StressingBedSIAPresenter_StressingBed_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string StressLimitationGroup_resultsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("StressLimitationGroup_resultsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_delete_string {
            get {
                return ResourceManager.GetString("StressPointDataItemView_delete_string", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_header {
            get {
                return ResourceManager.GetString("StressPointDataItemView_header", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_id {
            get {
                return ResourceManager.GetString("StressPointDataItemView_id", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_masterComp {
            get {
                return ResourceManager.GetString("StressPointDataItemView_masterComp", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_masterPoint {
            get {
                return ResourceManager.GetString("StressPointDataItemView_masterPoint", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_pointType {
            get {
                return ResourceManager.GetString("StressPointDataItemView_pointType", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_posY {
            get {
                return ResourceManager.GetString("StressPointDataItemView_posY", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_posZ {
            get {
                return ResourceManager.GetString("StressPointDataItemView_posZ", resourceCulture);
            }
        }
        
        public static string StressPointDataItemView_sectionAngle {
            get {
                return ResourceManager.GetString("StressPointDataItemView_sectionAngle", resourceCulture);
            }
        }
        
        public static string StressPointsRibbonGroup_addFibre {
            get {
                return ResourceManager.GetString("StressPointsRibbonGroup_addFibre", resourceCulture);
            }
        }
        
        public static string StressPointsRibbonGroup_addFibreTT {
            get {
                return ResourceManager.GetString("StressPointsRibbonGroup_addFibreTT", resourceCulture);
            }
        }
        
        public static string StressPointsRibbonGroup_fibressGroup_Header {
            get {
                return ResourceManager.GetString("StressPointsRibbonGroup_fibressGroup_Header", resourceCulture);
            }
        }
        
        public static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        public static string StructModelLabelsGroup_DesignMembers {
            get {
                return ResourceManager.GetString("StructModelLabelsGroup_DesignMembers", resourceCulture);
            }
        }
        
        public static string StructModelLabelsGroup_DesignMembersTT {
            get {
                return ResourceManager.GetString("StructModelLabelsGroup_DesignMembersTT", resourceCulture);
            }
        }
        
        public static string StructModelLabelsGroup_Hinges {
            get {
                return ResourceManager.GetString("StructModelLabelsGroup_Hinges", resourceCulture);
            }
        }
        
        public static string StructModelLabelsGroup_Tendons {
            get {
                return ResourceManager.GetString("StructModelLabelsGroup_Tendons", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Members1D {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Members1D", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Members1DTT {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Members1DTT", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Members2D {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Members2D", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Members2DTT {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Members2DTT", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Nodes {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Nodes", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_StructuralModelLCS_Header {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_StructuralModelLCS_Header", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Supports {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Supports", resourceCulture);
            }
        }
        
        public static string StructModelLCSGroup_Tendons {
            get {
                return ResourceManager.GetString("StructModelLCSGroup_Tendons", resourceCulture);
            }
        }
        
        public static string StructModelLoadCaseGroup_DrawLoad {
            get {
                return ResourceManager.GetString("StructModelLoadCaseGroup_DrawLoad", resourceCulture);
            }
        }
        
        public static string StructModelLoadCaseGroup_DrawLoadLabel {
            get {
                return ResourceManager.GetString("StructModelLoadCaseGroup_DrawLoadLabel", resourceCulture);
            }
        }
        
        public static string StructModelLoadCaseGroup_Scale {
            get {
                return ResourceManager.GetString("StructModelLoadCaseGroup_Scale", resourceCulture);
            }
        }
        
        public static string StructModelLoadCaseGroup_StructuralModelLoadCases_Header {
            get {
                return ResourceManager.GetString("StructModelLoadCaseGroup_StructuralModelLoadCases_Header", resourceCulture);
            }
        }
        
        public static string StructModelViewerControl_Data_Title {
            get {
                return ResourceManager.GetString("StructModelViewerControl_Data_Title", resourceCulture);
            }
        }
        
        public static string StructModelViewerControl_Info_Title {
            get {
                return ResourceManager.GetString("StructModelViewerControl_Info_Title", resourceCulture);
            }
        }
        
        public static string StructModelViewerControl_MainView_Title {
            get {
                return ResourceManager.GetString("StructModelViewerControl_MainView_Title", resourceCulture);
            }
        }
        
        public static string StructModelViewerControl_Navigator_Title {
            get {
                return ResourceManager.GetString("StructModelViewerControl_Navigator_Title", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_AllGroups {
            get {
                return ResourceManager.GetString("StructModelViewerTab_AllGroups", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_AllGroupsTT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_AllGroupsTT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_AnalysisModel {
            get {
                return ResourceManager.GetString("StructModelViewerTab_AnalysisModel", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_AnalysisModeLabels {
            get {
                return ResourceManager.GetString("StructModelViewerTab_AnalysisModeLabels", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Averaging {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Averaging", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Background {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Background", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_BackgroundTT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_BackgroundTT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Current {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Current", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_CurrentMeshTT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_CurrentMeshTT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFix {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFix", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFixKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFixKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFixToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFixToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFiy {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFiy", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFiyKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFiyKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFiyToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFiyToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFiz {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFiz", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFizKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFizKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DFizToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DFizToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUx {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUx", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUxKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUxKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUxToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUxToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUy {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUy", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUyKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUyKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUyToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUyToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUz {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUz", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUzKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUzKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Defor2DUzToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Defor2DUzToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Deformations {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Deformations", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_DeformedStructure {
            get {
                return ResourceManager.GetString("StructModelViewerTab_DeformedStructure", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_DrawAmMesh {
            get {
                return ResourceManager.GetString("StructModelViewerTab_DrawAmMesh", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_DrawLoad {
            get {
                return ResourceManager.GetString("StructModelViewerTab_DrawLoad", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_DrawLoadLabel {
            get {
                return ResourceManager.GetString("StructModelViewerTab_DrawLoadLabel", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_DrawMesh {
            get {
                return ResourceManager.GetString("StructModelViewerTab_DrawMesh", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_EditSLS {
            get {
                return ResourceManager.GetString("StructModelViewerTab_EditSLS", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_EditULS {
            get {
                return ResourceManager.GetString("StructModelViewerTab_EditULS", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Element1D {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Element1D", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Element1DTT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Element1DTT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Element2D {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Element2D", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Element2DTT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Element2DTT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMx {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMx", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMxKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMxKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMxToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMxToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMxy {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMxy", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMxyKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMxyKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMxyToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMxyToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMy {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMy", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMyKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMyKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceMyToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceMyToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNx {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNx", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNxKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNxKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNxToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNxToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNxy {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNxy", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNxyKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNxyKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNxyToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNxyToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNy {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNy", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNyKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNyKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceNyToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceNyToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceVxz {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceVxz", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceVxzKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceVxzKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceVxzToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceVxzToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceVyz {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceVyz", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceVyzKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceVyzKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ForceVyzToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ForceVyzToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Incentres {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Incentres", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IncentresKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IncentresKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IncentresToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IncentresToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Innodes {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Innodes", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Innodesavg {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Innodesavg", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_InnodesavgKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_InnodesavgKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_InnodesavgToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_InnodesavgToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_InnodesKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_InnodesKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Innodesnoavg {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Innodesnoavg", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_InnodesnoavgKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_InnodesnoavgKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_InnodesnoavgToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_InnodesnoavgToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_InnodesToolTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_InnodesToolTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Isobands {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Isobands", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IsobandsKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IsobandsKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IsobandsTootTipDescr {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IsobandsTootTipDescr", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IsobandsTootTipFTitle {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IsobandsTootTipFTitle", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IsobandsTootTipTitle {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IsobandsTootTipTitle", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Isolines {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Isolines", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IsolinesKT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IsolinesKT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_IsolinesTootTip {
            get {
                return ResourceManager.GetString("StructModelViewerTab_IsolinesTootTip", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Labels {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Labels", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Member1D {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Member1D", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Member1DForces {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Member1DForces", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Member2D {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Member2D", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Member2DDeformation {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Member2DDeformation", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Member2DForces {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Member2DForces", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Member2Dresults {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Member2Dresults", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_New {
            get {
                return ResourceManager.GetString("StructModelViewerTab_New", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Nodes {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Nodes", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Nodes1DAmTT {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Nodes1DAmTT", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Reactions {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Reactions", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Restore_layout_Header {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Restore_layout_Header", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Restore_layout_to_default_Header {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Restore_layout_to_default_Header", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_ResultClass {
            get {
                return ResourceManager.GetString("StructModelViewerTab_ResultClass", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Save_layout_Header {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Save_layout_Header", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_Scale {
            get {
                return ResourceManager.GetString("StructModelViewerTab_Scale", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_SLS {
            get {
                return ResourceManager.GetString("StructModelViewerTab_SLS", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_SteelCheck {
            get {
                return ResourceManager.GetString("StructModelViewerTab_SteelCheck", resourceCulture);
            }
        }
        
        public static string StructModelViewerTab_StructModelViewerTab_Header {
            get {
                return ResourceManager.GetString("StructModelViewerTab_StructModelViewerTab_Header", resourceCulture);
            }
        }
    }
}
