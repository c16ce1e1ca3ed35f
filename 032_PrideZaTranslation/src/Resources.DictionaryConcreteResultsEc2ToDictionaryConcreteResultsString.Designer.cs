#pragma warning disable 1591

namespace PrideZa.Translation {
    public partial class Resources {

        public static string DictionaryConcreteResultsEc2_ShearThetaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearThetaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVEdredExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVEdredExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVEdtotExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVEdtotExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVRdcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVRdcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVRdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVRdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVRdmaxExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVRdmaxExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVRdrExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVRdrExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_ShearVRdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_ShearVRdsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionAkExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionAkExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionteffExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionteffExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionTRdcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionTRdcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionTRdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionTRdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionTRdmaxExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionTRdmaxExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionTRdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionTRdsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionTRdslExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionTRdslExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_TorsionukExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_TorsionukExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsEc2_Type {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsEc2_Type", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthCombinationExplanationSIA {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthCombinationExplanationSIA", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthCombinationSIA {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthCombinationSIA", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthDeltaSigmasPExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthDeltaSigmasPExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthDistanceExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthDistanceExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthHceffSIAExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthHceffSIAExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthSExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthSExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthSigmasadmExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthSigmasadmExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthSigmasExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthSigmasExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthTypeOfCheck {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthTypeOfCheck", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CrackWidthTypeOfCheckExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CrackWidthTypeOfCheckExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CreepCoefficientBetafcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CreepCoefficientBetafcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CreepCoefficientBetat0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CreepCoefficientBetat0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CreepCoefficientBetatt0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CreepCoefficientBetatt0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CreepCoefficientH0Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CreepCoefficientH0Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_CreepCoefficientPhiRHExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_CreepCoefficientPhiRHExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_InteractionEq_1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_InteractionEq_1", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_InteractionEq_1Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_InteractionEq_1Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_InteractionEq_2 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_InteractionEq_2", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_InteractionEq_2Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_InteractionEq_2Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointBetaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointBetaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointCExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointCExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointMiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointMiExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointName {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointName", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointNameExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointNameExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointSigmaNExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointSigmaNExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsSiaString_JointVediExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointVediExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointVrdciExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointVrdciExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointVrdiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointVrdiExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_JointVrdsiExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_JointVrdsiExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectAlphaiExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectAlphaiExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectAlphaimExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectAlphaimExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectCExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectCExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectlD_Expl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectlD_Expl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectle0dExplSia {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectle0dExplSia", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectlEpsSd_Expl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectlEpsSd_Expl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectlEpsSdExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectlEpsSdExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectlRotationExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectlRotationExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_SecondOrderEffectMExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_SecondOrderEffectMExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearAlphaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearAlphaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearAngleGammaExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearAngleGammaExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearCheckZone {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearCheckZone", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearCheckZoneExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearCheckZoneExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearEpsilonvExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearEpsilonvExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearFswdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearFswdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearIntersectionYExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearIntersectionYExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearIntersectionZExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearIntersectionZExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearKcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearKcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearKdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearKdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearLbdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearLbdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearLbdmaxExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearLbdmaxExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearLbdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearLbdsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearStirrupBranche {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearStirrupBranche", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearStirrupBrancheCoeff {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearStirrupBrancheCoeff", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearStirrupBrancheCoeffExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearStirrupBrancheCoeffExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearStirrupBrancheExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearStirrupBrancheExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearTcdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearTcdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearVEdredExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearVEdredExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearVEdtotExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearVEdtotExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearVRdcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearVRdcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearVRdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearVRdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShearVRdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShearVRdsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShrinkageEpscaValueExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShrinkageEpscaValueExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShrinkageEpscdInfValueExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShrinkageEpscdInfValueExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_ShrinkageEpscsInfValueExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_ShrinkageEpscsInfValueExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryConcreteResultsSiaString_TableNameGeomImperfectionSia {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TableNameGeomImperfectionSia", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TableNameSecondOrderEffectSia {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TableNameSecondOrderEffectSia", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TorsionAkExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TorsionAkExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TorsionTkExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TorsionTkExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TorsionTRdcExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TorsionTRdcExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TorsionTRdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TorsionTRdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TorsionTRdsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TorsionTRdsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsSiaString_TorsionUkExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsSiaString_TorsionUkExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_AGeometricalCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_AGeometricalCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_AIdealCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_AIdealCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_alphaDir {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_alphaDir", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_alphan1 {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_alphan1", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_angle {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_angle", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_angleExpl {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_angleExpl", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_area {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_area", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_AscCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_AscCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_AsCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_AsCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_AstCharacteristicsExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_AstCharacteristicsExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_bending {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_bending", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_biaxial {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_biaxial", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_biaxialExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_biaxialExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureApExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureApExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureAsinpExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureAsinpExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureAsminExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureAsminExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureAsreqExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureAsreqExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureForces {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureForces", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureLeverArmExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureLeverArmExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureOriginal {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureOriginal", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureReduced {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureReduced", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureReductionFactor {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureReductionFactor", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureReductionFactorExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureReductionFactorExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureResistance {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureResistance", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureSigmactExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureSigmactExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_BrittleFailureType {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_BrittleFailureType", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityComponentOfCSS {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityComponentOfCSS", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityComponentOfCSSexplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityComponentOfCSSexplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityFEdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityFEdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityFRd1Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityFRd1Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityFRd2Explanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityFRd2Explanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityMEydExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityMEydExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityMEzdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityMEzdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityMRydExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityMRydExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityMRzdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityMRzdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityMyaddExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityMyaddExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityMzaddExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityMzaddExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityNaddEdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityNaddEdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_CapacityNEdExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_CapacityNEdExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterLongTermLosses {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterLongTermLosses", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameBrittleFailure {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameBrittleFailure", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameBrittleFailureExplanation {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameBrittleFailureExplanation", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameCapacity {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameCapacity", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameCapacityEC2Explanations {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameCapacityEC2Explanations", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameColumnExplanations {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameColumnExplanations", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameCrackWidthEC2Explanations {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameCrackWidthEC2Explanations", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameCreepandShrinkage {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameCreepandShrinkage", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameDeflection {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameDeflection", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameDeflectionExplanations {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameDeflectionExplanations", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameDetailing {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameDetailing", resourceCulture);
            }
        }

        public static string DictionaryConcreteResultsString_ChapterNameDetailingExplanations {
            get {
                return ResourceManager.GetString("DictionaryConcreteResultsString_ChapterNameDetailingExplanations", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
