namespace PrideZa.Translation {
    using System;
    
    
    public partial class Resources {

        #region String properties

        public static string CodeValuesDictionary_preTens {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_preTens", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_RatioName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_RatioName", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_ReinforcedMembers {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ReinforcedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Relative {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Relative", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_RhoWMaxDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_RhoWMaxDescr", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_rough {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_rough", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_roughjoint {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_roughjoint", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_satMethodType {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_satMethodType", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_satMethodTypeCode {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_satMethodTypeCode", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_satMethodTypeCollins {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_satMethodTypeCollins", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_satMethodTypeTT {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_satMethodTypeTT", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_shear {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_shear", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_SimplifiedCssModelText {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_SimplifiedCssModelText", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_SimplifiedCssModelTooltip {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_SimplifiedCssModelTooltip", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_singleStrands {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_singleStrands", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_smooth {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_smooth", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_smoothjoint {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_smoothjoint", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_snCurvePrestress {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_snCurvePrestress", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_splicingDevices {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_splicingDevices", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_splicingDevicesPrestress {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_splicingDevicesPrestress", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_straightBentBars {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_straightBentBars", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_straightTendons {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_straightTendons", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_stressExponent {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_stressExponent", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_StrutAngleOptimalizationDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_StrutAngleOptimalizationDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_StrutAngleOptimalizationName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_StrutAngleOptimalizationName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_StrutAngleOptimalizationText {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_StrutAngleOptimalizationText", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table103DE {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table103DE", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table45n {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table45n", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table45nTT {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table45nTT", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_table6101N {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table6101N", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table6101NHeader {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table6101NHeader", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_table63N {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table63N", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table63NHeader {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table63NHeader", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_table64N {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table64N", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table64NHeader {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table64NHeader", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_table7_101DE {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table7_101DE", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_table7_102DE {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table7_102DE", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_table74N {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_table74N", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Table8_1N {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Table8_1N", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_tableJoints {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_tableJoints", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_tableJointsTT {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_tableJointsTT", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_ThetaMaxName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ThetaMaxName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_ThetaMinName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ThetaMinName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_ThetaName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ThetaName", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_torsion {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_torsion", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_trafficCategories {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_trafficCategories", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_trafficCategory0 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_trafficCategory0", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_trafficCategory1 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_trafficCategory1", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_trafficCategory2 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_trafficCategory2", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_trafficCategory3 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_trafficCategory3", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_trafficNobs {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_trafficNobs", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_type {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_type", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_typeOfPrestressing {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressing", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_typeOfPrestressingA {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingA", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_typeOfPrestressingB {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingB", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_typeOfPrestressingC {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingC", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_typeOfPrestressingCracked {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingCracked", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_typeOfPrestressingD {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingD", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_typeOfPrestressingE {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingE", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_typeOfPrestressingUncracked {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfPrestressingUncracked", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_typeOfReinforcement {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_typeOfReinforcement", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_TypeOfSLSCalculation {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_TypeOfSLSCalculation", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_UpTo50 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_UpTo50", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_UserValuesForShearDesc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_UserValuesForShearDesc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_UserValuesForShearDescWS {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_UserValuesForShearDescWS", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_UserValuesForShearName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_UserValuesForShearName", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_value {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_value", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_valueAccTable {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_valueAccTable", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_verySmooth {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_verySmooth", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_verysmoothjoint {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_verysmoothjoint", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_VestigalResistanceDescrTitle {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_VestigalResistanceDescrTitle", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_VestigalResistanceDescrTooltipOFF {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_VestigalResistanceDescrTooltipOFF", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_VestigalResistanceDescrTooltipON {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_VestigalResistanceDescrTooltipON", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_VestigalResistanceText {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_VestigalResistanceText", resourceCulture);
            }
        }

        public static string CodeValuesDictionary_Web {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Web", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_weldedBarsWireFabrics {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_weldedBarsWireFabrics", resourceCulture);
            }
        }

        public static string CodeValuesDocument_atNCycles {
            get {
                return ResourceManager.GetString("CodeValuesDocument_atNCycles", resourceCulture);
            }
        }

        public static string CodeValuesDocument_byNCycles {
            get {
                return ResourceManager.GetString("CodeValuesDocument_byNCycles", resourceCulture);
            }
        }

        public static string CodeValuesDocument_C1Desc_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_C1Desc_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_C2Desc_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_C2Desc_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_C3Desc_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_C3Desc_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_crack {
            get {
                return ResourceManager.GetString("CodeValuesDocument_crack", resourceCulture);
            }
        }

        public static string CodeValuesDocument_curvedTendons {
            get {
                return ResourceManager.GetString("CodeValuesDocument_curvedTendons", resourceCulture);
            }
        }

        public static string CodeValuesDocument_decomp {
            get {
                return ResourceManager.GetString("CodeValuesDocument_decomp", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_decompression {
            get {
                return ResourceManager.GetString("CodeValuesDocument_decompression", resourceCulture);
            }
        }

        public static string CodeValuesDocument_ExposureClass {
            get {
                return ResourceManager.GetString("CodeValuesDocument_ExposureClass", resourceCulture);
            }
        }

        public static string CodeValuesDocument_FC_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_FC_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_Frequent_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_Frequent_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_HFC1_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_HFC1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_HFC2_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_HFC2_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_HSC1_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_HSC1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_HSC2_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_HSC2_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_HTC1_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_HTC1_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_indented {
            get {
                return ResourceManager.GetString("CodeValuesDocument_indented", resourceCulture);
            }
        }

        public static string CodeValuesDocument_PM_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_PM_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_postTens {
            get {
                return ResourceManager.GetString("CodeValuesDocument_postTens", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_preTens {
            get {
                return ResourceManager.GetString("CodeValuesDocument_preTens", resourceCulture);
            }
        }

        public static string CodeValuesDocument_Quazi_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_Quazi_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_RailwayBridges {
            get {
                return ResourceManager.GetString("CodeValuesDocument_RailwayBridges", resourceCulture);
            }
        }

        public static string CodeValuesDocument_RecommendedValuesWmax {
            get {
                return ResourceManager.GetString("CodeValuesDocument_RecommendedValuesWmax", resourceCulture);
            }
        }

        public static string CodeValuesDocument_RecommendedValuesWmax_1 {
            get {
                return ResourceManager.GetString("CodeValuesDocument_RecommendedValuesWmax_1", resourceCulture);
            }
        }

        public static string CodeValuesDocument_RecommendedValuesWmax_2 {
            get {
                return ResourceManager.GetString("CodeValuesDocument_RecommendedValuesWmax_2", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_RM_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_RM_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_RoadBridges {
            get {
                return ResourceManager.GetString("CodeValuesDocument_RoadBridges", resourceCulture);
            }
        }

        public static string CodeValuesDocument_rough {
            get {
                return ResourceManager.GetString("CodeValuesDocument_rough", resourceCulture);
            }
        }

        public static string CodeValuesDocument_SC_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_SC_Text", resourceCulture);
            }
        }

        public static string CodeValuesDocument_singleStrands {
            get {
                return ResourceManager.GetString("CodeValuesDocument_singleStrands", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_smooth {
            get {
                return ResourceManager.GetString("CodeValuesDocument_smooth", resourceCulture);
            }
        }

        public static string CodeValuesDocument_snCurvePrestress {
            get {
                return ResourceManager.GetString("CodeValuesDocument_snCurvePrestress", resourceCulture);
            }
        }

        public static string CodeValuesDocument_splicingDevices {
            get {
                return ResourceManager.GetString("CodeValuesDocument_splicingDevices", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_splicingDevicesPrestress {
            get {
                return ResourceManager.GetString("CodeValuesDocument_splicingDevicesPrestress", resourceCulture);
            }
        }

        public static string CodeValuesDocument_straightBentBars {
            get {
                return ResourceManager.GetString("CodeValuesDocument_straightBentBars", resourceCulture);
            }
        }

        public static string CodeValuesDocument_straightTendons {
            get {
                return ResourceManager.GetString("CodeValuesDocument_straightTendons", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_stressExponent {
            get {
                return ResourceManager.GetString("CodeValuesDocument_stressExponent", resourceCulture);
            }
        }

        public static string CodeValuesDocument_table45nHeader {
            get {
                return ResourceManager.GetString("CodeValuesDocument_table45nHeader", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_table6101NHeader {
            get {
                return ResourceManager.GetString("CodeValuesDocument_table6101NHeader", resourceCulture);
            }
        }

        public static string CodeValuesDocument_table625Header {
            get {
                return ResourceManager.GetString("CodeValuesDocument_table625Header", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_table63NHeader {
            get {
                return ResourceManager.GetString("CodeValuesDocument_table63NHeader", resourceCulture);
            }
        }

        public static string CodeValuesDocument_table64NHeader {
            get {
                return ResourceManager.GetString("CodeValuesDocument_table64NHeader", resourceCulture);
            }
        }

        public static string CodeValuesDocument_TC_Text {
            get {
                return ResourceManager.GetString("CodeValuesDocument_TC_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_trafficCategories {
            get {
                return ResourceManager.GetString("CodeValuesDocument_trafficCategories", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_trafficCategory0 {
            get {
                return ResourceManager.GetString("CodeValuesDocument_trafficCategory0", resourceCulture);
            }
        }

        public static string CodeValuesDocument_trafficCategory1 {
            get {
                return ResourceManager.GetString("CodeValuesDocument_trafficCategory1", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_trafficCategory2 {
            get {
                return ResourceManager.GetString("CodeValuesDocument_trafficCategory2", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_trafficCategory3 {
            get {
                return ResourceManager.GetString("CodeValuesDocument_trafficCategory3", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_trafficNobs {
            get {
                return ResourceManager.GetString("CodeValuesDocument_trafficNobs", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_typeJoint {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeJoint", resourceCulture);
            }
        }

        public static string CodeValuesDocument_typeOfPrestressing {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressing", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_typeOfPrestressingA {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingA", resourceCulture);
            }
        }

        public static string CodeValuesDocument_typeOfPrestressingB {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingB", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_typeOfPrestressingC {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingC", resourceCulture);
            }
        }

        public static string CodeValuesDocument_typeOfPrestressingCracked {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingCracked", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_typeOfPrestressingD {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingD", resourceCulture);
            }
        }

        public static string CodeValuesDocument_typeOfPrestressingE {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingE", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_typeOfPrestressingUncracked {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfPrestressingUncracked", resourceCulture);
            }
        }

        public static string CodeValuesDocument_typeOfReinforcement {
            get {
                return ResourceManager.GetString("CodeValuesDocument_typeOfReinforcement", resourceCulture);
            }
        }

        public static string CodeValuesDocument_valueAccTable {
            get {
                return ResourceManager.GetString("CodeValuesDocument_valueAccTable", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_verySmooth {
            get {
                return ResourceManager.GetString("CodeValuesDocument_verySmooth", resourceCulture);
            }
        }
        
        public static string CodeValuesDocument_weldedBarsWireFabrics {
            get {
                return ResourceManager.GetString("CodeValuesDocument_weldedBarsWireFabrics", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_atNCycles {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_atNCycles", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_byNCycles {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_byNCycles", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_curvedTendons {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_curvedTendons", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_DeltaSigma_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_DeltaSigma_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_DesignForceVEd {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_DesignForceVEd", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_DIN_MaxShearReinfDist {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_DIN_MaxShearReinfDist", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_DIN_MaxShearReinfTransDist {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_DIN_MaxShearReinfTransDist", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_FC_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_FC_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_Frequent_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_Frequent_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_HFC1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_HFC1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_HFC2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_HFC2_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_HSC1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_HSC1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_HSC2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_HSC2_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_HTC1_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_HTC1_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_HTC2_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_HTC2_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_indented {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_indented", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_or {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_or", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_OverC50_60 {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_OverC50_60", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_PM_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_PM_Text", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_postTens {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_postTens", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_preTens {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_preTens", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_Quazi_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_Quazi_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_RM_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_RM_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_rough {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_rough", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_SC_Text {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_SC_Text", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_singleStrands {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_singleStrands", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_smooth {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_smooth", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_snCurvePrestress {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_snCurvePrestress", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_splicingDevices {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_splicingDevices", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_splicingDevicesPrestress {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_splicingDevicesPrestress", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_straightBentBars {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_straightBentBars", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_straightTendons {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_straightTendons", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_stressExponent {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_stressExponent", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_table45nHeader {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_table45nHeader", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_table6101NHeader {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_table6101NHeader", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_table625Header {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_table625Header", resourceCulture);
            }
        }
        
        public static string CodeValuesEc2Control_table63NHeader {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_table63NHeader", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_table64NHeader {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_table64NHeader", resourceCulture);
            }
        }

        public static string CodeValuesEc2Control_TableButton_ToolTip {
            get {
                return ResourceManager.GetString("CodeValuesEc2Control_TableButton_ToolTip", resourceCulture);
            }
        }
        #endregion
    }
}
