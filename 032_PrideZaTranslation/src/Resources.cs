/*
 * Exposes named text entries as static, read-only string properties on the partial Resources
 * class, so callers can use a property name instead of a key string. Every getter passes the exact
 * text of its own property name as the key, together with the shared resourceCulture field, to
 * ResourceManager.GetString, and returns the result unchanged. Nothing is stored, so each read
 * repeats the lookup and reflects resourceCulture at that moment. The properties fall into three
 * prefix groups: AddDataDictionary_, AddDataENDictionary_ and AddDataGFRPDictionary_. Many EN and
 * GFRP properties share the same suffix.
 */
namespace PrideZa.Translation
{
    public partial class Resources
    {
        /// <summary>
        /// The name and the quoted key are written separately in each getter. If a rename changes
        /// only the property, callers compile against the new name while the lookup still asks for
        /// the old key. If only the key changes, the lookup asks for an entry that the resource
        /// data may not have.
        /// </summary>
        public static string AddDataDictionary_XA1 {
            get {
                // resourceCulture is read on each call rather than captured once. Assigning it
                // elsewhere in the partial class therefore changes the language of every property
                // here from the next read onward. Text already returned to a caller stays in the
                // culture that was current when it was fetched.
                return ResourceManager.GetString("AddDataDictionary_XA1", resourceCulture);
            }
        }

