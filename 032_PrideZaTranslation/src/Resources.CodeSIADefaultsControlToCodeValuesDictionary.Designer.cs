namespace PrideZa.Translation {
    public partial class Resources {
        
        public static string CodeSIADefaultsControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeSIADefaultsControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeSIASettingControl_bridgeLoadRating {
            get {
                return ResourceManager.GetString("CodeSIASettingControl_bridgeLoadRating", resourceCulture);
            }
        }
        
        public static string CodeSIASettingControl_bridgeLoadRatingTT {
            get {
                return ResourceManager.GetString("CodeSIASettingControl_bridgeLoadRatingTT", resourceCulture);
            }
        }
        
        public static string CodeSIASlabSectionLoadControl_accidental {
            get {
                return ResourceManager.GetString("CodeSIASlabSectionLoadControl_accidental", resourceCulture);
            }
        }
        
        public static string CodeSIASlabSectionLoadControl_Char {
            get {
                return ResourceManager.GetString("CodeSIASlabSectionLoadControl_Char", resourceCulture);
            }
        }
        
        public static string CodeSIASlabSectionLoadControl_Freq {
            get {
                return ResourceManager.GetString("CodeSIASlabSectionLoadControl_Freq", resourceCulture);
            }
        }
        
        public static string CodeSIASlabSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeSIASlabSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeSIASlabSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeSIASlabSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeSIASlabSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeSIASlabSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeSIAStandardSectionLoadControl_accidental {
            get {
                return ResourceManager.GetString("CodeSIAStandardSectionLoadControl_accidental", resourceCulture);
            }
        }
        
        public static string CodeSIAStandardSectionLoadControl_Char {
            get {
                return ResourceManager.GetString("CodeSIAStandardSectionLoadControl_Char", resourceCulture);
            }
        }
        
        public static string CodeSIAStandardSectionLoadControl_Freq {
            get {
                return ResourceManager.GetString("CodeSIAStandardSectionLoadControl_Freq", resourceCulture);
            }
        }
        
        public static string CodeSIAStandardSectionLoadControl_projectData_PresentedObjectTypeName {
            get {
                return ResourceManager.GetString("CodeSIAStandardSectionLoadControl_projectData_PresentedObjectTypeName", resourceCulture);
            }
        }
        
        public static string CodeSIAStandardSectionLoadControl_QP {
            get {
                return ResourceManager.GetString("CodeSIAStandardSectionLoadControl_QP", resourceCulture);
            }
        }
        
        public static string CodeSIAStandardSectionLoadControl_ULS {
            get {
                return ResourceManager.GetString("CodeSIAStandardSectionLoadControl_ULS", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_CollapseAll {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_CollapseAll", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_crack {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_crack", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_decomp {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_decomp", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_decompression {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_decompression", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_ExposureClass {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_ExposureClass", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_FilterByCheck {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_FilterByCheck", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_FilterByMember {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_FilterByMember", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_Filtering {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_Filtering", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_Find {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_Find", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_Grouping {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_Grouping", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_Items {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_Items", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_RecommendedValuesWmax {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_RecommendedValuesWmax", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_RecommendedValuesWmax_1 {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_RecommendedValuesWmax_1", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_RecommendedValuesWmax_2 {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_RecommendedValuesWmax_2", resourceCulture);
            }
        }
        
        public static string CodeValuesControlDictionary_ShowAll {
            get {
                return ResourceManager.GetString("CodeValuesControlDictionary_ShowAll", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C0R0 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C0R0", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C1R0 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C1R0", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C2R0 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C2R0", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C2R1 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C2R1", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C2R2 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C2R2", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C3R1 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C3R1", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C3R2 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C3R2", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_C3R3 {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_C3R3", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_CombinationOfLoads {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_CombinationOfLoads", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_ExposureClass {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_ExposureClass", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_FirstRow {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_FirstRow", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_Frequent {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_Frequent", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_PosttensionedMembers {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_PosttensionedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_PretensionedMembers {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_PretensionedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_QuasiPermanent {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_QuasiPermanent", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_Rare {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_Rare", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_ReinforcedMembers {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_ReinforcedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_SecondRow {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_SecondRow", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_Subjected {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_Subjected", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_TableHeader {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_TableHeader", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_ThirdRow {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_ThirdRow", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_ThirdRowFirsHalf {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_ThirdRowFirsHalf", resourceCulture);
            }
        }
        
        public static string CodeValuesControlStringDictionary_DIN_ThirdRowSecondHalf {
            get {
                return ResourceManager.GetString("CodeValuesControlStringDictionary_DIN_ThirdRowSecondHalf", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Absolute {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Absolute", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_accidental1 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_accidental1", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Accidental2 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Accidental2", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_AccidentalSituation {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_AccidentalSituation", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_AggregateSizeAddonName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_AggregateSizeAddonName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_AlphaCwDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_AlphaCwDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_AminName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_AminName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_anchorageDetailType {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_anchorageDetailType", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_anchorageDetailTypeExtended {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_anchorageDetailTypeExtended", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_anchorageDetailTypeStandard {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_anchorageDetailTypeStandard", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_anchorageDetailTypeTT {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_anchorageDetailTypeTT", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_AreaName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_AreaName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_atNCycles {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_atNCycles", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_BentUpBarsReductionDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_BentUpBarsReductionDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_BiggerSlenderner {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_BiggerSlenderner", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C1R0 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C1R0", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C2R0 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C2R0", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C2R1 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C2R1", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C2R2 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C2R2", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C3R1 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C3R1", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C3R2 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C3R2", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_C3R3 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_C3R3", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_chapterAnnexJ {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_chapterAnnexJ", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_checkStirrupMethod {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_checkStirrupMethod", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_checkStirrupMethodAll {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_checkStirrupMethodAll", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_checkStirrupMethodAnnexJ3 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_checkStirrupMethodAnnexJ3", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_checkStirrupMethodChapter62 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_checkStirrupMethodChapter62", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_checkStirrupMethodTT {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_checkStirrupMethodTT", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Class1Name {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Class1Name", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Class2Name {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Class2Name", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_clause {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_clause", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Code {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Code", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffCAccidentalDesc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffCAccidentalDesc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffCFundamentalDesc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffCFundamentalDesc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffCrdcDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffCrdcDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoefficientName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoefficientName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffK1Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffK1Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffKpDesc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffKpDesc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffNi1Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffNi1Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffNiDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffNiDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_coeffRedistribution {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_coeffRedistribution", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffSigmaPDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffSigmaPDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffSigmaPMaxDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffSigmaPMaxDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffSigmaPMinDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffSigmaPMinDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CoeffVminDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CoeffVminDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_ConcreteLessThreeDays {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ConcreteLessThreeDays", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_ConcreteLessThreeDaysDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ConcreteLessThreeDaysDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CracksPassThroughDescr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CracksPassThroughDescr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CracksPassThroughText {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CracksPassThroughText", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CracWidthNationalAnnexCommon {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CracWidthNationalAnnexCommon", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CracWidthNationalAnnexFrench {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CracWidthNationalAnnexFrench", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_CracWidthNationalAnnexGerman {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_CracWidthNationalAnnexGerman", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_curvedTendons {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_curvedTendons", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Decompression {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Decompression", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DecompressionLimit {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DecompressionLimit", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_description {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_description", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DescriptionOfFatigueMethod {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DescriptionOfFatigueMethod", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DesignShearForce {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DesignShearForce", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DiameterMultipleName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DiameterMultipleName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_CombinationOfLoads {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_CombinationOfLoads", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_ExposureClass {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_ExposureClass", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_FirstRow {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_FirstRow", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_Frequent {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_Frequent", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_PosttensionedMembers {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_PosttensionedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_PretensionedMembers {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_PretensionedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_QuasiPermanent {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_QuasiPermanent", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_Rare {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_Rare", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_ReinforcedMembers {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_ReinforcedMembers", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_SecondRow {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_SecondRow", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_Subjected {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_Subjected", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_TableHeader {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_TableHeader", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_ThirdRow {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_ThirdRow", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_ThirdRowFirsHalf {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_ThirdRowFirsHalf", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DIN_ThirdRowSecondHalf {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DIN_ThirdRowSecondHalf", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DistanceName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DistanceName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DivisionStrainDesc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DivisionStrainDesc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_DivisionStrainName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_DivisionStrainName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_EndOfCuringName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_EndOfCuringName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Equation629 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Equation629", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Equation631 {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Equation631", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_Equations {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_Equations", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_EquationsShort {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_EquationsShort", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_ExposureClass {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_ExposureClass", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_2_3_1_Desc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_2_3_1_Desc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_2_4_5_AND_5_2_Desc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_2_4_5_AND_5_2_Desc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_3_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_3_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_3_N {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_3_N", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_3_Name {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_3_Name", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_3_X {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_3_X", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_4_A {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_4_A", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_4_B {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_4_B", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_4_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_4_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_3_2_4_Name {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_3_2_4_Name", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_3_2_2_B {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_3_2_2_B", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_3_2_2_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_3_2_2_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_3_2_2_H {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_3_2_2_H", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_3_2_3_Calculated {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_3_2_3_Calculated", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_3_2_3_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_3_2_3_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_3_2_3_Nfi {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_3_2_3_Nfi", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_6_1_1_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_6_1_1_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_6_1_1_Wa {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_6_1_1_Wa", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_6_1_1_Wb {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_6_1_1_Wb", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_5_6_1_1_Wc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_5_6_1_1_Wc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_6_4_2_1_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_6_4_2_1_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_F_NA_B_2_6_Descr {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_F_NA_B_2_6_Descr", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_FactorKvDesc {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_FactorKvDesc", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_FactorName {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_FactorName", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_fatigue {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_fatigue", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_FatigueJointCohesion {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_FatigueJointCohesion", resourceCulture);
            }
        }
        
        public static string CodeValuesDictionary_FindOnly2DPlaneDeformationText {
            get {
                return ResourceManager.GetString("CodeValuesDictionary_FindOnly2DPlaneDeformationText", resourceCulture);
            }
        }
    }
}
