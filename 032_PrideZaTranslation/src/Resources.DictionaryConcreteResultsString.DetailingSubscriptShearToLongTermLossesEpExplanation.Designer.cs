namespace PrideZa.Translation {
    public partial class Resources {

        public static string DictionaryConcreteResultsString_DetailingSubscriptShear {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DetailingSubscriptShear", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_DetailingType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DetailingType", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_DetailingTypeExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DetailingTypeExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_DetailingValue {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DetailingValue", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_DetailingValueCalcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DetailingValueCalcExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_DetailingValueLimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DetailingValueLimExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_distance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_distance", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_DyzGeometricalCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_DyzGeometricalCharacteristicsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_EccentricityPositionExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_EccentricityPositionExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteCheck {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteCheck", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteCombination {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteCombination", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteComponentType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteComponentType", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteExploitation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteExploitation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteFiber {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteFiber", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteIndex {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteIndex", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteLimit {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteLimit", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteReinforcementBar {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteReinforcementBar", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteTendon {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteTendon", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationConcreteTypeOfCheck {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationConcreteTypeOfCheck", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDeltaStrain {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDeltaStrain", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDeltaStrainMax {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDeltaStrainMax", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDepthOfCompressionZone {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDepthOfCompressionZone", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneAdd {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneAdd", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneIni {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneIni", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneULS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneULS", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneWater {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDepthOfCompressionZoneWater", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationDepthOfLimitationCompressionZone {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationDepthOfLimitationCompressionZone", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEffectiveDepth {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEffectiveDepth", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpsLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpsLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpsx {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpsx", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpsxStage {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpsxStage", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpsy {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpsy", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpsyStage {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpsyStage", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpsz {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpsz", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationEpszStage {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationEpszStage", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationLimitDepthOfCompressionZone {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationLimitDepthOfCompressionZone", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationOfLeverArm {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationOfLeverArm", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationSLSMyMoment {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationSLSMyMoment", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationSLSMzMoment {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationSLSMzMoment", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationSLSNForce {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationSLSNForce", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationSLSStress {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationSLSStress", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationSLSStressLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationSLSStressLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableReinforcementSigma {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableReinforcementSigma", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableReinforcementSigmaAs {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableReinforcementSigmaAs", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableReinforcementSigmaFp {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableReinforcementSigmaFp", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableReinforcementSigmaLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableReinforcementSigmaLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableTensileStrain {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableTensileStrain", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableTensileStrainLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableTensileStrainLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableTensileStrength {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableTensileStrength", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationTableTensileStrengthLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationTableTensileStrengthLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationULSEps {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationULSEps", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationULSStress {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationULSStress", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationULSStressLim {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationULSStressLim", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationYiCoordination {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationYiCoordination", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExplanationZiCoordination {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExplanationZiCoordination", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ExtremeName {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ExtremeName", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrAcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrAcExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrampExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrampExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FramsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FramsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrapdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrapdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrapExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrapExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrasdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrasdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrasExplanation1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrasExplanation1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrAsExplanation2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrAsExplanation2", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrbExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrbExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrbhExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrbhExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrbwExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrbwExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrdeffExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrdeffExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrequentMEdyzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrequentMEdyzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrequentNEdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrequentNEdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrequentSLSMyMoment {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrequentSLSMyMoment", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrequentSLSMzMoment {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrequentSLSMzMoment", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrequentSLSNForce {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrequentSLSNForce", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FreyzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FreyzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrfcdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrfcdExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrfydExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrfydExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrhExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrhExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrhsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrhsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_Frl0fiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_Frl0fiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrlambdafiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrlambdafiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrMedyzfiExplanation1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrMedyzfiExplanation1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrmedyzfiExplanation2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrmedyzfiExplanation2", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrmifiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrmifiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrMoedfiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrMoedfiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrNedfiExplanation1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrNedfiExplanation1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrnedfiExplanation2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrnedfiExplanation2", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrnExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrnExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrNoedfiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrNoedfiExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrNrdExplanation1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrNrdExplanation1", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrnrdExplanation2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrnrdExplanation2", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FromegaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FromegaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrWallbExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrWallbExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_FrWalllambdaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_FrWalllambdaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_HeaderRecalculatedInternalForcesTo {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_HeaderRecalculatedInternalForcesTo", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_HeaderSectionChecks {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_HeaderSectionChecks", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableChar {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableChar", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableFireResistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableFireResistance", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableFreq {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableFreq", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableQP {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableQP", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableULSAccidental {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableULSAccidental", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableULSFatigue {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableULSFatigue", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableULSFatigueCyclic {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableULSFatigueCyclic", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_headerTableULSFundamental {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_headerTableULSFundamental", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_index {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_index", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionAslExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionAslExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionAswExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionAswExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionDeltaEpsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionDeltaEpsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionDeltaEpssExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionDeltaEpssExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionDeltaEpstExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionDeltaEpstExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionDeltaFtdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionDeltaFtdsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionDeltaFtdtExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionDeltaFtdtExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionDeltaSigmaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionDeltaSigmaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionEpsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionEpsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionEpslimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionEpslimExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionExtremeInBar {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionExtremeInBar", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionExtremeInBarExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionExtremeInBarExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionFbExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionFbExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionFslExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionFslExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionFsllimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionFsllimExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionFswExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionFswExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionFswlimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionFswlimExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionSigmaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionSigmaExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionSigmalimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionSigmalimExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionValueVMExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionValueVMExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionValueVTExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionValueVTExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_InteractionValueVTMExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_InteractionValueVTMExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_IyGeometricalCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_IyGeometricalCharacteristicsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_IyIdealCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_IyIdealCharacteristicsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_IzGeometricalCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_IzGeometricalCharacteristicsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_IzIdealCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_IzIdealCharacteristicsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LateralExtremeShearCut {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LateralExtremeShearCut", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LateralShearCurrentSection {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LateralShearCurrentSection", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LateralShearCut {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LateralShearCut", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LateralShearNextSection {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LateralShearNextSection", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LateralShearPosition {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LateralShearPosition", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LateralShearType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LateralShearType", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_layerList {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_layerList", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_ListOfExtremes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ListOfExtremes", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesAcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesAcExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesApExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesApExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesDeltaSigmapcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesDeltaSigmapcExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesDeltaSigmapeExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesDeltaSigmapeExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesDeltaSigmaprExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesDeltaSigmaprExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesDeltaSigmapsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesDeltaSigmapsExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesDenominatorExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesDenominatorExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesEcmExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesEcmExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsString_LongTermLossesEpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesEpExplanation", resourceCulture);
            }
        }
    }
}
