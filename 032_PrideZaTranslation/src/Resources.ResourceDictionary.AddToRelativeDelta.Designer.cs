#pragma warning disable 1591

namespace PrideZa.Translation {
    
    
    public partial class Resources {
        
        public static string ResourceDictionary_add_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_add_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_addBeam_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_addBeam_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_addSegment_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_addSegment_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_AggregateSize {
            get {
                return ResourceManager.GetString("ResourceDictionary_AggregateSize", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_AggregateType {
            get {
                return ResourceManager.GetString("ResourceDictionary_AggregateType", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_AlluvialGravel {
            get {
                return ResourceManager.GetString("ResourceDictionary_AlluvialGravel", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Area {
            get {
                return ResourceManager.GetString("ResourceDictionary_Area", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Bars {
            get {
                return ResourceManager.GetString("ResourceDictionary_Bars", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BarSurface {
            get {
                return ResourceManager.GetString("ResourceDictionary_BarSurface", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Basalt {
            get {
                return ResourceManager.GetString("ResourceDictionary_Basalt", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BetaW {
            get {
                return ResourceManager.GetString("ResourceDictionary_BetaW", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BetaWMod {
            get {
                return ResourceManager.GetString("ResourceDictionary_BetaWMod", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Bilinear {
            get {
                return ResourceManager.GetString("ResourceDictionary_Bilinear", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BilinearWithInclined {
            get {
                return ResourceManager.GetString("ResourceDictionary_BilinearWithInclined", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BilinearWithoutInclined {
            get {
                return ResourceManager.GetString("ResourceDictionary_BilinearWithoutInclined", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Bolt {
            get {
                return ResourceManager.GetString("ResourceDictionary_Bolt", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BoltGrade {
            get {
                return ResourceManager.GetString("ResourceDictionary_BoltGrade", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BoltKeyDiameter {
            get {
                return ResourceManager.GetString("ResourceDictionary_BoltKeyDiameter", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_BoreHole {
            get {
                return ResourceManager.GetString("ResourceDictionary_BoreHole", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_brief {
            get {
                return ResourceManager.GetString("ResourceDictionary_brief", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ByCode {
            get {
                return ResourceManager.GetString("ResourceDictionary_ByCode", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ByUser {
            get {
                return ResourceManager.GetString("ResourceDictionary_ByUser", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ByUserRo1000 {
            get {
                return ResourceManager.GetString("ResourceDictionary_ByUserRo1000", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ByUserTable {
            get {
                return ResourceManager.GetString("ResourceDictionary_ByUserTable", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CalculateDependentValue {
            get {
                return ResourceManager.GetString("ResourceDictionary_CalculateDependentValue", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CemmentClass {
            get {
                return ResourceManager.GetString("ResourceDictionary_CemmentClass", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CentroidPosition {
            get {
                return ResourceManager.GetString("ResourceDictionary_CentroidPosition", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_char {
            get {
                return ResourceManager.GetString("ResourceDictionary_char", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Class {
            get {
                return ResourceManager.GetString("ResourceDictionary_Class", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Class1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_Class1", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Class2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_Class2", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Class3 {
            get {
                return ResourceManager.GetString("ResourceDictionary_Class3", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CoeffK {
            get {
                return ResourceManager.GetString("ResourceDictionary_CoeffK", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CoeffK2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_CoeffK2", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Cold_worked {
            get {
                return ResourceManager.GetString("ResourceDictionary_Cold_worked", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ColdDrawn {
            get {
                return ResourceManager.GetString("ResourceDictionary_ColdDrawn", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_combi_permanent_sls {
            get {
                return ResourceManager.GetString("ResourceDictionary_combi_permanent_sls", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_combi_permanent_uls {
            get {
                return ResourceManager.GetString("ResourceDictionary_combi_permanent_uls", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_combi_variable_sls {
            get {
                return ResourceManager.GetString("ResourceDictionary_combi_variable_sls", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_combi_variable_uls {
            get {
                return ResourceManager.GetString("ResourceDictionary_combi_variable_uls", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_combi_wizard_head {
            get {
                return ResourceManager.GetString("ResourceDictionary_combi_wizard_head", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CompactedStrand {
            get {
                return ResourceManager.GetString("ResourceDictionary_CompactedStrand", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_copy {
            get {
                return ResourceManager.GetString("ResourceDictionary_copy", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_copyTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_copyTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CrossSection {
            get {
                return ResourceManager.GetString("ResourceDictionary_CrossSection", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CrossSectionAreaA {
            get {
                return ResourceManager.GetString("ResourceDictionary_CrossSectionAreaA", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_CSS_Status {
            get {
                return ResourceManager.GetString("ResourceDictionary_CSS_Status", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Decoiled_rods {
            get {
                return ResourceManager.GetString("ResourceDictionary_Decoiled_rods", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Deflection {
            get {
                return ResourceManager.GetString("ResourceDictionary_Deflection", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_delete_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_delete_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_deleteBeam_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_deleteBeam_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_deleteSegment_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_deleteSegment_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DepthD {
            get {
                return ResourceManager.GetString("ResourceDictionary_DepthD", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Description {
            get {
                return ResourceManager.GetString("ResourceDictionary_Description", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DesignGroup {
            get {
                return ResourceManager.GetString("ResourceDictionary_DesignGroup", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_detailed {
            get {
                return ResourceManager.GetString("ResourceDictionary_detailed", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DiagonalHeadDiameter {
            get {
                return ResourceManager.GetString("ResourceDictionary_DiagonalHeadDiameter", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DiagramPlaneConcrete {
            get {
                return ResourceManager.GetString("ResourceDictionary_DiagramPlaneConcrete", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DiagramType {
            get {
                return ResourceManager.GetString("ResourceDictionary_DiagramType", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Diameter {
            get {
                return ResourceManager.GetString("ResourceDictionary_Diameter", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Dimensional {
            get {
                return ResourceManager.GetString("ResourceDictionary_Dimensional", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DurationDelta {
            get {
                return ResourceManager.GetString("ResourceDictionary_DurationDelta", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_DurationDeltaTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_DurationDeltaTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Dynamic {
            get {
                return ResourceManager.GetString("ResourceDictionary_Dynamic", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_EcenElectrode {
            get {
                return ResourceManager.GetString("ResourceDictionary_EcenElectrode", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Edit {
            get {
                return ResourceManager.GetString("ResourceDictionary_Edit", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_edit_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_edit_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Elastic {
            get {
                return ResourceManager.GetString("ResourceDictionary_Elastic", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Elongation {
            get {
                return ResourceManager.GetString("ResourceDictionary_Elongation", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_epsfULS {
            get {
                return ResourceManager.GetString("ResourceDictionary_epsfULS", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_EpssuTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_EpssuTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_epsud {
            get {
                return ResourceManager.GetString("ResourceDictionary_epsud", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpAgt {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpAgt", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpDiagramType {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpDiagramType", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpEpsuk {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpEpsuk", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpFp01 {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpFp01", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpFp01k {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpFp01k", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpFpd {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpFpd", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpFr {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpFr", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExponentN {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExponentN", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpProduction {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpProduction", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpRelaxationClass {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpRelaxationClass", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpRelaxationDefinition {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpRelaxationDefinition", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpRo1000 {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpRo1000", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpRoInfinity {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpRoInfinity", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpSurfaceCharacteristic {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpSurfaceCharacteristic", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExpType {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExpType", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ExternalDiameter {
            get {
                return ResourceManager.GetString("ResourceDictionary_ExternalDiameter", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_eyb {
            get {
                return ResourceManager.GetString("ResourceDictionary_eyb", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_eybTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_eybTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_eye {
            get {
                return ResourceManager.GetString("ResourceDictionary_eye", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_eyeTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_eyeTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ezb {
            get {
                return ResourceManager.GetString("ResourceDictionary_ezb", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ezbTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_ezbTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_eze {
            get {
                return ResourceManager.GetString("ResourceDictionary_eze", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ezeTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_ezeTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Fabrication {
            get {
                return ResourceManager.GetString("ResourceDictionary_Fabrication", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FinalRelaxation {
            get {
                return ResourceManager.GetString("ResourceDictionary_FinalRelaxation", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FinalRelaxationTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_FinalRelaxationTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FlangeRounding {
            get {
                return ResourceManager.GetString("ResourceDictionary_FlangeRounding", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FlangeTapper {
            get {
                return ResourceManager.GetString("ResourceDictionary_FlangeTapper", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FlangeThicknessTf {
            get {
                return ResourceManager.GetString("ResourceDictionary_FlangeThicknessTf", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FlangeWidthB {
            get {
                return ResourceManager.GetString("ResourceDictionary_FlangeWidthB", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_FlatPosition {
            get {
                return ResourceManager.GetString("ResourceDictionary_FlatPosition", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_flexible {
            get {
                return ResourceManager.GetString("ResourceDictionary_flexible", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Fz_load {
            get {
                return ResourceManager.GetString("ResourceDictionary_Fz_load", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_GammaM {
            get {
                return ResourceManager.GetString("ResourceDictionary_GammaM", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_GammaOVfu {
            get {
                return ResourceManager.GetString("ResourceDictionary_GammaOVfu", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_GammaOVfy {
            get {
                return ResourceManager.GetString("ResourceDictionary_GammaOVfy", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_General {
            get {
                return ResourceManager.GetString("ResourceDictionary_General", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_GripLimitLower {
            get {
                return ResourceManager.GetString("ResourceDictionary_GripLimitLower", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_GripLimitUpper {
            get {
                return ResourceManager.GetString("ResourceDictionary_GripLimitUpper", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_GrossCssArea {
            get {
                return ResourceManager.GetString("ResourceDictionary_GrossCssArea", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_HeadDiameter {
            get {
                return ResourceManager.GetString("ResourceDictionary_HeadDiameter", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_HeadHeight {
            get {
                return ResourceManager.GetString("ResourceDictionary_HeadHeight", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Hot_rolled {
            get {
                return ResourceManager.GetString("ResourceDictionary_Hot_rolled", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_HotRolledAndProcessed {
            get {
                return ResourceManager.GetString("ResourceDictionary_HotRolledAndProcessed", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_id_beam_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_id_beam_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_id_segment_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_id_segment_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_IndentedWire {
            get {
                return ResourceManager.GetString("ResourceDictionary_IndentedWire", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_InnerRadiusR1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_InnerRadiusR1", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_InnerRadiusR2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_InnerRadiusR2", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_InternalDiameter {
            get {
                return ResourceManager.GetString("ResourceDictionary_InternalDiameter", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_LateralStability {
            get {
                return ResourceManager.GetString("ResourceDictionary_LateralStability", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Lattice_girders {
            get {
                return ResourceManager.GetString("ResourceDictionary_Lattice_girders", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Length {
            get {
                return ResourceManager.GetString("ResourceDictionary_Length", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_LengthOfBolt {
            get {
                return ResourceManager.GetString("ResourceDictionary_LengthOfBolt", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Limestone {
            get {
                return ResourceManager.GetString("ResourceDictionary_Limestone", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Loading {
            get {
                return ResourceManager.GetString("ResourceDictionary_Loading", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_LowRelaxation {
            get {
                return ResourceManager.GetString("ResourceDictionary_LowRelaxation", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_lsupp {
            get {
                return ResourceManager.GetString("ResourceDictionary_lsupp", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_MaterialStrength {
            get {
                return ResourceManager.GetString("ResourceDictionary_MaterialStrength", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_MaterialStrengthTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_MaterialStrengthTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_MaxElongation {
            get {
                return ResourceManager.GetString("ResourceDictionary_MaxElongation", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_MaxForceFM {
            get {
                return ResourceManager.GetString("ResourceDictionary_MaxForceFM", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Member {
            get {
                return ResourceManager.GetString("ResourceDictionary_Member", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Micaceous {
            get {
                return ResourceManager.GetString("ResourceDictionary_Micaceous", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ModulusEcm {
            get {
                return ResourceManager.GetString("ResourceDictionary_ModulusEcm", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ModulusOfElasticityE {
            get {
                return ResourceManager.GetString("ResourceDictionary_ModulusOfElasticityE", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Mx_load1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_Mx_load1", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_mx_load2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_mx_load2", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_My_load {
            get {
                return ResourceManager.GetString("ResourceDictionary_My_load", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Name1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_Name1", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_name2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_name2", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_NFactor {
            get {
                return ResourceManager.GetString("ResourceDictionary_NFactor", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_nodeX_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_nodeX_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_nodeY_string {
            get {
                return ResourceManager.GetString("ResourceDictionary_nodeY_string", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_NumberOfWires {
            get {
                return ResourceManager.GetString("ResourceDictionary_NumberOfWires", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Nut {
            get {
                return ResourceManager.GetString("ResourceDictionary_Nut", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_NutGrade {
            get {
                return ResourceManager.GetString("ResourceDictionary_NutGrade", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_NutThickness {
            get {
                return ResourceManager.GetString("ResourceDictionary_NutThickness", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_OneDeltaTable {
            get {
                return ResourceManager.GetString("ResourceDictionary_OneDeltaTable", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_OuterDiameterD {
            get {
                return ResourceManager.GetString("ResourceDictionary_OuterDiameterD", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_OuterRadiusR2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_OuterRadiusR2", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_outline {
            get {
                return ResourceManager.GetString("ResourceDictionary_outline", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Overall {
            get {
                return ResourceManager.GetString("ResourceDictionary_Overall", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_OverallDepthD {
            get {
                return ResourceManager.GetString("ResourceDictionary_OverallDepthD", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_par {
            get {
                return ResourceManager.GetString("ResourceDictionary_par", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Parabolic {
            get {
                return ResourceManager.GetString("ResourceDictionary_Parabolic", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Patented {
            get {
                return ResourceManager.GetString("ResourceDictionary_Patented", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Pbb {
            get {
                return ResourceManager.GetString("ResourceDictionary_Pbb", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PhysicalProperties {
            get {
                return ResourceManager.GetString("ResourceDictionary_PhysicalProperties", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PlainRoundBar {
            get {
                return ResourceManager.GetString("ResourceDictionary_PlainRoundBar", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PlainRoundWire {
            get {
                return ResourceManager.GetString("ResourceDictionary_PlainRoundWire", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Plastic {
            get {
                return ResourceManager.GetString("ResourceDictionary_Plastic", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PlateThickness {
            get {
                return ResourceManager.GetString("ResourceDictionary_PlateThickness", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PlateThicknessD {
            get {
                return ResourceManager.GetString("ResourceDictionary_PlateThicknessD", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PlateWidthB {
            get {
                return ResourceManager.GetString("ResourceDictionary_PlateWidthB", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PoissonCoefficientM {
            get {
                return ResourceManager.GetString("ResourceDictionary_PoissonCoefficientM", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_positionOrder {
            get {
                return ResourceManager.GetString("ResourceDictionary_positionOrder", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Preloaded {
            get {
                return ResourceManager.GetString("ResourceDictionary_Preloaded", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_prestressSteelType {
            get {
                return ResourceManager.GetString("ResourceDictionary_prestressSteelType", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PrincipalMomentOfInertiaIu {
            get {
                return ResourceManager.GetString("ResourceDictionary_PrincipalMomentOfInertiaIu", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PrincipalMomentOfInertiaIv {
            get {
                return ResourceManager.GetString("ResourceDictionary_PrincipalMomentOfInertiaIv", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PrincipalSectionModulusWelu {
            get {
                return ResourceManager.GetString("ResourceDictionary_PrincipalSectionModulusWelu", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PrincipalSectionModulusWelv {
            get {
                return ResourceManager.GetString("ResourceDictionary_PrincipalSectionModulusWelv", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PrincipalSectionModulusWplu {
            get {
                return ResourceManager.GetString("ResourceDictionary_PrincipalSectionModulusWplu", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_PrincipalSectionModulusWplv {
            get {
                return ResourceManager.GetString("ResourceDictionary_PrincipalSectionModulusWplv", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Production {
            get {
                return ResourceManager.GetString("ResourceDictionary_Production", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_ProductMomentOfAreaIyz {
            get {
                return ResourceManager.GetString("ResourceDictionary_ProductMomentOfAreaIyz", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Ps {
            get {
                return ResourceManager.GetString("ResourceDictionary_Ps", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Pt {
            get {
                return ResourceManager.GetString("ResourceDictionary_Pt", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_pz_load {
            get {
                return ResourceManager.GetString("ResourceDictionary_pz_load", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Quartzite {
            get {
                return ResourceManager.GetString("ResourceDictionary_Quartzite", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_RadiusOfGyrationRy {
            get {
                return ResourceManager.GetString("ResourceDictionary_RadiusOfGyrationRy", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_RadiusOfGyrationRz {
            get {
                return ResourceManager.GetString("ResourceDictionary_RadiusOfGyrationRz", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_RatioFinal {
            get {
                return ResourceManager.GetString("ResourceDictionary_RatioFinal", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_RatioFinalTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_RatioFinalTT", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_Reduction {
            get {
                return ResourceManager.GetString("ResourceDictionary_Reduction", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_RelativeDecreaseStress {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelativeDecreaseStress", resourceCulture);
            }
        }
        
        public static string ResourceDictionary_RelativeDelta {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelativeDelta", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
