namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string CodeValuesEc2DictionaryNadSlovak_NA_7_3_1_Wmax_Ec2_2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2DictionaryNadSlovak_NA_7_3_1_Wmax_Ec2_2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_Annex_A_Description {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_Annex_A_Description", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_Annex_B_Description {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_Annex_B_Description", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_DeflectionLimits_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_DeflectionLimits_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_GammaM0_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_GammaM0_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_GammaM1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_GammaM1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_GammaM2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_GammaM2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_ignoreClass4_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_ignoreClass4_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_ignoreClass4Vald_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_ignoreClass4Vald_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_IgnoreMzFor634Caption_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_IgnoreMzFor634Caption_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_IgnoreMzFor634Tooltip_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_IgnoreMzFor634Tooltip_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_ignoreShearBuckling_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_ignoreShearBuckling_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_ignoreShearBucklingVald_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_ignoreShearBucklingVald_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_IMethod_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_IMethod_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_InteractionMethod_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_InteractionMethod_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_LambdaLT0_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_LambdaLT0_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_LimitsForDeflectionCheckDescr_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_LimitsForDeflectionCheckDescr_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_LTBAcc6323_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_LTBAcc6323_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_LTBAcc6323Descr_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_LTBAcc6323Descr_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_MaxRatio_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_MaxRatio_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_MaxRatioBucklingLength_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_MaxRatioBucklingLength_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_MaxS_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_MaxS_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_MaxSlenderness_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_MaxSlenderness_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_MzEdMzRdLimitCaption_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_MzEdMzRdLimitCaption_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_MzEdMzRdLimitT_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_MzEdMzRdLimitT_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_NedNcrMaxRatio_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_NedNcrMaxRatio_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_NedNcrMaxRatio2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_NedNcrMaxRatio2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SuppressDef_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SuppressDef_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SuppressDeflectionCheck_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SuppressDeflectionCheck_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_Suppressinvestigation_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_Suppressinvestigation_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SuppressPlasticCapacity_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SuppressPlasticCapacity_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SuppressPlasticCheck_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SuppressPlasticCheck_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SuppressStab_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SuppressStab_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SuppressStabilityCheck_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SuppressStabilityCheck_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SupressBucklingInvestigation_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SupressBucklingInvestigation_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SwayYY_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SwayYY_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SwayYYtxt_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SwayYYtxt_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SwayZZ_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SwayZZ_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_SwayZZtxt_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_SwayZZtxt_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_Use633IfNecessaryCaption_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_Use633IfNecessaryCaption_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_Use633IfNecessaryTooltip_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_Use633IfNecessaryTooltip_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_UseAlwaysEq62_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_UseAlwaysEq62_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_UseAlwaysEq62TT_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_UseAlwaysEq62TT_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_UseLTBForZZDescr_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_UseLTBForZZDescr_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEN1993SteelSetup_UseLTBForZZName_Text {
            get {
                return ResourceManager.GetString("CodeValuesEN1993SteelSetup_UseLTBForZZName_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesGFRPDictionaryChapter0_Material_Description {
            get {
                return ResourceManager.GetString("CodeValuesGFRPDictionaryChapter0_Material_Description", resourceCulture);
            }
        }
        
        public static string CodeValuesGFRPDictionaryChapter0_Secant_Description {
            get {
                return ResourceManager.GetString("CodeValuesGFRPDictionaryChapter0_Secant_Description", resourceCulture);
            }
        }
        
        public static string CodeValuesGFRPDictionaryChapter0_Tangent_Description {
            get {
                return ResourceManager.GetString("CodeValuesGFRPDictionaryChapter0_Tangent_Description", resourceCulture);
            }
        }
        
        public static string CodeValuesGFRPDictionaryChapter02_NA_GammaSPrefix2_Text {
            get {
                return ResourceManager.GetString("CodeValuesGFRPDictionaryChapter02_NA_GammaSPrefix2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesGFRPDictionaryChapter03_EndOfCuring_Text {
            get {
                return ResourceManager.GetString("CodeValuesGFRPDictionaryChapter03_EndOfCuring_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesGFRPDictionaryChapter03_NA_Alphacc_92_1_1_Text {
            get {
                return ResourceManager.GetString("CodeValuesGFRPDictionaryChapter03_NA_Alphacc_92_1_1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_indented {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_indented", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_rough {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_rough", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_smooth {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_smooth", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_table625Header {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_table625Header", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_TableButton_ToolTip {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_TableButton_ToolTip", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_typeJoint {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_typeJoint", resourceCulture);
            }
        }
        
        public static string CodeValuesSIAControl_verySmooth {
            get {
                return ResourceManager.GetString("CodeValuesSIAControl_verySmooth", resourceCulture);
            }
        }
        
        public static string CodeValuesSIADictionaryChapter04_UserValuesForShearPrefix2_Text {
            get {
                return ResourceManager.GetString("CodeValuesSIADictionaryChapter04_UserValuesForShearPrefix2_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesSIADictionaryChapter04_UserValuesForShearPrefix3_Text {
            get {
                return ResourceManager.GetString("CodeValuesSIADictionaryChapter04_UserValuesForShearPrefix3_Text", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionAll {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionAll", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionAllTTD {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionAllTTD", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionFO {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionFO", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionFOTTD {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionFOTTD", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionIntersect {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionIntersect", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionIntersectTTD {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionIntersectTTD", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisions {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisions", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_collisionsTTD {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_collisionsTTD", resourceCulture);
            }
        }
        
        public static string CollisionRibbonGroup_cssCollisionRibbonGroup_Header {
            get {
                return ResourceManager.GetString("CollisionRibbonGroup_cssCollisionRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string ColorPalette_Color {
            get {
                return ResourceManager.GetString("ColorPalette_Color", resourceCulture);
            }
        }
        
        public static string ColorPalette_DefaultSteelColorsButton {
            get {
                return ResourceManager.GetString("ColorPalette_DefaultSteelColorsButton", resourceCulture);
            }
        }
        
        public static string ColorPalette_Intro {
            get {
                return ResourceManager.GetString("ColorPalette_Intro", resourceCulture);
            }
        }
        
        public static string ColorPalette_MoreC {
            get {
                return ResourceManager.GetString("ColorPalette_MoreC", resourceCulture);
            }
        }
        
        public static string ColorPalette_Name {
            get {
                return ResourceManager.GetString("ColorPalette_Name", resourceCulture);
            }
        }
        
        public static string ColorPalette_Title {
            get {
                return ResourceManager.GetString("ColorPalette_Title", resourceCulture);
            }
        }
        
        public static string ColorPick_ATT {
            get {
                return ResourceManager.GetString("ColorPick_ATT", resourceCulture);
            }
        }
        
        public static string ColorPick_basicColors_Text {
            get {
                return ResourceManager.GetString("ColorPick_basicColors_Text", resourceCulture);
            }
        }
        
        public static string ColorPick_BTT {
            get {
                return ResourceManager.GetString("ColorPick_BTT", resourceCulture);
            }
        }
        
        public static string ColorPick_EditorTab_Header {
            get {
                return ResourceManager.GetString("ColorPick_EditorTab_Header", resourceCulture);
            }
        }
        
        public static string ColorPick_GTT {
            get {
                return ResourceManager.GetString("ColorPick_GTT", resourceCulture);
            }
        }
        
        public static string ColorPick_moreColors_Header {
            get {
                return ResourceManager.GetString("ColorPick_moreColors_Header", resourceCulture);
            }
        }
        
        public static string ColorPick_palette_Header {
            get {
                return ResourceManager.GetString("ColorPick_palette_Header", resourceCulture);
            }
        }
        
        public static string ColorPick_RTT {
            get {
                return ResourceManager.GetString("ColorPick_RTT", resourceCulture);
            }
        }
        
        public static string ColorSelection {
            get {
                return ResourceManager.GetString("ColorSelection", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsCurrent {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsCurrent", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsCurrentTTD {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsCurrentTTD", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsEach {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsEach", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsEachTTD {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsEachTTD", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsMaterial {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsMaterial", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsMaterialTTD {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsMaterialTTD", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsPhase {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsPhase", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_colorsPhaseTTD {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_colorsPhaseTTD", resourceCulture);
            }
        }
        
        public static string ColorsRibbonGroup_cssColorsRibbonGroup_Header {
            get {
                return ResourceManager.GetString("ColorsRibbonGroup_cssColorsRibbonGroup_Header", resourceCulture);
            }
        }
        
        public static string Column {
            get {
                return ResourceManager.GetString("Column", resourceCulture);
            }
        }
        
        public static string ColumnDataControl_ColumnPosition {
            get {
                return ResourceManager.GetString("ColumnDataControl_ColumnPosition", resourceCulture);
            }
        }
        
        public static string ColumnDataControl_Free2 {
            get {
                return ResourceManager.GetString("ColumnDataControl_Free2", resourceCulture);
            }
        }
        
        public static string ColumnDataControl_Hinge2 {
            get {
                return ResourceManager.GetString("ColumnDataControl_Hinge2", resourceCulture);
            }
        }
        
        public static string ColumnDataControl_Rigid2 {
            get {
                return ResourceManager.GetString("ColumnDataControl_Rigid2", resourceCulture);
            }
        }
        
        public static string ColumnLoadBasicControl_ColumnEndMomentsHeader_Text {
            get {
                return ResourceManager.GetString("ColumnLoadBasicControl_ColumnEndMomentsHeader_Text", resourceCulture);
            }
        }
        
        public static string ColumnLoadBasicControl_ColumnEndMomentsInfo_Text {
            get {
                return ResourceManager.GetString("ColumnLoadBasicControl_ColumnEndMomentsInfo_Text", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hc1 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hc1", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hc2 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hc2", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hg1 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hg1", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hg2 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hg2", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hgeo {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hgeo", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl1 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl1", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl2 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl2", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl3 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl3", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl4 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl4", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl5 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl5", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl6 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl6", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl7 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl7", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hl8 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hl8", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hloa {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hloa", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hprj {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hprj", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hprj1 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hprj1", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hprj2 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hprj2", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hprj3 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hprj3", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hr1 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hr1", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hr2 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hr2", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hr3 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hr3", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hr4 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hr4", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hrcs {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hrcs", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hrep {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hrep", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hRes {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hRes", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_hrsm {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_hrsm", resourceCulture);
            }
        }
        
        public static string ColumnModelerNavigator_rep1 {
            get {
                return ResourceManager.GetString("ColumnModelerNavigator_rep1", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_planeXZ {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_planeXZ", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_planeXZDes {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_planeXZDes", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_planeXZTT {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_planeXZTT", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_planeYZ {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_planeYZ", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_planeYZDes {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_planeYZDes", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_planeYZTT {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_planeYZTT", resourceCulture);
            }
        }
        
        public static string ColumnProjectionGroup_projection_Header {
            get {
                return ResourceManager.GetString("ColumnProjectionGroup_projection_Header", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_solid {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_solid", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_solidDes {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_solidDes", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_solidTT {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_solidTT", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_view_Header {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_view_Header", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_wired {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_wired", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_wiredDes {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_wiredDes", resourceCulture);
            }
        }
        
        public static string ColumnProjectionIZOGroup_wiredTT {
            get {
                return ResourceManager.GetString("ColumnProjectionIZOGroup_wiredTT", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_IZO {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_IZO", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_IZODes {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_IZODes", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_IZOTT {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_IZOTT", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_uncoiled {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_uncoiled", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_uncoiledDes {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_uncoiledDes", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_uncoiledTT {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_uncoiledTT", resourceCulture);
            }
        }
        
        public static string ColumnTypeProjectionGroup_view_Header {
            get {
                return ResourceManager.GetString("ColumnTypeProjectionGroup_view_Header", resourceCulture);
            }
        }
        
        public static string ColumnZoneTemplateSelector_Cancel_Content {
            get {
                return ResourceManager.GetString("ColumnZoneTemplateSelector_Cancel_Content", resourceCulture);
            }
        }
        
        public static string ColumnZoneTemplateSelector_description_Text {
            get {
                return ResourceManager.GetString("ColumnZoneTemplateSelector_description_Text", resourceCulture);
            }
        }
        
        public static string ColumnZoneTemplateSelector_ZoneTemplateDialogTitle_Header {
            get {
                return ResourceManager.GetString("ColumnZoneTemplateSelector_ZoneTemplateDialogTitle_Header", resourceCulture);
            }
        }
        
        public static string CombiBeamPage_combi_permanent_sls {
            get {
                return ResourceManager.GetString("CombiBeamPage_combi_permanent_sls", resourceCulture);
            }
        }
        
        public static string CombiBeamPage_combi_permanent_uls {
            get {
                return ResourceManager.GetString("CombiBeamPage_combi_permanent_uls", resourceCulture);
            }
        }
        
        public static string CombiBeamPage_combi_variable_sls {
            get {
                return ResourceManager.GetString("CombiBeamPage_combi_variable_sls", resourceCulture);
            }
        }
        
        public static string CombiBeamPage_combi_variable_uls {
            get {
                return ResourceManager.GetString("CombiBeamPage_combi_variable_uls", resourceCulture);
            }
        }
        
        public static string CombiBeamPage_combi_wizard_head {
            get {
                return ResourceManager.GetString("CombiBeamPage_combi_wizard_head", resourceCulture);
            }
        }
        
        public static string CombiBeamPage_exBridge {
            get {
                return ResourceManager.GetString("CombiBeamPage_exBridge", resourceCulture);
            }
        }
        
        public static string CombiGroupBox_combiGen {
            get {
                return ResourceManager.GetString("CombiGroupBox_combiGen", resourceCulture);
            }
        }
        
        public static string CombiGroupBox_combiGenTT {
            get {
                return ResourceManager.GetString("CombiGroupBox_combiGenTT", resourceCulture);
            }
        }
        
        public static string CombiKoefView_default {
            get {
                return ResourceManager.GetString("CombiKoefView_default", resourceCulture);
            }
        }
        
        public static string CombiKoefView_defaultTT {
            get {
                return ResourceManager.GetString("CombiKoefView_defaultTT", resourceCulture);
            }
        }
        
        public static string CombiKoefView_dzeta {
            get {
                return ResourceManager.GetString("CombiKoefView_dzeta", resourceCulture);
            }
        }
        
        public static string CombiKoefView_dzetaTT {
            get {
                return ResourceManager.GetString("CombiKoefView_dzetaTT", resourceCulture);
            }
        }
        
        public static string CombiKoefView_gammaGinf {
            get {
                return ResourceManager.GetString("CombiKoefView_gammaGinf", resourceCulture);
            }
        }
        
        public static string CombiKoefView_gammaGinfTT {
            get {
                return ResourceManager.GetString("CombiKoefView_gammaGinfTT", resourceCulture);
            }
        }
    }
}
