namespace PrideZa.Translation
{
    public partial class Resources {

        public static string ResourceDictionary_RelativeDeltaTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelativeDeltaTT", resourceCulture);
            }
        }

        public static string ResourceDictionary_RelaxationClass {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelaxationClass", resourceCulture);
            }
        }

        public static string ResourceDictionary_RelaxationDefinition {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelaxationDefinition", resourceCulture);
            }
        }

        public static string ResourceDictionary_RelaxationFinal {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelaxationFinal", resourceCulture);
            }
        }

        public static string ResourceDictionary_RelaxationFinalTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_RelaxationFinalTT", resourceCulture);
            }
        }

        public static string ResourceDictionary_Ribbed {
            get {
                return ResourceManager.GetString("ResourceDictionary_Ribbed", resourceCulture);
            }
        }

        public static string ResourceDictionary_RibbedBar {
            get {
                return ResourceManager.GetString("ResourceDictionary_RibbedBar", resourceCulture);
            }
        }

        public static string ResourceDictionary_RootRadiusR1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_RootRadiusR1", resourceCulture);
            }
        }

        public static string ResourceDictionary_RootRadiusRw {
            get {
                return ResourceManager.GetString("ResourceDictionary_RootRadiusRw", resourceCulture);
            }
        }

        public static string ResourceDictionary_Rt {
            get {
                return ResourceManager.GetString("ResourceDictionary_Rt", resourceCulture);
            }
        }

        public static string ResourceDictionary_Ry {
            get {
                return ResourceManager.GetString("ResourceDictionary_Ry", resourceCulture);
            }
        }

        public static string ResourceDictionary_Sandstone {
            get {
                return ResourceManager.GetString("ResourceDictionary_Sandstone", resourceCulture);
            }
        }

        public static string ResourceDictionary_SecondMomentOfAreaIy {
            get {
                return ResourceManager.GetString("ResourceDictionary_SecondMomentOfAreaIy", resourceCulture);
            }
        }

        public static string ResourceDictionary_SecondMomentOfAreaIz {
            get {
                return ResourceManager.GetString("ResourceDictionary_SecondMomentOfAreaIz", resourceCulture);
            }
        }

        public static string ResourceDictionary_SectionModulusWely {
            get {
                return ResourceManager.GetString("ResourceDictionary_SectionModulusWely", resourceCulture);
            }
        }

        public static string ResourceDictionary_SectionModulusWelz {
            get {
                return ResourceManager.GetString("ResourceDictionary_SectionModulusWelz", resourceCulture);
            }
        }

        public static string ResourceDictionary_SectionModulusWply {
            get {
                return ResourceManager.GetString("ResourceDictionary_SectionModulusWply", resourceCulture);
            }
        }

        public static string ResourceDictionary_SectionModulusWplz {
            get {
                return ResourceManager.GetString("ResourceDictionary_SectionModulusWplz", resourceCulture);
            }
        }

        public static string ResourceDictionary_SelectedBolt {
            get {
                return ResourceManager.GetString("ResourceDictionary_SelectedBolt", resourceCulture);
            }
        }

        public static string ResourceDictionary_SelectedNut {
            get {
                return ResourceManager.GetString("ResourceDictionary_SelectedNut", resourceCulture);
            }
        }

        public static string ResourceDictionary_SelectedRatio {
            get {
                return ResourceManager.GetString("ResourceDictionary_SelectedRatio", resourceCulture);
            }
        }

        public static string ResourceDictionary_SelectedWasher {
            get {
                return ResourceManager.GetString("ResourceDictionary_SelectedWasher", resourceCulture);
            }
        }

        public static string ResourceDictionary_ShearCenterPositionY0 {
            get {
                return ResourceManager.GetString("ResourceDictionary_ShearCenterPositionY0", resourceCulture);
            }
        }

        public static string ResourceDictionary_ShearCenterPositionY0TT {
            get {
                return ResourceManager.GetString("ResourceDictionary_ShearCenterPositionY0TT", resourceCulture);
            }
        }

        public static string ResourceDictionary_ShearCenterPositionZ0 {
            get {
                return ResourceManager.GetString("ResourceDictionary_ShearCenterPositionZ0", resourceCulture);
            }
        }

        public static string ResourceDictionary_ShearCenterPositionZ0TT {
            get {
                return ResourceManager.GetString("ResourceDictionary_ShearCenterPositionZ0TT", resourceCulture);
            }
        }

        public static string ResourceDictionary_ShearModulusG {
            get {
                return ResourceManager.GetString("ResourceDictionary_ShearModulusG", resourceCulture);
            }
        }

        public static string ResourceDictionary_SizeD {
            get {
                return ResourceManager.GetString("ResourceDictionary_SizeD", resourceCulture);
            }
        }

        public static string ResourceDictionary_Smooth {
            get {
                return ResourceManager.GetString("ResourceDictionary_Smooth", resourceCulture);
            }
        }

        public static string ResourceDictionary_SpecificHeat {
            get {
                return ResourceManager.GetString("ResourceDictionary_SpecificHeat", resourceCulture);
            }
        }

        public static string ResourceDictionary_Static {
            get {
                return ResourceManager.GetString("ResourceDictionary_Static", resourceCulture);
            }
        }

        public static string ResourceDictionary_Status {
            get {
                return ResourceManager.GetString("ResourceDictionary_Status", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrainAtMaximumStrength {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrainAtMaximumStrength", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrainEC1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrainEC1", resourceCulture);
            }
        }

        public static string ResourceDictionary_Strand {
            get {
                return ResourceManager.GetString("ResourceDictionary_Strand", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthAndDeformationCharacteristics {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthAndDeformationCharacteristics", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthF {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthF", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFc {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFc", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFck {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFck", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFcm {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFcm", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFctk5 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFctk5", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFctk95 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFctk95", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFctm {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFctm", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFfk {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFfk", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFfk0 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFfk0", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFfw {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFfw", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFp01k {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFp01k", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFPK1 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFPK1", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFpk2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFpk2", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFSK {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFSK", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFTK {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFTK", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFU {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFU", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFU40 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFU40", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFUB {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFUB", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFuf {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFuf", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFuw {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFuw", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFY {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFY", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFY40 {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFY40", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFYB {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFYB", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFYK {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFYK", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthFyTT {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthFyTT", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthRbun {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthRbun", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthRbyn {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthRbyn", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthUs {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthUs", resourceCulture);
            }
        }

        public static string ResourceDictionary_StrengthYs {
            get {
                return ResourceManager.GetString("ResourceDictionary_StrengthYs", resourceCulture);
            }
        }

        public static string ResourceDictionary_StressRelieved {
            get {
                return ResourceManager.GetString("ResourceDictionary_StressRelieved", resourceCulture);
            }
        }

        public static string ResourceDictionary_Summary {
            get {
                return ResourceManager.GetString("ResourceDictionary_Summary", resourceCulture);
            }
        }

        public static string ResourceDictionary_Surface {
            get {
                return ResourceManager.GetString("ResourceDictionary_Surface", resourceCulture);
            }
        }

        public static string ResourceDictionary_SurfaceCharacteristic {
            get {
                return ResourceManager.GetString("ResourceDictionary_SurfaceCharacteristic", resourceCulture);
            }
        }

        public static string ResourceDictionary_tcss {
            get {
                return ResourceManager.GetString("ResourceDictionary_tcss", resourceCulture);
            }
        }

        public static string ResourceDictionary_TensileStressArea {
            get {
                return ResourceManager.GetString("ResourceDictionary_TensileStressArea", resourceCulture);
            }
        }

        public static string ResourceDictionary_textNo {
            get {
                return ResourceManager.GetString("ResourceDictionary_textNo", resourceCulture);
            }
        }

        public static string ResourceDictionary_textYes {
            get {
                return ResourceManager.GetString("ResourceDictionary_textYes", resourceCulture);
            }
        }

        public static string ResourceDictionary_ThermalConductivity {
            get {
                return ResourceManager.GetString("ResourceDictionary_ThermalConductivity", resourceCulture);
            }
        }

        public static string ResourceDictionary_ThermalExpansion {
            get {
                return ResourceManager.GetString("ResourceDictionary_ThermalExpansion", resourceCulture);
            }
        }

        public static string ResourceDictionary_ThicknessT {
            get {
                return ResourceManager.GetString("ResourceDictionary_ThicknessT", resourceCulture);
            }
        }

        public static string ResourceDictionary_ToeRadiusR2 {
            get {
                return ResourceManager.GetString("ResourceDictionary_ToeRadiusR2", resourceCulture);
            }
        }

        public static string ResourceDictionary_TorsionalConstantIt {
            get {
                return ResourceManager.GetString("ResourceDictionary_TorsionalConstantIt", resourceCulture);
            }
        }

        public static string ResourceDictionary_TypeOfBolt {
            get {
                return ResourceManager.GetString("ResourceDictionary_TypeOfBolt", resourceCulture);
            }
        }

        public static string ResourceDictionary_UltimateStrain {
            get {
                return ResourceManager.GetString("ResourceDictionary_UltimateStrain", resourceCulture);
            }
        }

        public static string ResourceDictionary_UnitMassM {
            get {
                return ResourceManager.GetString("ResourceDictionary_UnitMassM", resourceCulture);
            }
        }

        public static string ResourceDictionary_UseBetaWMod {
            get {
                return ResourceManager.GetString("ResourceDictionary_UseBetaWMod", resourceCulture);
            }
        }

        public static string ResourceDictionary_Utilization {
            get {
                return ResourceManager.GetString("ResourceDictionary_Utilization", resourceCulture);
            }
        }

        public static string ResourceDictionary_WarpingConstantIw {
            get {
                return ResourceManager.GetString("ResourceDictionary_WarpingConstantIw", resourceCulture);
            }
        }

        public static string ResourceDictionary_Washer {
            get {
                return ResourceManager.GetString("ResourceDictionary_Washer", resourceCulture);
            }
        }

        public static string ResourceDictionary_WasherAtHeat {
            get {
                return ResourceManager.GetString("ResourceDictionary_WasherAtHeat", resourceCulture);
            }
        }

        public static string ResourceDictionary_WasherAtNut {
            get {
                return ResourceManager.GetString("ResourceDictionary_WasherAtNut", resourceCulture);
            }
        }

        public static string ResourceDictionary_WasherThickness {
            get {
                return ResourceManager.GetString("ResourceDictionary_WasherThickness", resourceCulture);
            }
        }

        public static string ResourceDictionary_WebThicknessTw {
            get {
                return ResourceManager.GetString("ResourceDictionary_WebThicknessTw", resourceCulture);
            }
        }

        public static string ResourceDictionary_WeldingType {
            get {
                return ResourceManager.GetString("ResourceDictionary_WeldingType", resourceCulture);
            }
        }

        public static string ResourceDictionary_WeldingType_Automatic {
            get {
                return ResourceManager.GetString("ResourceDictionary_WeldingType_Automatic", resourceCulture);
            }
        }

        public static string ResourceDictionary_WeldingType_AutomaticAndMachine {
            get {
                return ResourceManager.GetString("ResourceDictionary_WeldingType_AutomaticAndMachine", resourceCulture);
            }
        }

        public static string ResourceDictionary_WeldingType_Manual {
            get {
                return ResourceManager.GetString("ResourceDictionary_WeldingType_Manual", resourceCulture);
            }
        }

        public static string ResourceDictionary_WeldingType_ManualSmallRodDiam {
            get {
                return ResourceManager.GetString("ResourceDictionary_WeldingType_ManualSmallRodDiam", resourceCulture);
            }
        }

        public static string ResourceDictionary_WidthB {
            get {
                return ResourceManager.GetString("ResourceDictionary_WidthB", resourceCulture);
            }
        }

        public static string ResourceDictionary_Wire_fabrics {
            get {
                return ResourceManager.GetString("ResourceDictionary_Wire_fabrics", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_addReinfInfo {
            get {
                return ResourceManager.GetString("ResourcesDictionary_addReinfInfo", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_anchorage {
            get {
                return ResourceManager.GetString("ResourcesDictionary_anchorage", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_arcLengthIncrFailure {
            get {
                return ResourceManager.GetString("ResourcesDictionary_arcLengthIncrFailure", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_arcLengthIncrPeakPerm {
            get {
                return ResourceManager.GetString("ResourcesDictionary_arcLengthIncrPeakPerm", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_arcLengthIncrPeakVar {
            get {
                return ResourceManager.GetString("ResourcesDictionary_arcLengthIncrPeakVar", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_auxiliaryTabHeader {
            get {
                return ResourceManager.GetString("ResourcesDictionary_auxiliaryTabHeader", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bom {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bom", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bomPictureTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bomPictureTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bomTableTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bomTableTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bomTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bomTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondCheckReinfForceDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondCheckReinfForceDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondCheckReinfForceTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondCheckReinfForceTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondCheckStrainDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondCheckStrainDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondCheckStrainTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondCheckStrainTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondCheckStressDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondCheckStressDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondCheckStressTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondCheckStressTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondEndsForceDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondEndsForceDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondEndsForceTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondEndsForceTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondReinfForceDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondReinfForceDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondReinfForceTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondReinfForceTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondStrainDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondStrainDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondStrainTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondStrainTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondStressDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondStressDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondStressTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondStressTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_bondTabHeader {
            get {
                return ResourceManager.GetString("ResourcesDictionary_bondTabHeader", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_checkDeflectionCheckValueDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_checkDeflectionCheckValueDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_checkDeflectionCheckValueTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_checkDeflectionCheckValueTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_checkDeflectionDeltaDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_checkDeflectionDeltaDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_checkDeflectionDeltaTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_checkDeflectionDeltaTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_checkItem {
            get {
                return ResourceManager.GetString("ResourcesDictionary_checkItem", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_checkItemTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_checkItemTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_codeSetup {
            get {
                return ResourceManager.GetString("ResourcesDictionary_codeSetup", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_codeSetupTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_codeSetupTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_coeffKc {
            get {
                return ResourceManager.GetString("ResourcesDictionary_coeffKc", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_coeffKcDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_coeffKcDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_coeffKcTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_coeffKcTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_coloredDeformedStructure {
            get {
                return ResourceManager.GetString("ResourcesDictionary_coloredDeformedStructure", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_coloredDeformedStructureDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_coloredDeformedStructureDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_coloredDeformedStructureTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_coloredDeformedStructureTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_combination {
            get {
                return ResourceManager.GetString("ResourcesDictionary_combination", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_compression {
            get {
                return ResourceManager.GetString("ResourcesDictionary_compression", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concrete {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concrete", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteArrows {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteArrows", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteArrowsDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteArrowsDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteArrowsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteArrowsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStrain {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStrain", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStrainDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStrainDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStrainTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStrainTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStress {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStress", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStressDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStressDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStressDes3D {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStressDes3D", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteCheckStressTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteCheckStressTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain1 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain1", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain1Des {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain1Des", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain1TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain1TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain2 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain2", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain2Des {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain2Des", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain2TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain2TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain3Des {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain3Des", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrain3TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrain3TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainArrowsDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainArrowsDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainArrowsTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainArrowsTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainC {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainC", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainC3DTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainC3DTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainCDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainCDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainCDes3D {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainCDes3D", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainPlDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainPlDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStrainPlTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStrainPlTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress1 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress1", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress1Des {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress1Des", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress1TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress1TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress2 {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress2", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress2Des {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress2Des", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress2TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress2TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress3Des {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress3Des", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStress3TT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStress3TT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStressC {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStressC", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStressC3DTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStressC3DTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStressCDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStressCDes", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStressCDes3D {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStressCDes3D", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_concreteStressCTT {
            get {
                return ResourceManager.GetString("ResourcesDictionary_concreteStressCTT", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackTabHeader {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackTabHeader", resourceCulture);
            }
        }
        
        public static string ResourcesDictionary_crackWidthCheckDes {
            get {
                return ResourceManager.GetString("ResourcesDictionary_crackWidthCheckDes", resourceCulture);
            }
        }
    }
}
