namespace PrideZa.Translation {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string Ribbon_CrossSectionDrawingGroup_DrawText {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_DrawText", resourceCulture);
            }
        }
        
        public static string Ribbon_CrossSectionDrawingGroup_DrawTextToolTip {
            get {
                return ResourceManager.GetString("Ribbon_CrossSectionDrawingGroup_DrawTextToolTip", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_DesignGroup {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_DesignGroup", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_DesignGroupTT {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_DesignGroupTT", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_DesignMember {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_DesignMember", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_DesignMemberTT {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_DesignMemberTT", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_RbnDetailRcs {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_RbnDetailRcs", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_RbnDetailRcsTT {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_RbnDetailRcsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_RbnDetailStagedRcs {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_RbnDetailStagedRcs", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_RbnDetailStagedRcsTT {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_RbnDetailStagedRcsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_DetailingExtremeGroup_RbnDetailStagedRcsTTHeader {
            get {
                return ResourceManager.GetString("Ribbon_DetailingExtremeGroup_RbnDetailStagedRcsTTHeader", resourceCulture);
            }
        }
        
        public static string Ribbon_ExtremeGroupBoxCC_Global {
            get {
                return ResourceManager.GetString("Ribbon_ExtremeGroupBoxCC_Global", resourceCulture);
            }
        }
        
        public static string Ribbon_ExtremeGroupBoxCC_No {
            get {
                return ResourceManager.GetString("Ribbon_ExtremeGroupBoxCC_No", resourceCulture);
            }
        }
        
        public static string Ribbon_ExtremeGroupBoxCC_TypeExtremeGlobalToolTip {
            get {
                return ResourceManager.GetString("Ribbon_ExtremeGroupBoxCC_TypeExtremeGlobalToolTip", resourceCulture);
            }
        }
        
        public static string Ribbon_ExtremeGroupBoxCC_TypeExtremeNoToolTip {
            get {
                return ResourceManager.GetString("Ribbon_ExtremeGroupBoxCC_TypeExtremeNoToolTip", resourceCulture);
            }
        }
        
        public static string Ribbon_MaterialRibbonGroup_all {
            get {
                return ResourceManager.GetString("Ribbon_MaterialRibbonGroup_all", resourceCulture);
            }
        }
        
        public static string Ribbon_MaterialRibbonGroup_allTT {
            get {
                return ResourceManager.GetString("Ribbon_MaterialRibbonGroup_allTT", resourceCulture);
            }
        }
        
        public static string Ribbon_MaterialRibbonGroup_concrete {
            get {
                return ResourceManager.GetString("Ribbon_MaterialRibbonGroup_concrete", resourceCulture);
            }
        }
        
        public static string Ribbon_MaterialRibbonGroup_concreteTT {
            get {
                return ResourceManager.GetString("Ribbon_MaterialRibbonGroup_concreteTT", resourceCulture);
            }
        }
        
        public static string Ribbon_MaterialRibbonGroup_steel {
            get {
                return ResourceManager.GetString("Ribbon_MaterialRibbonGroup_steel", resourceCulture);
            }
        }
        
        public static string Ribbon_MaterialRibbonGroup_steelTT {
            get {
                return ResourceManager.GetString("Ribbon_MaterialRibbonGroup_steelTT", resourceCulture);
            }
        }
        
        public static string Ribbon_RecalGroupBox_Recal {
            get {
                return ResourceManager.GetString("Ribbon_RecalGroupBox_Recal", resourceCulture);
            }
        }
        
        public static string Ribbon_RecalGroupBox_RecalTT {
            get {
                return ResourceManager.GetString("Ribbon_RecalGroupBox_RecalTT", resourceCulture);
            }
        }
        
        public static string Ribbon_RecalReductionGroupBox_Recal {
            get {
                return ResourceManager.GetString("Ribbon_RecalReductionGroupBox_Recal", resourceCulture);
            }
        }
        
        public static string Ribbon_RecalReductionGroupBox_RecalReduct {
            get {
                return ResourceManager.GetString("Ribbon_RecalReductionGroupBox_RecalReduct", resourceCulture);
            }
        }
        
        public static string Ribbon_RecalReductionGroupBox_RecalReductTT {
            get {
                return ResourceManager.GetString("Ribbon_RecalReductionGroupBox_RecalReductTT", resourceCulture);
            }
        }
        
        public static string Ribbon_RecalReductionGroupBox_RecalTT {
            get {
                return ResourceManager.GetString("Ribbon_RecalReductionGroupBox_RecalTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ReportGroupBox_Brief {
            get {
                return ResourceManager.GetString("Ribbon_ReportGroupBox_Brief", resourceCulture);
            }
        }
        
        public static string Ribbon_ReportGroupBox_BriefTT {
            get {
                return ResourceManager.GetString("Ribbon_ReportGroupBox_BriefTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ReportGroupBox_Detailed {
            get {
                return ResourceManager.GetString("Ribbon_ReportGroupBox_Detailed", resourceCulture);
            }
        }
        
        public static string Ribbon_ReportGroupBox_DetailedTT {
            get {
                return ResourceManager.GetString("Ribbon_ReportGroupBox_DetailedTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ReportGroupBox_Setting {
            get {
                return ResourceManager.GetString("Ribbon_ReportGroupBox_Setting", resourceCulture);
            }
        }
        
        public static string Ribbon_ReportGroupBox_SettingTT {
            get {
                return ResourceManager.GetString("Ribbon_ReportGroupBox_SettingTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_increment {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_increment", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_limitPressure {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_limitPressure", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_limitPressureTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_limitPressureTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_limitTension {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_limitTension", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_limitTensionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_limitTensionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_lines {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_lines", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_linesDes {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_linesDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_linesTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_linesTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_lowerLimitSatisfyCheck {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_lowerLimitSatisfyCheck", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_lowerLimitSatisfyCheckTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_lowerLimitSatisfyCheckTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_reinforcement {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_reinforcement", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_reinforcementTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_reinforcementTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleBondModelResult {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleBondModelResult", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleBondModelResultTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleBondModelResultTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleConcreteDirections {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleConcreteDirections", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleConcreteDirectionsTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleConcreteDirectionsTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleDeflection {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleDeflection", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleDeflectionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleDeflectionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleLoadReactionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleLoadReactionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleReinforcement {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleReinforcement", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleReinforcementResult {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleReinforcementResult", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleReinforcementResultTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleReinforcementResultTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleStrutAndTie {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleStrutAndTie", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleStrutAndTieTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleStrutAndTieTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleTendonResult {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleTendonResult", resourceCulture);
            }
        }
        
        public static string Ribbon_ResourcesDictionary_scaleTendonResultTT {
            get {
                return ResourceManager.GetString("Ribbon_ResourcesDictionary_scaleTendonResultTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_differentColor {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_differentColor", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_differentColorDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_differentColorDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_differentColorTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_differentColorTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_legend {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_legend", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_legendDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_legendDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_legendTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_legendTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_standard {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_standard", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_standardDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_standardDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDColor_standardTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDColor_standardTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_all {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_all", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_allDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_allDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_allTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_allTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_extreme {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_extreme", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_extremeDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_extremeDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_extremeNumber {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_extremeNumber", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_extremeNumberDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_extremeNumberDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_extremeNumberTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_extremeNumberTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_extremeTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_extremeTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_position {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_position", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDSettings_positionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDSettings_positionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_horizontal {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_horizontal", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_horizontalDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_horizontalDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_horizontalTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_horizontalTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMres {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMres", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMresDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMresDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMresTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMresTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMyDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMyDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMyTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMyTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMzDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMzDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultGrouplIDType_NMzTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultGrouplIDType_NMzTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_Combination {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_Combination", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_CombinationTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_CombinationTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_DrawDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_DrawDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_DrawRedDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_DrawRedDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_DrawReductionRedistribution {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_DrawReductionRedistribution", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_DrawReductionRedistributionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_DrawReductionRedistributionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroup_DrawTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroup_DrawTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_Check {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_Check", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_CheckDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_CheckDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_CheckTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_CheckTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_DeflectionCheck {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_DeflectionCheck", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_DeflectionCheckDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_DeflectionCheckDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_DeflectionCheckTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_DeflectionCheckTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_id {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_id", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_idDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_idDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheck_idTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheck_idTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_BrittleFailure {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_BrittleFailure", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_BrittleFailureDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_BrittleFailureDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_BrittleFailureTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_BrittleFailureTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Capacity {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Capacity", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CapacityDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CapacityDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CapacityTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CapacityTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CheckValue {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CheckValue", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidth {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidth", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidthDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidthDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidthTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidthTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidthValue1Des {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidthValue1Des", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidthValue2Des {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidthValue2Des", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidthValue3Des {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidthValue3Des", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_CrackWidthValue4Des {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_CrackWidthValue4Des", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Deflection {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Deflection", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_DeflectionDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_DeflectionDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_DeflectionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_DeflectionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Detailing {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Detailing", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_DetailingDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_DetailingDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_DetailingTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_DetailingTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Fatigue {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Fatigue", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_FatigueDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_FatigueDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_FatigueTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_FatigueTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_ForceResistance {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_ForceResistance", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Interaction {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Interaction", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_InteractionDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_InteractionDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_InteractionTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_InteractionTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_MomentResistance {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_MomentResistance", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Overall {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Overall", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_OverallDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_OverallDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_OverallTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_OverallTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Response {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Response", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_ResponseDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_ResponseDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_ResponseTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_ResponseTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Shear {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Shear", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_ShearDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_ShearDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_ShearTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_ShearTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitation {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitation", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationConcrete {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationConcrete", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationConcreteDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationConcreteDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationReinforcement {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationReinforcement", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationReinforcementDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationReinforcementDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationTendon {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationTendon", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationTendonDes {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationTendonDes", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_StressLimitationTT {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_StressLimitationTT", resourceCulture);
            }
        }
        
        public static string Ribbon_ResultsGroupCheckInx_Torsion {
            get {
                return ResourceManager.GetString("Ribbon_ResultsGroupCheckInx_Torsion", resourceCulture);
            }
        }
    }
}
