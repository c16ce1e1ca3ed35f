namespace PrideZa.Translation {
    public partial class Resources {

        public static string DictionaryEquivalentload_EquivalentConcentratedLoadFyExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadFyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadFzExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadFzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadIndex {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadIndex", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadIndexExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadIndexExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadMxExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadMxExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadMyExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadMyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadMzExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadMzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadTendonname {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadTendonname", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadTendonnameExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadTendonnameExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentConcentratedLoadxExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentConcentratedLoadxExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadIndex {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadIndex", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadIndexExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadIndexExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadmxExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadmxExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadmyExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadmyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadmzExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadmzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadpxExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadpxExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadpyExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadpyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadpzExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadpzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadTendonname {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadTendonname", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadTendonnameExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadTendonnameExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadxbegin {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadxbegin", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadxbeginExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadxbeginExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadxend {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadxend", resourceCulture);
            }
        }
        
        public static string DictionaryEquivalentload_EquivalentDistributedLoadxendExplanation {
            get {
                return ResourceManager.GetString("DictionaryEquivalentload_EquivalentDistributedLoadxendExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadFyExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadFyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadFzExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadFzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadIndex {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadIndex", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadIndexExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadIndexExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadMyExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadMyExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadMzExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadMzExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadTendonname {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadTendonname", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadTendonnameExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadTendonnameExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedConcentratedLoadxExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedConcentratedLoadxExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadIndex {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadIndex", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadIndexExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadIndexExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadmybExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadmybExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadmyeExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadmyeExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadmzbExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadmzbExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadmzeExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadmzeExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadpybExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadpybExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadpyeExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadpyeExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadpzbExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadpzbExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadpzeExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadpzeExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadTendonname {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadTendonname", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadTendonnameExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadTendonnameExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadxbegin {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadxbegin", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadxbeginExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadxbeginExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadxend {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadxend", resourceCulture);
            }
        }
        
        public static string DictionaryLoadBalancing_UnbalancedLoadxendExplanation {
            get {
                return ResourceManager.GetString("DictionaryLoadBalancing_UnbalancedLoadxendExplanation", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_AnchorageSet {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_AnchorageSet", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_AnchorageSetBegin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_AnchorageSetBegin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_AnchorageSetEnd {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_AnchorageSetEnd", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_AnchoringStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_AnchoringStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_AngleTurn {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_AngleTurn", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ArcLength {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ArcLength", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Area {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Area", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_BeamName {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_BeamName", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_BlanketedLengthBegin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_BlanketedLengthBegin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_BlanketedLengthEnd {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_BlanketedLengthEnd", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ChangeTemperature {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ChangeTemperature", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Check {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Check", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Check1 {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Check1", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Check2 {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Check2", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_CheckPreten {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_CheckPreten", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_CheckValue {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_CheckValue", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Combinations {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Combinations", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_DeforStressingBed {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_DeforStressingBed", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_DeltaSigmaLTL {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_DeltaSigmaLTL", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Description {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Description", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_DurationKeepingStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_DurationKeepingStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_DurationShorttermRelaxation {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_DurationShorttermRelaxation", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ElasticLoss {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ElasticLoss", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ElongationAfterAnch {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ElongationAfterAnch", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ElongationBeforeAnch {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ElongationBeforeAnch", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_EpsilonTransfer {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_EpsilonTransfer", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Explanation {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Explanation", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Friction {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Friction", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_FrictionCoefficient {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_FrictionCoefficient", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Index {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Index", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Indication {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Indication", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Information {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Information", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_InitialStressBegin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_InitialStressBegin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_InitialStressEnd {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_InitialStressEnd", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_InitStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_InitStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_InitTendonStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_InitTendonStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Length {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Length", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LengthAffectedByAnchorageSet {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LengthAffectedByAnchorageSet", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LengthAffectedByAnchorageSetBegin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LengthAffectedByAnchorageSetBegin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LengthAffectedByAnchorageSetEnd {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LengthAffectedByAnchorageSetEnd", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LengthFrictionRangeBegin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LengthFrictionRangeBegin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LimitStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LimitStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LoadCase {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LoadCase", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LoadCases {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LoadCases", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Lset {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Lset", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_LTLHeader {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_LTLHeader", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Material {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Material", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_MaxStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_MaxStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_MaxStressTensioning {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_MaxStressTensioning", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_MaxStressTransfer {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_MaxStressTransfer", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Member {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Member", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Members {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Members", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_MinStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_MinStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Name {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Name", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_NotPrefomerdTransmLength {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_NotPrefomerdTransmLength", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_NumStrand {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_NumStrand", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Position {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Position", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Positions {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Positions", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Prestressing {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Prestressing", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Relaxation {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Relaxation", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Result {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Result", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ResultStatus {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ResultStatus", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_ResultStatusOverview {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_ResultStatusOverview", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Rmin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Rmin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SequentialLoss {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SequentialLoss", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SigmaAfterRelaxation {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SigmaAfterRelaxation", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SigmaLTL {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SigmaLTL", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SigmaLTLDivTransfer {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SigmaLTLDivTransfer", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SigmaRelaxationPassed {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SigmaRelaxationPassed", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SigmaRelaxationToBePassed {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SigmaRelaxationToBePassed", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SigmaTransfer {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SigmaTransfer", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_STLHeader {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_STLHeader", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_StraightLength {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_StraightLength", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Strands {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Strands", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_StressingType {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_StressingType", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_StressInTendonPA {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_StressInTendonPA", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SumMaxStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SumMaxStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_SumMinStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_SumMinStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Tendon {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Tendon", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_TendonArea {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_TendonArea", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_TendonResult {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_TendonResult", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Tendons {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Tendons", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Time {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Time", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_TotalLength {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_TotalLength", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_TotalPosition {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_TotalPosition", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_TransmissionLengthBegin {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_TransmissionLengthBegin", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_TransmissionLengthEnd {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_TransmissionLengthEnd", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Type {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Type", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_UnintendedAngularChange {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_UnintendedAngularChange", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesigner_Valid {
            get {
                return ResourceManager.GetString("DictionaryTendonDesigner_Valid", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_Alpha1Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_Alpha1Expl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_Alpha2Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_Alpha2Expl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_DiameterExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_DiameterExpl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_DifferentEta1InGroup {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_DifferentEta1InGroup", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_Eta1Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_Eta1Expl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_Etap1Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_Etap1Expl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_FbptExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_FbptExpl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_FctdExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_FctdExpl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_LimitTendonStress {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_LimitTendonStress", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_LptExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_LptExpl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_ResultStatusTendonCheck {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_ResultStatusTendonCheck", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_ResultStatusTendonCheck10_3 {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_ResultStatusTendonCheck10_3", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_Sigmapm0Expl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_Sigmapm0Expl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerEc2_StressPm0 {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerEc2_StressPm0", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerSIA_ApExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_ApExpl", resourceCulture);
            }
        }
        
        public static string DictionaryTendonDesignerSIA_FbdtExpl {
            get {
                return ResourceManager.GetString("DictionaryTendonDesignerSIA_FbdtExpl", resourceCulture);
            }
        }
    }
}
