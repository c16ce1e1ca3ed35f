namespace PrideZa.Translation {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        public static string DictionaryConcreteResultsString_LongTermLossesIycExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesIycExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_LongTermLossesIzcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesIzcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_LongTermLossesSigmapExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesSigmapExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_LongTermLossesTime {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesTime", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_LongTermLossesTimeIntervalExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesTimeIntervalExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_LongTermLossesYcpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesYcpExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_LongTermLossesZcpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_LongTermLossesZcpExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_lower {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_lower", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_lowerRes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_lowerRes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MaterialComponentName {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MaterialComponentName", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MaterialComponentNameExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MaterialComponentNameExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MaterialfctmExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MaterialfctmExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MaterialfykExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MaterialfykExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_md {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_md", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramBottom {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramBottom", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramEIyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramEIyExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramEIzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramEIzExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramEpsBottomExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramEpsBottomExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramEpsLeftExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramEpsLeftExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramEpsRightExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramEpsRightExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramEpsTopExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramEpsTopExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramKappaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramKappaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramLeft {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramLeft", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramMyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramMyExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramMzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramMzExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramNExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramNExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramRight {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramRight", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramSigmaBottomExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramSigmaBottomExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramSigmaLeftExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramSigmaLeftExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramSigmaRightExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramSigmaRightExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramSigmaTopExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramSigmaTopExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramTop {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramTop", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramType", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramTypeExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramTypeExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_MNKappaDiagramXuExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_MNKappaDiagramXuExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ModuleElasticityExplantion {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ModuleElasticityExplantion", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_n1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_n1", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_n2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_n2", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_nd {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_nd", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_nlower {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_nlower", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NN32Sigmacdmaxequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NN32Sigmacdmaxequ", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NN32Sigmacdminequ {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NN32Sigmacdminequ", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NN32Sigmacmax71 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NN32Sigmacmax71", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NN32Sigmacmin71 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NN32Sigmacmin71", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NN32Sigmacperm {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NN32Sigmacperm", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NoCheckAvailable {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NoCheckAvailable", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_nsurface {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_nsurface", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_number {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_number", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_NumberOfCheck {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_NumberOfCheck", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_nupper {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_nupper", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_OverallGoverning {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_OverallGoverning", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_position {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_position", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_QuasiSLSMyMoment {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_QuasiSLSMyMoment", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_QuasiSLSMzMoment {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_QuasiSLSMzMoment", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_QuasiSLSNForce {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_QuasiSLSNForce", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RailwayBrigesDeltaSigmaS71 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RailwayBrigesDeltaSigmaS71", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RailwayBrigesFiFatigueCoefficient {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RailwayBrigesFiFatigueCoefficient", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RatioStiffnessEAExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RatioStiffnessEAExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RatioStiffnessEIyExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RatioStiffnessEIyExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RatioStiffnessEIzExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RatioStiffnessEIzExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcDimForces {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcDimForces", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForces {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForces", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesAccidental {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesAccidental", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesFatigue {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesFatigue", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesFatigueCyclic {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesFatigueCyclic", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesFireResistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesFireResistance", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesSLSChar {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesSLSChar", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesSLSFreq {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesSLSFreq", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesSLSQP {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesSLSQP", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_recalcForcesULS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_recalcForcesULS", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculatedInternalForcesTo {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculatedInternalForcesTo", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculatedInternalForcesToCurrent {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculatedInternalForcesToCurrent", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculatedInternalForcesToEntire {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculatedInternalForcesToEntire", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationAxis {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationAxis", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationM0edExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationM0edExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationM0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationM0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationM2Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationM2Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationMedExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationMedExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationNedExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationNedExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RecalculationSlenderness {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RecalculationSlenderness", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ResponseForceComponentsAreaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ResponseForceComponentsAreaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ResponseForceConcrete {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ResponseForceConcrete", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ResponseForceReinforcementInCompression {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ResponseForceReinforcementInCompression", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ResponseForceReinforcementInTension {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ResponseForceReinforcementInTension", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ResponseForceTendons {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ResponseForceTendons", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ResponseForceTotal {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ResponseForceTotal", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_resultRes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_resultRes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RoadBrigesDeltaSigmaSEc {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RoadBrigesDeltaSigmaSEc", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RoadBrigesFiFatigueCoefficient {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RoadBrigesFiFatigueCoefficient", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_RoadBrigesLambdaS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_RoadBrigesLambdaS", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlABCExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlABCExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlE0edExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlE0edExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlE0edExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlE0edExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlE0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlE0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlE0ExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlE0ExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlE2Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlE2Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlE2ExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlE2ExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlEedExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlEedExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlEedExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlEedExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectliExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectliExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlL0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlL0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlLambdaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlLambdaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlLambdaExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlLambdaExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlLambdaLimExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlLambdaLimExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlLambdaLimExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlLambdaLimExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlLExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlLExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlM0edExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlM0edExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlM0edExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlM0edExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlM0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlM0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlM0ExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlM0ExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlM2Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlM2Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlM2ExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlM2ExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlMedExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlMedExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlMedExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlMedExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlMiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlMiExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlMiExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlMiExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlNedExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlNedExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectlnExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectlnExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectYaxisExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectYaxisExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectYaxisExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectYaxisExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectYZaxisExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectYZaxisExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectYZaxisExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectYZaxisExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectZaxisExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectZaxisExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_SecondOrderEffectZaxisExplanationMainAxes {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_SecondOrderEffectZaxisExplanationMainAxes", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_shear {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_shear", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearAlphaFcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearAlphaFcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearAlphaFtExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearAlphaFtExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearAslExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearAslExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearAswbExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearAswbExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearAswExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearAswExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearbwExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearbwExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearCExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearCExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearFcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearFcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearFtExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearFtExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearnbExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearnbExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearncExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearncExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearVccdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearVccdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearVRdsbExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearVRdsbExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShearVtdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShearVtdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShrinkageBetattsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShrinkageBetattsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ShrinkageCoefficientValueExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ShrinkageCoefficientValueExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_StateOfCrossSection {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_StateOfCrossSection", resourceCulture);
            }
        }
    }
}
