#pragma warning disable 1591

namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string DesignSummaryDataControl_otimizatonTT {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_otimizatonTT", resourceCulture);
            }
        }
        
        public static string DesignSummaryDataControl_prevTT {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_prevTT", resourceCulture);
            }
        }
        
        public static string DesignSummaryDataControl_recalculate {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_recalculate", resourceCulture);
            }
        }
        
        public static string DesignSummaryDataControl_status {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_status", resourceCulture);
            }
        }
        
        public static string DesignSummaryDataControl_statusTT {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_statusTT", resourceCulture);
            }
        }
        
        public static string DesignSummaryDataControl_ut {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_ut", resourceCulture);
            }
        }
        
        public static string DesignSummaryDataControl_utTT {
            get {
                return ResourceManager.GetString("DesignSummaryDataControl_utTT", resourceCulture);
            }
        }
        
        public static string Detail {
            get {
                return ResourceManager.GetString("Detail", resourceCulture);
            }
        }
        
        public static string DetailedEmptyRepUserMessg {
            get {
                return ResourceManager.GetString("DetailedEmptyRepUserMessg", resourceCulture);
            }
        }
        
        public static string DetailedPresentationEN199311Protocol_detailProtocolBlock_ChapterDescription {
            get {
                return ResourceManager.GetString("DetailedPresentationEN199311Protocol_detailProtocolBlock_ChapterDescription", resourceCulture);
            }
        }
        
        public static string Detailing {
            get {
                return ResourceManager.GetString("Detailing", resourceCulture);
            }
        }
        
        public static string DetailWindowControl_results {
            get {
                return ResourceManager.GetString("DetailWindowControl_results", resourceCulture);
            }
        }
        
        public static string Evnoro {
            get {
                return ResourceManager.GetString("Evnoro", resourceCulture);
            }
        }
        
        public static string DGMembersSelectionListV_designGroubLbl_Content {
            get {
                return ResourceManager.GetString("DGMembersSelectionListV_designGroubLbl_Content", resourceCulture);
            }
        }
        
        public static string DGMembersSelectionListV_enableFilter_Content {
            get {
                return ResourceManager.GetString("DGMembersSelectionListV_enableFilter_Content", resourceCulture);
            }
        }
        
        public static string DGResultInfo_Check {
            get {
                return ResourceManager.GetString("DGResultInfo_Check", resourceCulture);
            }
        }
        
        public static string DGResultInfo_DeflectionChecks {
            get {
                return ResourceManager.GetString("DGResultInfo_DeflectionChecks", resourceCulture);
            }
        }
        
        public static string DGResultInfo_LimitDeflection {
            get {
                return ResourceManager.GetString("DGResultInfo_LimitDeflection", resourceCulture);
            }
        }
        
        public static string DGResultInfo_MaxDeflection {
            get {
                return ResourceManager.GetString("DGResultInfo_MaxDeflection", resourceCulture);
            }
        }
        
        public static string DGResultInfo_OverallCheckStatus {
            get {
                return ResourceManager.GetString("DGResultInfo_OverallCheckStatus", resourceCulture);
            }
        }
        
        public static string DGResultInfo_SectionsChecks {
            get {
                return ResourceManager.GetString("DGResultInfo_SectionsChecks", resourceCulture);
            }
        }
        
        public static string DGResultInfo_Status {
            get {
                return ResourceManager.GetString("DGResultInfo_Status", resourceCulture);
            }
        }
        
        public static string DGResultInfo_Value {
            get {
                return ResourceManager.GetString("DGResultInfo_Value", resourceCulture);
            }
        }
        
        public static string DGSetupDialog_CancelButton_Content {
            get {
                return ResourceManager.GetString("DGSetupDialog_CancelButton_Content", resourceCulture);
            }
        }
        
        public static string DGSetupDialog_collapseAll {
            get {
                return ResourceManager.GetString("DGSetupDialog_collapseAll", resourceCulture);
            }
        }
        
        public static string DGSetupDialog_concrSetup_Title {
            get {
                return ResourceManager.GetString("DGSetupDialog_concrSetup_Title", resourceCulture);
            }
        }
        
        public static string DGSetupDialog_expandAll {
            get {
                return ResourceManager.GetString("DGSetupDialog_expandAll", resourceCulture);
            }
        }
        
        public static string DGSetupDialog_OKButton_Content {
            get {
                return ResourceManager.GetString("DGSetupDialog_OKButton_Content", resourceCulture);
            }
        }
        
        public static string DiameterMM {
            get {
                return ResourceManager.GetString("DiameterMM", resourceCulture);
            }
        }
        
        public static string DiameterOfMandrelControl_dmTT {
            get {
                return ResourceManager.GetString("DiameterOfMandrelControl_dmTT", resourceCulture);
            }
        }
        
        public static string DiameterOfMandrelControl_userValue {
            get {
                return ResourceManager.GetString("DiameterOfMandrelControl_userValue", resourceCulture);
            }
        }
        
        public static string DiameterOfMandrelControl_userValueTT {
            get {
                return ResourceManager.GetString("DiameterOfMandrelControl_userValueTT", resourceCulture);
            }
        }
        
        public static string Dictionary_brief {
            get {
                return ResourceManager.GetString("Dictionary_brief", resourceCulture);
            }
        }
        
        public static string Dictionary_caseStudiesLink {
            get {
                return ResourceManager.GetString("Dictionary_caseStudiesLink", resourceCulture);
            }
        }
        
        public static string Dictionary_detailed {
            get {
                return ResourceManager.GetString("Dictionary_detailed", resourceCulture);
            }
        }
        
        public static string Dictionary_EditSelectedTendons {
            get {
                return ResourceManager.GetString("Dictionary_EditSelectedTendons", resourceCulture);
            }
        }
        
        public static string Dictionary_faqLink {
            get {
                return ResourceManager.GetString("Dictionary_faqLink", resourceCulture);
            }
        }
        
        public static string Dictionary_general {
            get {
                return ResourceManager.GetString("Dictionary_general", resourceCulture);
            }
        }
        
        public static string Dictionary_generalCss {
            get {
                return ResourceManager.GetString("Dictionary_generalCss", resourceCulture);
            }
        }
        
        public static string Dictionary_generalCssDes {
            get {
                return ResourceManager.GetString("Dictionary_generalCssDes", resourceCulture);
            }
        }
        
        public static string Dictionary_generalCssTT {
            get {
                return ResourceManager.GetString("Dictionary_generalCssTT", resourceCulture);
            }
        }
        
        public static string Dictionary_generalDes {
            get {
                return ResourceManager.GetString("Dictionary_generalDes", resourceCulture);
            }
        }
        
        public static string Dictionary_generalTT {
            get {
                return ResourceManager.GetString("Dictionary_generalTT", resourceCulture);
            }
        }
        
        public static string Dictionary_InternalForces {
            get {
                return ResourceManager.GetString("Dictionary_InternalForces", resourceCulture);
            }
        }
        
        public static string Dictionary_loadBalancing {
            get {
                return ResourceManager.GetString("Dictionary_loadBalancing", resourceCulture);
            }
        }
        
        public static string Dictionary_LoadBalancingDocument {
            get {
                return ResourceManager.GetString("Dictionary_LoadBalancingDocument", resourceCulture);
            }
        }
        
        public static string Dictionary_Locked {
            get {
                return ResourceManager.GetString("Dictionary_Locked", resourceCulture);
            }
        }
        
        public static string Dictionary_LockedTT {
            get {
                return ResourceManager.GetString("Dictionary_LockedTT", resourceCulture);
            }
        }
        
        public static string Dictionary_Name {
            get {
                return ResourceManager.GetString("Dictionary_Name", resourceCulture);
            }
        }
        
        public static string Dictionary_NoTendons {
            get {
                return ResourceManager.GetString("Dictionary_NoTendons", resourceCulture);
            }
        }
        
        public static string Dictionary_PlaneXY {
            get {
                return ResourceManager.GetString("Dictionary_PlaneXY", resourceCulture);
            }
        }
        
        public static string Dictionary_PlaneXZ {
            get {
                return ResourceManager.GetString("Dictionary_PlaneXZ", resourceCulture);
            }
        }
        
        public static string Dictionary_Positions {
            get {
                return ResourceManager.GetString("Dictionary_Positions", resourceCulture);
            }
        }
        
        public static string Dictionary_PosttensionedTendons {
            get {
                return ResourceManager.GetString("Dictionary_PosttensionedTendons", resourceCulture);
            }
        }
        
        public static string Dictionary_PretensionedGroup {
            get {
                return ResourceManager.GetString("Dictionary_PretensionedGroup", resourceCulture);
            }
        }
        
        public static string Dictionary_PretensionedTendons {
            get {
                return ResourceManager.GetString("Dictionary_PretensionedTendons", resourceCulture);
            }
        }
        
        public static string Dictionary_PrimaryGeometry {
            get {
                return ResourceManager.GetString("Dictionary_PrimaryGeometry", resourceCulture);
            }
        }
        
        public static string Dictionary_PrimaryGeometryTT {
            get {
                return ResourceManager.GetString("Dictionary_PrimaryGeometryTT", resourceCulture);
            }
        }
        
        public static string Dictionary_sampleProjectsLink {
            get {
                return ResourceManager.GetString("Dictionary_sampleProjectsLink", resourceCulture);
            }
        }
        
        public static string Dictionary_StressLayoutDocument {
            get {
                return ResourceManager.GetString("Dictionary_StressLayoutDocument", resourceCulture);
            }
        }
        
        public static string Dictionary_TendonGeom {
            get {
                return ResourceManager.GetString("Dictionary_TendonGeom", resourceCulture);
            }
        }
        
        public static string Dictionary_TendonGeometryXY {
            get {
                return ResourceManager.GetString("Dictionary_TendonGeometryXY", resourceCulture);
            }
        }
        
        public static string Dictionary_TendonGeometryXZ {
            get {
                return ResourceManager.GetString("Dictionary_TendonGeometryXZ", resourceCulture);
            }
        }
        
        public static string Dictionary_TendonLayoutDocument {
            get {
                return ResourceManager.GetString("Dictionary_TendonLayoutDocument", resourceCulture);
            }
        }
        
        public static string Dictionary_TendonPoints {
            get {
                return ResourceManager.GetString("Dictionary_TendonPoints", resourceCulture);
            }
        }
        
        public static string Dictionary_Tendons {
            get {
                return ResourceManager.GetString("Dictionary_Tendons", resourceCulture);
            }
        }
        
        public static string Dictionary_TendonSpans {
            get {
                return ResourceManager.GetString("Dictionary_TendonSpans", resourceCulture);
            }
        }
        
        public static string Dictionary_tutorialsLink {
            get {
                return ResourceManager.GetString("Dictionary_tutorialsLink", resourceCulture);
            }
        }
        
        public static string Dictionary_webinarsLink {
            get {
                return ResourceManager.GetString("Dictionary_webinarsLink", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_Conditions {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_Conditions", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas2", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas3 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas3", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas4 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN107_Lambdas4", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac0 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac0", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac23 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac23", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac4 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRailway_NN114_Lambdac4", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas2", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas3 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas3", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas4 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationCoeffFatigueRoad_NN102_Lambdas4", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationDeltaSigmaRsk {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationDeltaSigmaRsk", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationDeltaSigmaSequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationDeltaSigmaSequ", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationDeltaSigmaSmax {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationDeltaSigmaSmax", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationFatigueEcdmaxequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationFatigueEcdmaxequ", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationFatigueEcdminequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationFatigueEcdminequ", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationFatigueFcdfat {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationFatigueFcdfat", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationFatigueRequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationFatigueRequ", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationFatigueValueCalc {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationFatigueValueCalc", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationFatigueValueLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationFatigueValueLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationNDash {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationNDash", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationSigmacdmax_i {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationSigmacdmax_i", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationSigmacdmaxequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationSigmacdmaxequ", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationSigmacdmin_i {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationSigmacdmin_i", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationSigmacdminequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationSigmacdminequ", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationSigmacmax {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationSigmacmax", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationSigmacmin {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationSigmacmin", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationVedMax {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationVedMax", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationVedMin {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationVedMin", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ExplanationVrdct {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ExplanationVrdct", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_FireResistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_FireResistance", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_FlangePart {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_FlangePart", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_InteractionEq_6_29 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_InteractionEq_6_29", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_InteractionEq_6_29Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_InteractionEq_6_29Explanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_InteractionEq_6_31 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_InteractionEq_6_31", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_InteractionEq_6_31Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_InteractionEq_6_31Explanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_IntermediateResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_IntermediateResults", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointBetaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointBetaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointCExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointCExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointMiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointMiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointName {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointName", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointNameExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointNameExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointSigmaNExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointSigmaNExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointVediExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointVediExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointVrdciExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointVrdciExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointVrdiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointVrdiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_JointVrdsiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_JointVrdsiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ProvisionMethodA {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ProvisionMethodA", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ProvisionMethodB {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ProvisionMethodB", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_Resistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_Resistance", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ResultValues {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ResultValues", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearAcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearAcExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearAlfaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearAlfaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearAlfacwExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearAlfacwExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearAlphaLExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearAlphaLExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearAngleGammaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearAngleGammaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearCheckZone {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearCheckZone", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearCheckZoneExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearCheckZoneExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearChiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearChiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearClause {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearClause", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearClauseExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearClauseExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearCRdcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearCRdcExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearFctdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearFctdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearFcvdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearFcvdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearFywdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearFywdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearIntersectionYExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearIntersectionYExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearIntersectionZExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearIntersectionZExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearIyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearIyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_Sheark1Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_Sheark1Explanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearkExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearkExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearKpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearKpExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearLbdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearLbdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearLbdmaxExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearLbdmaxExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearLbdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearLbdsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearNy1Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearNy1Explanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearNyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearNyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearNyMinExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearNyMinExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearRolExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearRolExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearSigmaclimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearSigmaclimExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearSigmacpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearSigmacpExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearSigmawdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearSigmawdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearStirrupBranche {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearStirrupBranche", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearStirrupBrancheCoeff {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearStirrupBrancheCoeff", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearStirrupBrancheCoeffExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearStirrupBrancheCoeffExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearStirrupBrancheExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearStirrupBrancheExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsEc2_ShearSyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearSyExplanation", resourceCulture);
            }
        }
    }
}
