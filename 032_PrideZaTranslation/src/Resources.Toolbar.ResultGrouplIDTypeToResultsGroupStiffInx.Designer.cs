namespace PrideZa.Translation;

public partial class Resources
{
    public static string Toolbar_ResultGrouplIDType_NMzTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultGrouplIDType_NMzTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_Combination
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_Combination", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_CombinationTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_CombinationTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_DrawDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_DrawDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_DrawRedDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_DrawRedDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_DrawReductionRedistribution
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_DrawReductionRedistribution", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_DrawReductionRedistributionTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_DrawReductionRedistributionTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroup_DrawTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroup_DrawTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_Check
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_Check", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_CheckDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_CheckDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_CheckTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_CheckTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_DeflectionCheck
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_DeflectionCheck", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_DeflectionCheckDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_DeflectionCheckDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_DeflectionCheckTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_DeflectionCheckTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_id
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_id", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_idDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_idDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheck_idTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheck_idTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_BrittleFailure
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_BrittleFailure", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_BrittleFailureDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_BrittleFailureDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_BrittleFailureTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_BrittleFailureTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Capacity
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Capacity", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CapacityDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CapacityDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CapacityTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CapacityTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CheckValue
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CheckValue", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidth
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidth", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidthDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidthDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidthTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidthTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidthValue1Des
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidthValue1Des", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidthValue2Des
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidthValue2Des", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidthValue3Des
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidthValue3Des", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_CrackWidthValue4Des
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_CrackWidthValue4Des", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Deflection
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Deflection", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_DeflectionDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_DeflectionDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_DeflectionTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_DeflectionTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Detailing
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Detailing", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_DetailingDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_DetailingDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_DetailingTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_DetailingTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Fatigue
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Fatigue", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_FatigueDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_FatigueDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_FatigueTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_FatigueTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_ForceResistance
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_ForceResistance", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Interaction
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Interaction", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_InteractionDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_InteractionDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_InteractionTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_InteractionTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_MomentResistance
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_MomentResistance", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Overall
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Overall", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_OverallDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_OverallDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_OverallTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_OverallTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Response
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Response", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_ResponseDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_ResponseDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_ResponseTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_ResponseTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Shear
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Shear", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_ShearDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_ShearDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_ShearTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_ShearTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitation
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitation", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationConcrete
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationConcrete", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationConcreteDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationConcreteDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationReinforcement
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationReinforcement", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationReinforcementDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationReinforcementDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationTendon
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationTendon", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationTendonDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationTendonDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_StressLimitationTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_StressLimitationTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_Torsion
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_Torsion", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_TorsionDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_TorsionDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCheckInx_TorsionTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCheckInx_TorsionTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_Combination
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_Combination", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_CombinationTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_CombinationTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_DefY
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_DefY", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_DefZ
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_DefZ", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_editSls
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_editSls", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_editSlsTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_editSlsTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_rcTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_rcTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_ResultScaleTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_ResultScaleTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupCombi_sls
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupCombi_sls", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_Deflection
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_Deflection", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionIncrement
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionIncrement", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionIncrementDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionIncrementDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionIncrementTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionIncrementTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionLTLT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionLTLT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionLTLTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionLTLTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionLTLTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionLTLTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionSTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionSTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionSTTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionSTTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionSTTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionSTTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionTot
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionTot", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionTotDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionTotDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionTotTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionTotTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_DeflectionTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_DeflectionTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_IncrDeflection
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_IncrDeflection", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_IncrDeflectionDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_IncrDeflectionDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_IncrDeflectionTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_IncrDeflectionTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_Limits
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_Limits", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LimitsDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LimitsDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LimitsIncrement
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LimitsIncrement", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LimitsIncrementDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LimitsIncrementDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LimitsIncrementTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LimitsIncrementTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LimitsTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LimitsTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LinearDef
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LinearDef", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LinearDefDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LinearDefDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_LinearDefTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_LinearDefTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_loadHistory
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_loadHistory", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_loadHistoryDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_loadHistoryDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_loadHistoryTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_loadHistoryTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_Stiffness
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_Stiffness", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessLTLT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessLTLT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessLTLTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessLTLTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessLTLTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessLTLTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessSTLT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessSTLT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessSTLTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessSTLTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessSTLTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessSTLTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessSTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessSTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessSTTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessSTTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessSTTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessSTTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_StiffnessTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_StiffnessTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDeflection_TypeOfStiffness
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDeflection_TypeOfStiffness", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionLTLTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionLTLTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionLTLTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionLTLTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionSTTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionSTTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionSTTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionSTTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionTot
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionTot", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionTotDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionTotDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_DeflectionTotTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_DeflectionTotTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_Limits
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_Limits", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_LimitsDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_LimitsDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_LimitsTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_LimitsTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_LinearDef
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_LinearDef", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_LinearDefDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_LinearDefDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_LinearDefTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_LinearDefTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_StiffnessLTLT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_StiffnessLTLT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupDispInx_StiffnessSTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupDispInx_StiffnessSTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStage_Stage
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStage_Stage", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStage_StageToolTip
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStage_StageToolTip", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessLTLT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessLTLT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessLTLTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessLTLTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessLTLTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessLTLTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessSTLT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessSTLT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessSTLTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessSTLTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessSTLTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessSTLTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessSTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessSTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessSTTDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessSTTDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_StiffnessSTTTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_StiffnessSTTTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiff_TypeOfStiffness
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiff_TypeOfStiffness", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiffInx_EAxDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiffInx_EAxDes", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiffInx_EAxTT
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiffInx_EAxTT", resourceCulture);
        }
    }

    public static string Toolbar_ResultsGroupStiffInx_EIyDes
    {
        get {
            return ResourceManager.GetString("Toolbar_ResultsGroupStiffInx_EIyDes", resourceCulture);
        }
    }
}
