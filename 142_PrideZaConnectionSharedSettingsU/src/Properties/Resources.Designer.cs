namespace PrideZa.ConnectionSharedSettings.UI.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {
        
        public static string TransverseSpacingTT {
            get {
                return ResourceManager.GetString("TransverseSpacingTT", resourceCulture);
            }
        }
        
        public static string TrialVersion {
            get {
                return ResourceManager.GetString("TrialVersion", resourceCulture);
            }
        }
        
        public static string Triangular {
            get {
                return ResourceManager.GetString("Triangular", resourceCulture);
            }
        }
        
        public static string TriangularWithFlange {
            get {
                return ResourceManager.GetString("TriangularWithFlange", resourceCulture);
            }
        }
        
        public static string TubeCircDivisionCaption {
            get {
                return ResourceManager.GetString("TubeCircDivisionCaption", resourceCulture);
            }
        }
        
        public static string TubeCircDivisionCaptionTT {
            get {
                return ResourceManager.GetString("TubeCircDivisionCaptionTT", resourceCulture);
            }
        }
        
        public static string TubeGroup {
            get {
                return ResourceManager.GetString("TubeGroup", resourceCulture);
            }
        }
        
        public static string TubeRectDivisionCaption {
            get {
                return ResourceManager.GetString("TubeRectDivisionCaption", resourceCulture);
            }
        }
        
        public static string TubeRectDivisionCaptionTT {
            get {
                return ResourceManager.GetString("TubeRectDivisionCaptionTT", resourceCulture);
            }
        }
        
        public static string Two {
            get {
                return ResourceManager.GetString("Two", resourceCulture);
            }
        }
        
        public static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        public static string TypeCaption {
            get {
                return ResourceManager.GetString("TypeCaption", resourceCulture);
            }
        }
        
        public static string TypeOfAddedMemberTT {
            get {
                return ResourceManager.GetString("TypeOfAddedMemberTT", resourceCulture);
            }
        }
        
        public static string UnbalancedForces {
            get {
                return ResourceManager.GetString("UnbalancedForces", resourceCulture);
            }
        }
        
        public static string Unfulfilled {
            get {
                return ResourceManager.GetString("Unfulfilled", resourceCulture);
            }
        }
        
        public static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }
        
        public static string UnitCost {
            get {
                return ResourceManager.GetString("UnitCost", resourceCulture);
            }
        }
        
        public static string UnitMass {
            get {
                return ResourceManager.GetString("UnitMass", resourceCulture);
            }
        }
        
        public static string UserNotes {
            get {
                return ResourceManager.GetString("UserNotes", resourceCulture);
            }
        }
        
        public static string UserPreferences {
            get {
                return ResourceManager.GetString("UserPreferences", resourceCulture);
            }
        }
        
        public static string UserSet {
            get {
                return ResourceManager.GetString("UserSet", resourceCulture);
            }
        }
        
        public static string Usum {
            get {
                return ResourceManager.GetString("Usum", resourceCulture);
            }
        }
        
        public static string Utc {
            get {
                return ResourceManager.GetString("Utc", resourceCulture);
            }
        }
        
        public static string Utcw {
            get {
                return ResourceManager.GetString("Utcw", resourceCulture);
            }
        }
        
        public static string Utilization {
            get {
                return ResourceManager.GetString("Utilization", resourceCulture);
            }
        }
        
        public static string UtilizationAxialLoadBendingComp {
            get {
                return ResourceManager.GetString("UtilizationAxialLoadBendingComp", resourceCulture);
            }
        }
        
        public static string UtilizationAxialLoadBendingTens {
            get {
                return ResourceManager.GetString("UtilizationAxialLoadBendingTens", resourceCulture);
            }
        }
        
        public static string UtilizationBaseMetal {
            get {
                return ResourceManager.GetString("UtilizationBaseMetal", resourceCulture);
            }
        }
        
        public static string UtilizationComp {
            get {
                return ResourceManager.GetString("UtilizationComp", resourceCulture);
            }
        }
        
        public static string UtilizationInBending {
            get {
                return ResourceManager.GetString("UtilizationInBending", resourceCulture);
            }
        }
        
        public static string UtilizationInShearAndBending {
            get {
                return ResourceManager.GetString("UtilizationInShearAndBending", resourceCulture);
            }
        }
        
        public static string UtilizationShear {
            get {
                return ResourceManager.GetString("UtilizationShear", resourceCulture);
            }
        }
        
        public static string UtilizationTens {
            get {
                return ResourceManager.GetString("UtilizationTens", resourceCulture);
            }
        }
        
        public static string UtilizationTensShear {
            get {
                return ResourceManager.GetString("UtilizationTensShear", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearAISC {
            get {
                return ResourceManager.GetString("UtilizationTensShearAISC", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearAUS {
            get {
                return ResourceManager.GetString("UtilizationTensShearAUS", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearCHN {
            get {
                return ResourceManager.GetString("UtilizationTensShearCHN", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearConcrete {
            get {
                return ResourceManager.GetString("UtilizationTensShearConcrete", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearConcreteUTTS {
            get {
                return ResourceManager.GetString("UtilizationTensShearConcreteUTTS", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearIS {
            get {
                return ResourceManager.GetString("UtilizationTensShearIS", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearSNIP {
            get {
                return ResourceManager.GetString("UtilizationTensShearSNIP", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearSteel {
            get {
                return ResourceManager.GetString("UtilizationTensShearSteel", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearSteelEN {
            get {
                return ResourceManager.GetString("UtilizationTensShearSteelEN", resourceCulture);
            }
        }
        
        public static string UtilizationTensShearUTTS {
            get {
                return ResourceManager.GetString("UtilizationTensShearUTTS", resourceCulture);
            }
        }
        
        public static string UtilizationWeldMetal {
            get {
                return ResourceManager.GetString("UtilizationWeldMetal", resourceCulture);
            }
        }
        
        public static string V {
            get {
                return ResourceManager.GetString("V", resourceCulture);
            }
        }
        
        public static string Value {
            get {
                return ResourceManager.GetString("Value", resourceCulture);
            }
        }
        
        public static string ValueLessThan {
            get {
                return ResourceManager.GetString("ValueLessThan", resourceCulture);
            }
        }
        
        public static string ValueMustBeGreaterThan {
            get {
                return ResourceManager.GetString("ValueMustBeGreaterThan", resourceCulture);
            }
        }
        
        public static string ValueMustBeGreaterThanZero {
            get {
                return ResourceManager.GetString("ValueMustBeGreaterThanZero", resourceCulture);
            }
        }
        
        public static string ValueMustBeInRange {
            get {
                return ResourceManager.GetString("ValueMustBeInRange", resourceCulture);
            }
        }
        
        public static string VecSumStressFromAllDir {
            get {
                return ResourceManager.GetString("VecSumStressFromAllDir", resourceCulture);
            }
        }
        
        public static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        public static string VerticalEdgeDistance {
            get {
                return ResourceManager.GetString("VerticalEdgeDistance", resourceCulture);
            }
        }
        
        public static string VerticalEdgeDistanceTT {
            get {
                return ResourceManager.GetString("VerticalEdgeDistanceTT", resourceCulture);
            }
        }
        
        public static string VerticalSpacing {
            get {
                return ResourceManager.GetString("VerticalSpacing", resourceCulture);
            }
        }
        
        public static string VerticalSpacingTT {
            get {
                return ResourceManager.GetString("VerticalSpacingTT", resourceCulture);
            }
        }
        
        public static string VyMaxMinus {
            get {
                return ResourceManager.GetString("VyMaxMinus", resourceCulture);
            }
        }
        
        public static string VyMaxPlus {
            get {
                return ResourceManager.GetString("VyMaxPlus", resourceCulture);
            }
        }
        
        public static string VyVzMax {
            get {
                return ResourceManager.GetString("VyVzMax", resourceCulture);
            }
        }
        
        public static string VzMaxMinus {
            get {
                return ResourceManager.GetString("VzMaxMinus", resourceCulture);
            }
        }
        
        public static string VzMaxPlus {
            get {
                return ResourceManager.GetString("VzMaxPlus", resourceCulture);
            }
        }
        
        public static string WallDistanceBolt {
            get {
                return ResourceManager.GetString("WallDistanceBolt", resourceCulture);
            }
        }
        
        public static string WarnCheckLevel {
            get {
                return ResourceManager.GetString("WarnCheckLevel", resourceCulture);
            }
        }
        
        public static string WarnPlasticStrain {
            get {
                return ResourceManager.GetString("WarnPlasticStrain", resourceCulture);
            }
        }
        
        public static string WarnPlasticStrainForHighStrengthSteel {
            get {
                return ResourceManager.GetString("WarnPlasticStrainForHighStrengthSteel", resourceCulture);
            }
        }
        
        public static string WarnPlasticStrainForHighStrengthSteelTT {
            get {
                return ResourceManager.GetString("WarnPlasticStrainForHighStrengthSteelTT", resourceCulture);
            }
        }
        
        public static string WasherPlateCircular {
            get {
                return ResourceManager.GetString("WasherPlateCircular", resourceCulture);
            }
        }
        
        public static string WasherPlateRectangular {
            get {
                return ResourceManager.GetString("WasherPlateRectangular", resourceCulture);
            }
        }
        
        public static string WebsCaption {
            get {
                return ResourceManager.GetString("WebsCaption", resourceCulture);
            }
        }
        
        public static string WebSlenderness {
            get {
                return ResourceManager.GetString("WebSlenderness", resourceCulture);
            }
        }
        
        public static string WebsWeldTT {
            get {
                return ResourceManager.GetString("WebsWeldTT", resourceCulture);
            }
        }
        
        public static string Weight {
            get {
                return ResourceManager.GetString("Weight", resourceCulture);
            }
        }
        
        public static string WeightOf0ShallBe1 {
            get {
                return ResourceManager.GetString("WeightOf0ShallBe1", resourceCulture);
            }
        }
        
        public static string Weld {
            get {
                return ResourceManager.GetString("Weld", resourceCulture);
            }
        }
        
        public static string Weld_Fiw {
            get {
                return ResourceManager.GetString("Weld_Fiw", resourceCulture);
            }
        }
        
        public static string Weld_Fiwa {
            get {
                return ResourceManager.GetString("Weld_Fiwa", resourceCulture);
            }
        }
        
        public static string Weld0ShallBeCJP {
            get {
                return ResourceManager.GetString("Weld0ShallBeCJP", resourceCulture);
            }
        }
        
        public static string Weld0ShallBeCJPOrDoubleFillet {
            get {
                return ResourceManager.GetString("Weld0ShallBeCJPOrDoubleFillet", resourceCulture);
            }
        }
        
        public static string WeldAccessHole {
            get {
                return ResourceManager.GetString("WeldAccessHole", resourceCulture);
            }
        }
        
        public static string WeldAccessHoles {
            get {
                return ResourceManager.GetString("WeldAccessHoles", resourceCulture);
            }
        }
        
        public static string WeldBeginOffset {
            get {
                return ResourceManager.GetString("WeldBeginOffset", resourceCulture);
            }
        }
        
        public static string WeldBeginOffsetTT {
            get {
                return ResourceManager.GetString("WeldBeginOffsetTT", resourceCulture);
            }
        }
        
        public static string WeldCapacityLongitudinalDir {
            get {
                return ResourceManager.GetString("WeldCapacityLongitudinalDir", resourceCulture);
            }
        }
        
        public static string WeldCapacityTransverseDir {
            get {
                return ResourceManager.GetString("WeldCapacityTransverseDir", resourceCulture);
            }
        }
        
        public static string WeldCaption {
            get {
                return ResourceManager.GetString("WeldCaption", resourceCulture);
            }
        }
        
        public static string WeldCheckMethod {
            get {
                return ResourceManager.GetString("WeldCheckMethod", resourceCulture);
            }
        }
        
        public static string WeldCheckMethodDirectional {
            get {
                return ResourceManager.GetString("WeldCheckMethodDirectional", resourceCulture);
            }
        }
        
        public static string WeldCheckMethodSimplified {
            get {
                return ResourceManager.GetString("WeldCheckMethodSimplified", resourceCulture);
            }
        }
        
        public static string WeldCheckMethodTT {
            get {
                return ResourceManager.GetString("WeldCheckMethodTT", resourceCulture);
            }
        }
        
        public static string WeldDesignStrengthIS {
            get {
                return ResourceManager.GetString("WeldDesignStrengthIS", resourceCulture);
            }
        }
        
        public static string WeldDuplicity {
            get {
                return ResourceManager.GetString("WeldDuplicity", resourceCulture);
            }
        }
        
        public static string WeldEccFactor {
            get {
                return ResourceManager.GetString("WeldEccFactor", resourceCulture);
            }
        }
        
        public static string WeldEccFactorTT {
            get {
                return ResourceManager.GetString("WeldEccFactorTT", resourceCulture);
            }
        }
        
        public static string WeldedPlateThickness {
            get {
                return ResourceManager.GetString("WeldedPlateThickness", resourceCulture);
            }
        }
        
        public static string WeldEndOffset {
            get {
                return ResourceManager.GetString("WeldEndOffset", resourceCulture);
            }
        }
        
        public static string WeldEndOffsetTT {
            get {
                return ResourceManager.GetString("WeldEndOffsetTT", resourceCulture);
            }
        }
        
        public static string WeldEqStressIS {
            get {
                return ResourceManager.GetString("WeldEqStressIS", resourceCulture);
            }
        }
        
        public static string WeldForceElem {
            get {
                return ResourceManager.GetString("WeldForceElem", resourceCulture);
            }
        }
        
        public static string WeldFu {
            get {
                return ResourceManager.GetString("WeldFu", resourceCulture);
            }
        }
        
        public static string WeldFuw {
            get {
                return ResourceManager.GetString("WeldFuw", resourceCulture);
            }
        }
        
        public static string WeldFuwIS {
            get {
                return ResourceManager.GetString("WeldFuwIS", resourceCulture);
            }
        }
        
        public static string WeldGeomType {
            get {
                return ResourceManager.GetString("WeldGeomType", resourceCulture);
            }
        }
        
        public static string WeldGrade {
            get {
                return ResourceManager.GetString("WeldGrade", resourceCulture);
            }
        }
        
        public static string WeldGussetPlateTypeCaption {
            get {
                return ResourceManager.GetString("WeldGussetPlateTypeCaption", resourceCulture);
            }
        }
        
        public static string WeldingType {
            get {
                return ResourceManager.GetString("WeldingType", resourceCulture);
            }
        }
        
        public static string WeldingTypeSNIP {
            get {
                return ResourceManager.GetString("WeldingTypeSNIP", resourceCulture);
            }
        }
        
        public static string WeldingTypeSNIP_TT {
            get {
                return ResourceManager.GetString("WeldingTypeSNIP_TT", resourceCulture);
            }
        }
        
        public static string WeldIntensity {
            get {
                return ResourceManager.GetString("WeldIntensity", resourceCulture);
            }
        }
        
        public static string WeldIntermittentGap {
            get {
                return ResourceManager.GetString("WeldIntermittentGap", resourceCulture);
            }
        }
        
        public static string WeldIntermittentGapTT {
            get {
                return ResourceManager.GetString("WeldIntermittentGapTT", resourceCulture);
            }
        }
        
        public static string WeldIntermittentLength {
            get {
                return ResourceManager.GetString("WeldIntermittentLength", resourceCulture);
            }
        }
        
        public static string WeldIntermittentLengthTT {
            get {
                return ResourceManager.GetString("WeldIntermittentLengthTT", resourceCulture);
            }
        }
        
        public static string WeldKcoeff {
            get {
                return ResourceManager.GetString("WeldKcoeff", resourceCulture);
            }
        }
        
        public static string WeldKcoeffTT {
            get {
                return ResourceManager.GetString("WeldKcoeffTT", resourceCulture);
            }
        }
        
        public static string WeldLegSize {
            get {
                return ResourceManager.GetString("WeldLegSize", resourceCulture);
            }
        }
        
        public static string WeldLength {
            get {
                return ResourceManager.GetString("WeldLength", resourceCulture);
            }
        }
        
        public static string WeldLengthElem {
            get {
                return ResourceManager.GetString("WeldLengthElem", resourceCulture);
            }
        }
        
        public static string WeldLengthHK {
            get {
                return ResourceManager.GetString("WeldLengthHK", resourceCulture);
            }
        }
        
        public static string WeldLidTypeCaption {
            get {
                return ResourceManager.GetString("WeldLidTypeCaption", resourceCulture);
            }
        }
        
        public static string WeldLj_IS {
            get {
                return ResourceManager.GetString("WeldLj_IS", resourceCulture);
            }
        }
        
        public static string WeldLje_IS {
            get {
                return ResourceManager.GetString("WeldLje_IS", resourceCulture);
            }
        }
        
        public static string WeldLoadTypeCHN {
            get {
                return ResourceManager.GetString("WeldLoadTypeCHN", resourceCulture);
            }
        }
        
        public static string WeldLoadTypeCHN_TT {
            get {
                return ResourceManager.GetString("WeldLoadTypeCHN_TT", resourceCulture);
            }
        }
        
        public static string WeldMaterial {
            get {
                return ResourceManager.GetString("WeldMaterial", resourceCulture);
            }
        }
        
        public static string WeldMaterialCaption {
            get {
                return ResourceManager.GetString("WeldMaterialCaption", resourceCulture);
            }
        }
        
        public static string WeldMaterialFyFuNotValid {
            get {
                return ResourceManager.GetString("WeldMaterialFyFuNotValid", resourceCulture);
            }
        }
        
        public static string WeldMemberSizeCaption {
            get {
                return ResourceManager.GetString("WeldMemberSizeCaption", resourceCulture);
            }
        }
        
        public static string WeldMemberTypeCaption {
            get {
                return ResourceManager.GetString("WeldMemberTypeCaption", resourceCulture);
            }
        }
        
        public static string WeldOffset {
            get {
                return ResourceManager.GetString("WeldOffset", resourceCulture);
            }
        }
        
        public static string WeldPlacement {
            get {
                return ResourceManager.GetString("WeldPlacement", resourceCulture);
            }
        }
        
        public static string WeldPlacement_EdgeEdge {
            get {
                return ResourceManager.GetString("WeldPlacement_EdgeEdge", resourceCulture);
            }
        }
        
        public static string WeldPlacement_EdgeSurf {
            get {
                return ResourceManager.GetString("WeldPlacement_EdgeSurf", resourceCulture);
            }
        }
        
        public static string WeldPlacement_TT {
            get {
                return ResourceManager.GetString("WeldPlacement_TT", resourceCulture);
            }
        }
        
        public static string WeldPlateSizeCaption {
            get {
                return ResourceManager.GetString("WeldPlateSizeCaption", resourceCulture);
            }
        }
        
        public static string WeldPlateSizeCaptionTT {
            get {
                return ResourceManager.GetString("WeldPlateSizeCaptionTT", resourceCulture);
            }
        }
        
        public static string WeldPlateTypeCaption {
            get {
                return ResourceManager.GetString("WeldPlateTypeCaption", resourceCulture);
            }
        }
        
        public static string WeldResistance {
            get {
                return ResourceManager.GetString("WeldResistance", resourceCulture);
            }
        }
        
        public static string WeldResistanceAISC {
            get {
                return ResourceManager.GetString("WeldResistanceAISC", resourceCulture);
            }
        }
        
        public static string WeldResVw {
            get {
                return ResourceManager.GetString("WeldResVw", resourceCulture);
            }
        }
        
        public static string Welds {
            get {
                return ResourceManager.GetString("Welds", resourceCulture);
            }
        }
        
        public static string WeldsAutodesignMethod {
            get {
                return ResourceManager.GetString("WeldsAutodesignMethod", resourceCulture);
            }
        }
        
        public static string WeldSections {
            get {
                return ResourceManager.GetString("WeldSections", resourceCulture);
            }
        }
        
        public static string WeldsGroup {
            get {
                return ResourceManager.GetString("WeldsGroup", resourceCulture);
            }
        }
        
        public static string WeldSizeCaption {
            get {
                return ResourceManager.GetString("WeldSizeCaption", resourceCulture);
            }
        }
        
        public static string WeldSizeIndicationMethod {
            get {
                return ResourceManager.GetString("WeldSizeIndicationMethod", resourceCulture);
            }
        }
        
        public static string WeldSizeTT {
            get {
                return ResourceManager.GetString("WeldSizeTT", resourceCulture);
            }
        }
        
        public static string WeldSizeTTT {
            get {
                return ResourceManager.GetString("WeldSizeTTT", resourceCulture);
            }
        }
        
        public static string WeldsOverstrengthFactor {
            get {
                return ResourceManager.GetString("WeldsOverstrengthFactor", resourceCulture);
            }
        }
        
        public static string WeldsTargetCapacityUtilization {
            get {
                return ResourceManager.GetString("WeldsTargetCapacityUtilization", resourceCulture);
            }
        }
        
        public static string WeldStrengthElectrode {
            get {
                return ResourceManager.GetString("WeldStrengthElectrode", resourceCulture);
            }
        }
        
        public static string WeldStrengthStandard {
            get {
                return ResourceManager.GetString("WeldStrengthStandard", resourceCulture);
            }
        }
        
        public static string WeldStressEvaluation {
            get {
                return ResourceManager.GetString("WeldStressEvaluation", resourceCulture);
            }
        }
        
        public static string WeldStressEvaluationTT {
            get {
                return ResourceManager.GetString("WeldStressEvaluationTT", resourceCulture);
            }
        }
        
        public static string WeldTonguePlateTypeCaption {
            get {
                return ResourceManager.GetString("WeldTonguePlateTypeCaption", resourceCulture);
            }
        }
        
        public static string WeldTT {
            get {
                return ResourceManager.GetString("WeldTT", resourceCulture);
            }
        }
        
        public static string WeldType {
            get {
                return ResourceManager.GetString("WeldType", resourceCulture);
            }
        }
        
        public static string WeldType_Automatic {
            get {
                return ResourceManager.GetString("WeldType_Automatic", resourceCulture);
            }
        }
        
        public static string WeldType_AutomaticAndMachine {
            get {
                return ResourceManager.GetString("WeldType_AutomaticAndMachine", resourceCulture);
            }
        }
        
        public static string WeldType_Bevel {
            get {
                return ResourceManager.GetString("WeldType_Bevel", resourceCulture);
            }
        }
        
        public static string WeldType_DoubleFillet {
            get {
                return ResourceManager.GetString("WeldType_DoubleFillet", resourceCulture);
            }
        }
        
        public static string WeldType_Fillet {
            get {
                return ResourceManager.GetString("WeldType_Fillet", resourceCulture);
            }
        }
        
        public static string WeldType_LengthAtHaunch {
            get {
                return ResourceManager.GetString("WeldType_LengthAtHaunch", resourceCulture);
            }
        }
        
        public static string WeldType_MachineSmallRodDiam {
            get {
                return ResourceManager.GetString("WeldType_MachineSmallRodDiam", resourceCulture);
            }
        }
        
        public static string WeldType_Manual {
            get {
                return ResourceManager.GetString("WeldType_Manual", resourceCulture);
            }
        }
        
        public static string WeldType_NotSpecified {
            get {
                return ResourceManager.GetString("WeldType_NotSpecified", resourceCulture);
            }
        }
        
        public static string WeldType_Plug {
            get {
                return ResourceManager.GetString("WeldType_Plug", resourceCulture);
            }
        }
        
        public static string WeldType_Square {
            get {
                return ResourceManager.GetString("WeldType_Square", resourceCulture);
            }
        }
        
        public static string WeldTypeCaption {
            get {
                return ResourceManager.GetString("WeldTypeCaption", resourceCulture);
            }
        }
        
        public static string WeldTypeTT {
            get {
                return ResourceManager.GetString("WeldTypeTT", resourceCulture);
            }
        }
        
        public static string WeldUnitForceVw {
            get {
                return ResourceManager.GetString("WeldUnitForceVw", resourceCulture);
            }
        }
        
        public static string Widener {
            get {
                return ResourceManager.GetString("Widener", resourceCulture);
            }
        }
        
        public static string Width {
            get {
                return ResourceManager.GetString("Width", resourceCulture);
            }
        }
        
        public static string WidthCaption {
            get {
                return ResourceManager.GetString("WidthCaption", resourceCulture);
            }
        }
        
        public static string WidthOf0ShallBe1 {
            get {
                return ResourceManager.GetString("WidthOf0ShallBe1", resourceCulture);
            }
        }
        
        public static string WidthOf0ShallBe1And2 {
            get {
                return ResourceManager.GetString("WidthOf0ShallBe1And2", resourceCulture);
            }
        }
        
        public static string WorkPlane_dx {
            get {
                return ResourceManager.GetString("WorkPlane_dx", resourceCulture);
            }
        }
        
        public static string WorkPlane_dy {
            get {
                return ResourceManager.GetString("WorkPlane_dy", resourceCulture);
            }
        }
        
        public static string WorkPlane_dz {
            get {
                return ResourceManager.GetString("WorkPlane_dz", resourceCulture);
            }
        }
        
        public static string WorkPlane_X_TT {
            get {
                return ResourceManager.GetString("WorkPlane_X_TT", resourceCulture);
            }
        }
        
        public static string WorkPlane_Y_TT {
            get {
                return ResourceManager.GetString("WorkPlane_Y_TT", resourceCulture);
            }
        }
        
        public static string WorkPlane_Z_TT {
            get {
                return ResourceManager.GetString("WorkPlane_Z_TT", resourceCulture);
            }
        }
        
        public static string WorkPlaneCaption {
            get {
                return ResourceManager.GetString("WorkPlaneCaption", resourceCulture);
            }
        }
        
        public static string WorkPlaneFatigueAnalysis {
            get {
                return ResourceManager.GetString("WorkPlaneFatigueAnalysis", resourceCulture);
            }
        }
        
        public static string WorkPlaneMethod {
            get {
                return ResourceManager.GetString("WorkPlaneMethod", resourceCulture);
            }
        }
        
        public static string WorkPlaneNormal {
            get {
                return ResourceManager.GetString("WorkPlaneNormal", resourceCulture);
            }
        }
        
        public static string WorkPlaneOrigin {
            get {
                return ResourceManager.GetString("WorkPlaneOrigin", resourceCulture);
            }
        }
        
        public static string WorkPlaneRotation {
            get {
                return ResourceManager.GetString("WorkPlaneRotation", resourceCulture);
            }
        }
        
        public static string WrokPlaneCreateFatSections {
            get {
                return ResourceManager.GetString("WrokPlaneCreateFatSections", resourceCulture);
            }
        }
        
        public static string Xu {
            get {
                return ResourceManager.GetString("Xu", resourceCulture);
            }
        }
        
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
