namespace PrideZa.Translation {
    public partial class Resources {

        public static string DictionaryConcreteResultsString_StiffnessBetaCoefficient {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessBetaCoefficient", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessCrack {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessCrack", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessDistributionCoefficient {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessDistributionCoefficient", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessEAExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessEAExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessEIyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessEIyExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessEIzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessEIzExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessMyrExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessMyrExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessMzrExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessMzrExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessNrExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessNrExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessResult {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessResult", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessSigmaSrExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessSigmaSrExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessSigmaSsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessSigmaSsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessTyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessTyExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessTypeExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessTypeExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessTzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessTzExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StiffnessUnCrack {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StiffnessUnCrack", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StrainQuasiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StrainQuasiExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StressLimitationStateOfCSS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StressLimitationStateOfCSS", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StressLimitationStateOfCSSExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StressLimitationStateOfCSSExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StressQuasiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StressQuasiExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_strut {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_strut", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_strutExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_strutExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_surface {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_surface", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_surfaceExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_surfaceExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_surfaceLow {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_surfaceLow", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SyGeometricalCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SyGeometricalCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SyIdealCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SyIdealCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SzGeometricalCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SzGeometricalCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SzIdealCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SzIdealCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableCapacityType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableCapacityType", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableCurvature {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableCurvature", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableExplanationExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableExplanationExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableExplanations {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableExplanations", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableExplanationSymbol {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableExplanationSymbol", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameBrittleFailureCheck6_1_109 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameBrittleFailureCheck6_1_109", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameBrittleFailureCheck6_1_109_110 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameBrittleFailureCheck6_1_109_110", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameBrittleFailureInputParameters6_1_109 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameBrittleFailureInputParameters6_1_109", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameCapacityDesignResistnace {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameCapacityDesignResistnace", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameColumnRecalculationNominalCurvature {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameColumnRecalculationNominalCurvature", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameColumnRecalculationNominalStiffness {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameColumnRecalculationNominalStiffness", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameConcreteLayerList {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameConcreteLayerList", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameCreepCoefficient {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameCreepCoefficient", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameCrossSectionchararcteristicsStiffness {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameCrossSectionchararcteristicsStiffness", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedCheckOfConcrete {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedCheckOfConcrete", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedCheckOfReinforcement {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedCheckOfReinforcement", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedCheckOfTendons {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedCheckOfTendons", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46Creep {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46Creep", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46Relaxation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46Relaxation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46Shrinkage {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailedResultsEquation5_46Shrinkage", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailingIntermediateResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailingIntermediateResults", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailingProvisionsLongitudinal {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailingProvisionsLongitudinal", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailingProvisionsPrestressing {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailingProvisionsPrestressing", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameDetailingProvisionsShear {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameDetailingProvisionsShear", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameForceInComponents {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameForceInComponents", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameIntermediateResultColumnsRecalculationForces {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameIntermediateResultColumnsRecalculationForces", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameIntermediateResultStiffness {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameIntermediateResultStiffness", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameLateralShearDetailedCheckInCuts {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameLateralShearDetailedCheckInCuts", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameLateralShearForces {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameLateralShearForces", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameLateralShearparamatersInCuts {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameLateralShearparamatersInCuts", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameMNKappaDiagramLong {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameMNKappaDiagramLong", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameMNKappaDiagramShort {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameMNKappaDiagramShort", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameMNKappaDiagramULS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameMNKappaDiagramULS", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNamePlainOfStrainResponse {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNamePlainOfStrainResponse", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameRecalculationInternalForces {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameRecalculationInternalForces", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameRedistribution {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameRedistribution", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameShearDesignAndResistanceShearForce {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameShearDesignAndResistanceShearForce", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameShearDesignAndResistanceShearForceInTaper {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameShearDesignAndResistanceShearForceInTaper", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameShearIntermediateResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameShearIntermediateResults", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameShearJointsResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameShearJointsResults", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameShrinkageIntermediateResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameShrinkageIntermediateResults", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameShrinkgeCoefficient {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameShrinkgeCoefficient", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessCharacteristics {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessCharacteristics", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessCharacteristicsLong {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessCharacteristicsLong", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessCharacteristicsShort {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessCharacteristicsShort", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessIntermediateResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessIntermediateResults", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessIntermediateResultsLong {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessIntermediateResultsLong", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessIntermediateResultsShort {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessIntermediateResultsShort", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessLongtterm {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessLongtterm", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameStiffnessShortterm {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameStiffnessShortterm", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionDesignAndResistanceTorsionalMoments {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionDesignAndResistanceTorsionalMoments", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionDetailedCheckOfPrestressingReinforcement {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionDetailedCheckOfPrestressingReinforcement", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionDetailedCheckOfReinforcement {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionDetailedCheckOfReinforcement", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionInteractionAll {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionInteractionAll", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionInteractionConcrete {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionInteractionConcrete", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionInteractionLongitudinalReinforcement {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionInteractionLongitudinalReinforcement", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionInteractionShearReinforcement {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionInteractionShearReinforcement", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameTorsionIntermediateResults {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameTorsionIntermediateResults", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNameVestigialResistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNameVestigialResistance", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableNonconformity {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableNonconformity", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShearBentUpBars {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShearBentUpBars", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShearDetailStirrupBranches {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShearDetailStirrupBranches", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShrinkage {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShrinkage", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShrinkageExplanationAlfaE {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShrinkageExplanationAlfaE", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShrinkageExplanationEpscs {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShrinkageExplanationEpscs", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShrinkageExplanationI {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShrinkageExplanationI", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableShrinkageExplanationS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableShrinkageExplanationS", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableStiffnessRatio {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableStiffnessRatio", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TableStiffnessType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TableStiffnessType", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TimeInterval {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TimeInterval", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TorsionAslExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TorsionAslExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TorsionAspExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TorsionAspExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TorsionAswExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TorsionAswExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TwoWaySlabArea {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TwoWaySlabArea", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TwoWaySlabDistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TwoWaySlabDistance", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TwoWaySlabLayer {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TwoWaySlabLayer", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TwoWaySlabNumber {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TwoWaySlabNumber", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TwoWaySlabPosition {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TwoWaySlabPosition", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_TwoWaySlabSurface {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_TwoWaySlabSurface", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_typeDir {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_typeDir", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_typeDirExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_typeDirExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ulsCombi {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ulsCombi", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_upper {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_upper", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_upperRes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_upperRes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_Utilization {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_Utilization", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_Value {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_Value", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ValueCalc {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ValueCalc", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ValueLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ValueLim", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_vd {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_vd", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_virtualStrut {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_virtualStrut", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_XpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_XpExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_z {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_z", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_AngularChange {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_AngularChange", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Begin {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Begin", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Direction {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Direction", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_edge {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_edge", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_edgeCover {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_edgeCover", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_End {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_End", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_endsBarsPosition {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_endsBarsPosition", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Index {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Index", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_leftCover {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_leftCover", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Length {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Length", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_MinRadius {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_MinRadius", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_numInLayer {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_numInLayer", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_OffsetY {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_OffsetY", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_OffsetZ {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_OffsetZ", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Radius {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Radius", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_referenceCurve {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_referenceCurve", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_relatedBeginningBeam {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_relatedBeginningBeam", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_relatedBeginningTendon {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_relatedBeginningTendon", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_relatedEdge {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_relatedEdge", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Relative {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Relative", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_rightCover {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_rightCover", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_StraightLen {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_StraightLen", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_StraightRelLen {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_StraightRelLen", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Tendon {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Tendon", resourceCulture);
            }
        }

        public static string DictionaryDocTendon_Type {
            get {
                return ResourceManager.GetString("DictionaryDocTendon_Type", resourceCulture);
            }
        }

        public static string DictionaryEquivalentload_EquivalentConcentratedLoadFxExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadFxExplanation", resourceCulture);
            }
        }
    }
}