        /// <summary>
        /// In this file the XA series runs from 1 to 3 with no XA0, while the XC, XF and XS series
        /// start at 0. Code that builds keys from a prefix and an index has to follow each series'
        /// own range.
        /// </summary>
        public static string AddDataDictionary_XA2 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XA2", resourceCulture);
            }
        }

        /// <summary>
        /// The properties are static, so no Resources instance is needed; a caller reads each one
        /// directly from the type.
        /// </summary>
        public static string AddDataDictionary_XA3 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XA3", resourceCulture);
            }
        }

        /// <summary>
        /// XC0 through XC4 form a run of five keys. Adding XC5 needs both a new getter here and a
        /// matching entry in the resource data, because GetString receives only the literal key.
        /// </summary>
        public static string AddDataDictionary_XC0 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XC0", resourceCulture);
            }
        }

        public static string AddDataDictionary_XC1 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XC1", resourceCulture);
            }
        }

        public static string AddDataDictionary_XC2 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XC2", resourceCulture);
            }
        }

        public static string AddDataDictionary_XC3 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XC3", resourceCulture);
            }
        }

        public static string AddDataDictionary_XC4 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XC4", resourceCulture);
            }
        }

        /// <summary>
        /// The XD series is not purely numeric: XD2 is followed by XD2a and XD2b, then XD3.
        /// Ordering by key text places the lettered keys between XD2 and XD3.
        /// </summary>
        public static string AddDataDictionary_XD0 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XD0", resourceCulture);
            }
        }

        public static string AddDataDictionary_XD1 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XD1", resourceCulture);
            }
        }

        public static string AddDataDictionary_XD2 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XD2", resourceCulture);
            }
        }

        /// <summary>
        /// A letter-suffixed key is a separate entry with its own text. This getter asks only for
        /// its exact key and does not fall back to XD2.
        /// </summary>
        public static string AddDataDictionary_XD2a {
            get {
                return ResourceManager.GetString("AddDataDictionary_XD2a", resourceCulture);
            }
        }

        public static string AddDataDictionary_XD2b {
            get {
                return ResourceManager.GetString("AddDataDictionary_XD2b", resourceCulture);
            }
        }

        public static string AddDataDictionary_XD3 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XD3", resourceCulture);
            }
        }

        /// <summary>
        /// XF0 to XF4 has five keys like the XC run, while XS0 to XS3 has four. Code that pairs
        /// these series index by index cannot assume they have equal lengths.
        /// </summary>
        public static string AddDataDictionary_XF0 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XF0", resourceCulture);
            }
        }

        public static string AddDataDictionary_XF1 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XF1", resourceCulture);
            }
        }

        public static string AddDataDictionary_XF2 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XF2", resourceCulture);
            }
        }

        public static string AddDataDictionary_XF3 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XF3", resourceCulture);
            }
        }

        /// <summary>
        /// Getter bodies differ only in the property name and the quoted key. A new entry is made
        /// by copying one block and changing both of those together.
        /// </summary>
        public static string AddDataDictionary_XF4 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XF4", resourceCulture);
            }
        }

        public static string AddDataDictionary_XS0 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XS0", resourceCulture);
            }
        }

        public static string AddDataDictionary_XS1 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XS1", resourceCulture);
            }
        }

        public static string AddDataDictionary_XS2 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XS2", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last AddDataDictionary_ getter. Within each prefix group the getters are
        /// ordered by key, ignoring letter case; position has no effect on lookup.
        /// </summary>
        public static string AddDataDictionary_XS3 {
            get {
                return ResourceManager.GetString("AddDataDictionary_XS3", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the AddDataENDictionary_ group. Many of its suffixes, such as Bearing,
        /// BracedY and Cantilever, reappear under AddDataGFRPDictionary_. These are distinct keys,
        /// so editing the text of one leaves its twin unchanged.
        /// </summary>
        public static string AddDataENDictionary_Bearing {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Bearing", resourceCulture);
            }
        }

        public static string AddDataENDictionary_BracedY {
            get {
                return ResourceManager.GetString("AddDataENDictionary_BracedY", resourceCulture);
            }
        }

        /// <summary>
        /// Several labels have a companion key ending in Tooltip, such as BracedY with
        /// BracedYTooltip and BracedZ with BracedZTooltip. Each is fetched by its own call, so a
        /// caller showing both makes two lookups.
        /// </summary>
        public static string AddDataENDictionary_BracedYTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_BracedYTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_BracedZ {
            get {
                return ResourceManager.GetString("AddDataENDictionary_BracedZ", resourceCulture);
            }
        }

        public static string AddDataENDictionary_BracedZTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_BracedZTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// BracingSystem sits next to BracedY and BracedZ, but it has no Tooltip companion in
        /// either prefix group.
        /// </summary>
        public static string AddDataENDictionary_BracingSystem {
            get {
                return ResourceManager.GetString("AddDataENDictionary_BracingSystem", resourceCulture);
            }
        }

        /// <summary>
        /// This group has no plain c0y or c0z getter. The keys TypeOfc0y and TypeOfc0z further down
        /// are separate entries, not aliases of these tooltips.
        /// </summary>
        public static string AddDataENDictionary_c0yTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_c0yTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_c0zTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_c0zTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// Calculation2ndOrderEffect, IIOrderEffect and SecondOrderEffectMethod are three different
        /// keys, and each has its own Tooltip companion. Similar names do not make them share text,
        /// since each getter passes only its own key.
        /// </summary>
        public static string AddDataENDictionary_Calculation2ndOrderEffect {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Calculation2ndOrderEffect", resourceCulture);
            }
        }

        public static string AddDataENDictionary_Calculation2ndOrderEffectTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Calculation2ndOrderEffectTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_Cantilever {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Cantilever", resourceCulture);
            }
        }

        /// <summary>
        /// ClearDistance and SupportWidth are standalone labels with no Tooltip or TT key in this
        /// file.
        /// </summary>
        public static string AddDataENDictionary_ClearDistance {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ClearDistance", resourceCulture);
            }
        }

        /// <summary>
        /// Suffixes such as _Railway and _Roadway are part of the key string itself. These are
        /// independent entries, not one entry chosen by a parameter.
        /// </summary>
        public static string AddDataENDictionary_CoeffLambdaCFatigueArticle_Railway {
            get {
                return ResourceManager.GetString("AddDataENDictionary_CoeffLambdaCFatigueArticle_Railway", resourceCulture);
            }
        }

        public static string AddDataENDictionary_CoeffLambdaSFatigueArticle_Railway {
            get {
                return ResourceManager.GetString("AddDataENDictionary_CoeffLambdaSFatigueArticle_Railway", resourceCulture);
            }
        }

        public static string AddDataENDictionary_CoeffLambdaSFatigueArticle_Roadway {
            get {
                return ResourceManager.GetString("AddDataENDictionary_CoeffLambdaSFatigueArticle_Roadway", resourceCulture);
            }
        }

        /// <summary>
        /// This key spells Sfatigue, while the two before it spell SFatigue. The getter passes the
        /// text exactly as written, so the resource entry must be named to match the lookup.
        /// </summary>
        public static string AddDataENDictionary_CoeffLambdaSfatigueTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_CoeffLambdaSfatigueTT", resourceCulture);
            }
        }

        /// <summary>
        /// ConstantCurvatureDistribution and SinusoidalCurvatureDistribution share a naming
        /// pattern, as do ConstantDistributionMoment, ParabolicDistributionMoment and
        /// TriangularDistributionMoment. Ordering by key scatters each set across the group.
        /// </summary>
        public static string AddDataENDictionary_ConstantCurvatureDistribution {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ConstantCurvatureDistribution", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ConstantDistributionMoment {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ConstantDistributionMoment", resourceCulture);
            }
        }

        public static string AddDataENDictionary_Continuous {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Continuous", resourceCulture);
            }
        }

        /// <summary>
        /// cyTooltip and czTooltip, like c0yTooltip and c0zTooltip, are per-axis keys that begin
        /// with a lower-case letter. That case is kept when the key is passed to GetString.
        /// </summary>
        public static string AddDataENDictionary_cyTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_cyTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_czTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_czTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_DeflectionData {
            get {
                return ResourceManager.GetString("AddDataENDictionary_DeflectionData", resourceCulture);
            }
        }

        /// <summary>
        /// DynamicFactor and its Tooltip exist only under this prefix; the GFRP group in this file
        /// has no DynamicFactor getters.
        /// </summary>
        public static string AddDataENDictionary_DynamicFactor {
            get {
                return ResourceManager.GetString("AddDataENDictionary_DynamicFactor", resourceCulture);
            }
        }

        public static string AddDataENDictionary_DynamicFactorTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_DynamicFactorTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_EffectConsidered {
            get {
                return ResourceManager.GetString("AddDataENDictionary_EffectConsidered", resourceCulture);
            }
        }

        public static string AddDataENDictionary_EffectConsideredTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_EffectConsideredTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// This base key and Lambdas1 through Lambdas4 are five separate entries. The numbered
        /// getters do not include the base text, so a caller that needs all five fetches each in
        /// turn.
        /// </summary>
        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas1 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas1", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas2 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas2", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas3 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas3", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas4 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN107_Lambdas4", resourceCulture);
            }
        }

        /// <summary>
        /// The NN114 series mixes spellings: LambdaC with an upper-case C, then Lambdac0, Lambdac1,
        /// Lambdac23 and Lambdac4. There is no Lambdac2 or Lambdac3 getter, only the combined
        /// Lambdac23 key, so code that builds these keys from an index 0 to 4 would miss that
        /// entry.
        /// </summary>
        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_LambdaC {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_LambdaC", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac0 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac0", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac1 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac1", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac23 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac23", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac4 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRailway_NN114_Lambdac4", resourceCulture);
            }
        }

        /// <summary>
        /// The NN102 series has Fifat plus the Lambdas base and Lambdas1 to Lambdas4. It matches
        /// the NN107 series in its Lambdas keys but adds Fifat. Fifat shares part of its name with
        /// FifatFactor below, though the two are separate keys.
        /// </summary>
        public static string AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Fifat {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Fifat", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas1 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas1", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas2 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas2", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas3 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas3", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas4 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ExplanationCoeffFatigueRoad_NN102_Lambdas4", resourceCulture);
            }
        }

        public static string AddDataENDictionary_FifatFactor {
            get {
                return ResourceManager.GetString("AddDataENDictionary_FifatFactor", resourceCulture);
            }
        }

        /// <summary>
        /// FootBridges, RailwayBridges and RoadBridges share the Bridges ending with TypeOfBridges.
        /// TypeOfBridgesToolTip capitalises Tip, unlike the Tooltip spelling used elsewhere, and
        /// its getter passes that spelling unchanged.
        /// </summary>
        public static string AddDataENDictionary_FootBridges {
            get {
                return ResourceManager.GetString("AddDataENDictionary_FootBridges", resourceCulture);
            }
        }

        /// <summary>
        /// The digit in Free2, Hinge2 and Rigid2 is part of the key. No getter here asks for Free,
        /// Hinge or Rigid without it.
        /// </summary>
        public static string AddDataENDictionary_Free2 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Free2", resourceCulture);
            }
        }

        public static string AddDataENDictionary_FullyRestrained {
            get {
                return ResourceManager.GetString("AddDataENDictionary_FullyRestrained", resourceCulture);
            }
        }

        /// <summary>
        /// GeometricImperfection has SLS and ULS variants, and each of the three has its own
        /// Tooltip key. That makes six entries, each looked up on its own.
        /// </summary>
        public static string AddDataENDictionary_GeometricImperfection {
            get {
                return ResourceManager.GetString("AddDataENDictionary_GeometricImperfection", resourceCulture);
            }
        }

        public static string AddDataENDictionary_GeometricImperfectionSLS {
            get {
                return ResourceManager.GetString("AddDataENDictionary_GeometricImperfectionSLS", resourceCulture);
            }
        }

        public static string AddDataENDictionary_GeometricImperfectionSLSTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_GeometricImperfectionSLSTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_GeometricImperfectionTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_GeometricImperfectionTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_GeometricImperfectionULS {
            get {
                return ResourceManager.GetString("AddDataENDictionary_GeometricImperfectionULS", resourceCulture);
            }
        }

        public static string AddDataENDictionary_GeometricImperfectionULSTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_GeometricImperfectionULSTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_Hinge2 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Hinge2", resourceCulture);
            }
        }

        public static string AddDataENDictionary_IIOrderEffect {
            get {
                return ResourceManager.GetString("AddDataENDictionary_IIOrderEffect", resourceCulture);
            }
        }

        public static string AddDataENDictionary_IIOrderEffectTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_IIOrderEffectTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_IsolatedMember {
            get {
                return ResourceManager.GetString("AddDataENDictionary_IsolatedMember", resourceCulture);
            }
        }

        /// <summary>
        /// kx, kxArticle and kxTip are three distinct keys. kxArticle has no counterpart in this
        /// file's GFRP group, which has only kx and kxTip.
        /// </summary>
        public static string AddDataENDictionary_kx {
            get {
                return ResourceManager.GetString("AddDataENDictionary_kx", resourceCulture);
            }
        }

        public static string AddDataENDictionary_kxArticle {
            get {
                return ResourceManager.GetString("AddDataENDictionary_kxArticle", resourceCulture);
            }
        }

        public static string AddDataENDictionary_kxTip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_kxTip", resourceCulture);
            }
        }

        /// <summary>
        /// NominalCurvature and NominalStiffness appear in both the EN and GFRP groups, and neither
        /// has a Tooltip key.
        /// </summary>
        public static string AddDataENDictionary_NominalCurvature {
            get {
                return ResourceManager.GetString("AddDataENDictionary_NominalCurvature", resourceCulture);
            }
        }

        public static string AddDataENDictionary_NominalStiffness {
            get {
                return ResourceManager.GetString("AddDataENDictionary_NominalStiffness", resourceCulture);
            }
        }

        public static string AddDataENDictionary_NonContinuous {
            get {
                return ResourceManager.GetString("AddDataENDictionary_NonContinuous", resourceCulture);
            }
        }

        /// <summary>
        /// NotDefined and UserDefined are ordinary keys like the rest. Their getters return
        /// whatever GetString yields for the current culture and supply no default of their own.
        /// </summary>
        public static string AddDataENDictionary_NotDefined {
            get {
                return ResourceManager.GetString("AddDataENDictionary_NotDefined", resourceCulture);
            }
        }

        /// <summary>
        /// numVertMember has two companions ending in YTT and ZTT rather than a single Tooltip key.
        /// </summary>
        public static string AddDataENDictionary_numVertMember {
            get {
                return ResourceManager.GetString("AddDataENDictionary_numVertMember", resourceCulture);
            }
        }

        public static string AddDataENDictionary_numVertMemberYTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_numVertMemberYTT", resourceCulture);
            }
        }

        public static string AddDataENDictionary_numVertMemberZTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_numVertMemberZTT", resourceCulture);
            }
        }

        public static string AddDataENDictionary_ParabolicDistributionMoment {
            get {
                return ResourceManager.GetString("AddDataENDictionary_ParabolicDistributionMoment", resourceCulture);
            }
        }

        public static string AddDataENDictionary_RailwayBridges {
            get {
                return ResourceManager.GetString("AddDataENDictionary_RailwayBridges", resourceCulture);
            }
        }

        public static string AddDataENDictionary_Rigid2 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_Rigid2", resourceCulture);
            }
        }

        public static string AddDataENDictionary_RoadBridges {
            get {
                return ResourceManager.GetString("AddDataENDictionary_RoadBridges", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SecondOrderEffectMethod {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SecondOrderEffectMethod", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SecondOrderEffectMethodTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SecondOrderEffectMethodTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// SecondOrderMomentType is followed by Equivalent, Real and TT variants whose keys begin
        /// with the same text. None of these four has a GFRP counterpart in this file.
        /// </summary>
        public static string AddDataENDictionary_SecondOrderMomentType {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SecondOrderMomentType", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SecondOrderMomentTypeEquivalent {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SecondOrderMomentTypeEquivalent", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SecondOrderMomentTypeReal {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SecondOrderMomentTypeReal", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SecondOrderMomentTypeTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SecondOrderMomentTypeTT", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SinusoidalCurvatureDistribution {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SinusoidalCurvatureDistribution", resourceCulture);
            }
        }

        /// <summary>
        /// Of SupportConditionLeftName, SupportConditionName and SupportConditionRightName, only
        /// the Left and Right keys have TT companions; SupportConditionName stands alone.
        /// </summary>
        public static string AddDataENDictionary_SupportConditionLeftName {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SupportConditionLeftName", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SupportConditionLeftNameTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SupportConditionLeftNameTT", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SupportConditionName {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SupportConditionName", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SupportConditionRightName {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SupportConditionRightName", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SupportConditionRightNameTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SupportConditionRightNameTT", resourceCulture);
            }
        }

        public static string AddDataENDictionary_SupportWidth {
            get {
                return ResourceManager.GetString("AddDataENDictionary_SupportWidth", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TotalL {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TotalL", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TotalLTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TotalLTooltip", resourceCulture);
            }
        }

        /// <summary>
        /// trafficCategories and trafficCategoriesTT begin with a lower-case letter, as do
        /// trafficCategory0 to trafficCategory3. The numbered run has four keys, indices 0 through
        /// 3.
        /// </summary>
        public static string AddDataENDictionary_trafficCategories {
            get {
                return ResourceManager.GetString("AddDataENDictionary_trafficCategories", resourceCulture);
            }
        }

        public static string AddDataENDictionary_trafficCategoriesTT {
            get {
                return ResourceManager.GetString("AddDataENDictionary_trafficCategoriesTT", resourceCulture);
            }
        }

        public static string AddDataENDictionary_trafficCategory0 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_trafficCategory0", resourceCulture);
            }
        }

        public static string AddDataENDictionary_trafficCategory1 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_trafficCategory1", resourceCulture);
            }
        }

        public static string AddDataENDictionary_trafficCategory2 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_trafficCategory2", resourceCulture);
            }
        }

        public static string AddDataENDictionary_trafficCategory3 {
            get {
                return ResourceManager.GetString("AddDataENDictionary_trafficCategory3", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TriangularDistributionMoment {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TriangularDistributionMoment", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfBridges {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfBridges", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfBridgesToolTip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfBridgesToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// TypeOfc0Tooltip and TypeOfcTooltip are single keys, placed before the y and z keys
        /// TypeOfc0y, TypeOfc0z, TypeOfcy and TypeOfcz. No TypeOf key ends in yTooltip or zTooltip.
        /// </summary>
        public static string AddDataENDictionary_TypeOfc0Tooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfc0Tooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfc0y {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfc0y", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfc0z {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfc0z", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfcTooltip {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfcTooltip", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfcy {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfcy", resourceCulture);
            }
        }

        public static string AddDataENDictionary_TypeOfcz {
            get {
                return ResourceManager.GetString("AddDataENDictionary_TypeOfcz", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last AddDataENDictionary_ getter; the ones after it use the
        /// AddDataGFRPDictionary_ prefix.
        /// </summary>
        public static string AddDataENDictionary_UserDefined {
            get {
                return ResourceManager.GetString("AddDataENDictionary_UserDefined", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the AddDataGFRPDictionary_ group. Where a suffix also exists in the EN group
        /// the names match, but the full key differs by prefix. The resource data therefore needs
        /// an entry under each prefix, and changing only the EN text leaves the GFRP text as it
        /// was.
        /// </summary>
        public static string AddDataGFRPDictionary_Bearing {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Bearing", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_BracedY {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_BracedY", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_BracedYTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_BracedYTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_BracedZ {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_BracedZ", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_BracedZTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_BracedZTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_BracingSystem {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_BracingSystem", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_c0yTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_c0yTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_c0zTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_c0zTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Calculation2ndOrderEffect {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Calculation2ndOrderEffect", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Calculation2ndOrderEffectTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Calculation2ndOrderEffectTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Cantilever {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Cantilever", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_ClearDistance {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_ClearDistance", resourceCulture);
            }
        }

        /// <summary>
        /// This group has the constant and parabolic distribution keys but no
        /// SinusoidalCurvatureDistribution or TriangularDistributionMoment in this file. A caller
        /// choosing text by the same option under either prefix cannot assume every EN key exists
        /// here.
        /// </summary>
        public static string AddDataGFRPDictionary_ConstantCurvatureDistribution {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_ConstantCurvatureDistribution", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_ConstantDistributionMoment {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_ConstantDistributionMoment", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Continuous {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Continuous", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_cyTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_cyTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_czTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_czTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_DeflectionData {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_DeflectionData", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_EffectConsidered {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_EffectConsidered", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_EffectConsideredTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_EffectConsideredTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Free2 {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Free2", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_FullyRestrained {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_FullyRestrained", resourceCulture);
            }
        }

        /// <summary>
        /// The six GeometricImperfection keys repeat under this prefix and match the EN set name
        /// for name.
        /// </summary>
        public static string AddDataGFRPDictionary_GeometricImperfection {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_GeometricImperfection", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_GeometricImperfectionSLS {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_GeometricImperfectionSLS", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_GeometricImperfectionSLSTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_GeometricImperfectionSLSTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_GeometricImperfectionTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_GeometricImperfectionTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_GeometricImperfectionULS {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_GeometricImperfectionULS", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_GeometricImperfectionULSTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_GeometricImperfectionULSTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Hinge2 {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Hinge2", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_IIOrderEffect {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_IIOrderEffect", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_IIOrderEffectTooltip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_IIOrderEffectTooltip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_IsolatedMember {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_IsolatedMember", resourceCulture);
            }
        }

        /// <summary>
        /// Only kx and kxTip exist here; kxArticle has no twin under this prefix.
        /// </summary>
        public static string AddDataGFRPDictionary_kx {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_kx", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_kxTip {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_kxTip", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_NominalCurvature {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_NominalCurvature", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_NominalStiffness {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_NominalStiffness", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_NonContinuous {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_NonContinuous", resourceCulture);
            }
        }

        /// <summary>
        /// The same three-key set as in the EN group: the base name plus YTT and ZTT.
        /// </summary>
        public static string AddDataGFRPDictionary_numVertMember {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_numVertMember", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_numVertMemberYTT {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_numVertMemberYTT", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_numVertMemberZTT {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_numVertMemberZTT", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_ParabolicDistributionMoment {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_ParabolicDistributionMoment", resourceCulture);
            }
        }

        public static string AddDataGFRPDictionary_Rigid2 {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_Rigid2", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last getter in the file. Unlike its EN twin it has no Tooltip companion
        /// here, and no SecondOrderMomentType keys follow it.
        /// </summary>
        public static string AddDataGFRPDictionary_SecondOrderEffectMethod {
            get {
                return ResourceManager.GetString("AddDataGFRPDictionary_SecondOrderEffectMethod", resourceCulture);
            }
        }
    }
}
