/*
 * Carries a large set of values between the code that fills them and the code that reads them. The
 * values are numbers, flags, enums, collections and object references, each held in a public
 * read-write auto-property, and the class has no logic of its own. All writers and readers share
 * one instance's state, whether they use the class directly or any of its five interfaces. The
 * constructor only chains to the empty base constructor. A new instance therefore has every number
 * at 0, every flag false, every enum at its zero value, and every string, list, dictionary, array
 * and object reference null. No property is computed from another.
 */
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using GALVENO.StructModel.CodeEditions;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    /// <summary>
    /// The listed interfaces are met implicitly by the public properties below. Code holding this
    /// object through any of those interfaces reads and writes the same backing fields as code
    /// using the class directly.
    /// </summary>
    public class AnchorCheckResDataExt : BaseCheckResDataExt, IAnchorCheckResData, IFastenerCheckResData, IAnchorFormulasContext, IStandOffAnchorFormulasContext
    {
        /// <summary>
        /// Adds nothing to the empty base constructor, so no list, dictionary or array below is
        /// created here, and a reader has to allow for null before iterating any of them.
        /// </summary>
        public AnchorCheckResDataExt()
            : base()
        {
        }

        /// <summary>
        /// Null until assigned, like the inherited Name, LoadCase and Form strings.
        /// </summary>
        public string BoltAssemblyName { get; set; }

        /// <summary>
        /// BoltTensionForce, BoltTensionResistance and BoltShearForce are stored values only;
        /// nothing in this class compares them or forms a ratio from them.
        /// </summary>
        public double BoltTensionForce { get; set; }

        public double BoltTensionResistance { get; set; }

        public double BoltShearForce { get; set; }

        /// <summary>
        /// BoltShearForces, BoltMomentForces and the later BoltBearForces are separate lists with
        /// no enforced common length or order. The setter keeps the caller's list reference, so
        /// later changes to that list show through here. The scalar BoltShearForce is not kept in
        /// step with this list.
        /// </summary>
        public IList<double> BoltShearForces { get; set; }

        public IList<double> BoltMomentForces { get; set; }

        public double Alpha_v_EN { get; set; }

        public double BoltShearResistance_EnF1vbRd { get; set; }

        public double AnchorShearResistance_EnF2vbRd { get; set; }

        public double BoltShearResistanceAnchor { get; set; }

        public double BoltShearResistanceAnchorLeverArm { get; set; }

        /// <summary>
        /// Integer count that stays 0 until set; nothing here keeps it positive.
        /// </summary>
        public int NumberOfShearPlanes { get; set; }

        /// <summary>
        /// Keyed by int with float arrays as values, so numbers put here carry single precision,
        /// unlike the double properties around them. Keys are unique by the dictionary's nature,
        /// but array lengths are not fixed by this class.
        /// </summary>
        public IDictionary<int, float[]> ForcesAllLoadCases { get; set; }

        public double ConeBreakoutResistance { get; set; }

        public double ConcreteEdgeFailureResistance { get; set; }

        public double ConcretePryOutfailureResistance { get; set; }

        /// <summary>
        /// UnityCheckTensionRes and UnityCheckShearRes sit beside the inherited UnityCheckTension
        /// and UnityCheckShear and the later UnityCheckTensionMax and UnityCheckShearMax. All six
        /// are independent stored values, so a reader sees only whichever one a writer actually
        /// filled.
        /// </summary>
        public double UnityCheckTensionRes { get; set; }

        public double UnityCheckShearRes { get; set; }

        /// <summary>
        /// Two separate flags; setting one does not set the other, and both start false.
        /// </summary>
        public bool IsDetailingStatusOK { get; set; }

        public bool IsDetailingStatusForReportOK { get; set; }

        public double Heff { get; set; }

        public double BoltMomentForce { get; set; }

        public double MomentResistance { get; set; }

        public double CompressionResistance { get; set; }

        public double UnityCheckCompression { get; set; }

        public double UnityCheckBending { get; set; }

        public double InteractionTensionShear { get; set; }

        public double InteractionTensionShearSteelBasic { get; set; }

        public double InteractionTensionShearSteel { get; set; }

        public double InteractionTensionShearConcrete { get; set; }

        public double InteractionTensionShearSteelConcrete { get; set; }

        public double ConcretePullOutResistance { get; set; }

        public double ConcreteShearBreakOutResistance { get; set; }

        public double LinearInteraction { get; set; }

        public double LinearInteractionConcrete { get; set; }

        public double InteractionAxialLoadBending { get; set; }

        public double StandOffGap { get; set; }

        /// <summary>
        /// Anchor, AnchorType and AreStandOffAnchors are three independent settings. AnchorType
        /// starts at its enum's zero value, which cannot be told apart from an explicit assignment
        /// of that member.
        /// </summary>
        public bool Anchor { get; set; }

        public AnchorType AnchorType { get; set; }

        /// <summary>
        /// Stored flag only; nothing in this class switches other values on it.
        /// </summary>
        public bool Asd { get; set; }

        /// <summary>
        /// Written with its full namespace, so which type is meant does not depend on the using
        /// directives above.
        /// </summary>
        public SyneLin.Connections.Data.ShearForceTransferMethods ShearForceTransfer { get; set; }

        public CodeType CodeType { get; set; }

        public double BearingResistance { get; set; }

        public double BearingCriticalDist { get; set; }

        public double BearingForce { get; set; }

        public double BearingPlateThickness { get; set; }

        public double BearingPlateFu { get; set; }

        public double Dnom { get; set; }

        public double BoltBearing_Phi { get; set; }

        public double PhiMsTension { get; set; }

        public double PhiMsShear { get; set; }

        public double PhiMc { get; set; }

        public double PhiS { get; set; }

        public double PhiC { get; set; }

        public double Phi { get; set; }

        public double PhiBoltTensionShear { get; set; }

        public double ResFactorSteelTension { get; set; }

        public double ResFactorSteelShear { get; set; }

        public double ResFactorCrtStrength { get; set; }

        public double PsiSn { get; set; }

        public double PsiRen { get; set; }

        public double PsiEcn { get; set; }

        public double PsiEcNx { get; set; }

        public double PsiEcNy { get; set; }

        public double PsiEdn { get; set; }

        public double PsiMN { get; set; }

        public double C1 { get; set; }

        public double C2 { get; set; }

        public double C1blowOut { get; set; }

        public double C2blowOut { get; set; }

        public double CoeffK1ConeBreakOut { get; set; }

        public double CoeffK1PullOut { get; set; }

        public double CoeffK2PullOut { get; set; }

        public double CoeffK9 { get; set; }

        /// <summary>
        /// These unity-check values are stored apart from the resistances near them; no ratio is
        /// formed in this class.
        /// </summary>
        public double UnityCheckConeTensionRes { get; set; }

        public double UnityCheckConcretePullOutRes { get; set; }

        public double UnityCheckConcreteEdgefailureRes { get; set; }

        public double CaMin { get; set; }

        public double CaMax { get; set; }

        public double EccN { get; set; }

        public double EccNx { get; set; }

        public double EccNy { get; set; }

        /// <summary>
        /// Acn0, Acn, Anc0 and Anc are four separate slots despite their similar names; none is
        /// copied into another, and the same holds for Acv, Acv0, Avc and Avc0 further down.
        /// </summary>
        public double Acn0 { get; set; }

        public double Acn { get; set; }

        public double Anc0 { get; set; }

        public double Anc { get; set; }

        public double Fyf { get; set; }

        public double Fuf { get; set; }

        public double Futa { get; set; }

        public double Nrkc0 { get; set; }

        public double NblowOut { get; set; }

        public double SblowOut { get; set; }

        public double Acnb { get; set; }

        public double PsiSnb { get; set; }

        public double PsiGnb { get; set; }

        public double PsiEcnb { get; set; }

        public double Nrkcb0 { get; set; }

        public double EccNb { get; set; }

        public double Acnb0 { get; set; }

        public double CoeffK4 { get; set; }

        /// <summary>
        /// Starts false and is not derived from UnityCheckConeTensionRes or any other value here.
        /// </summary>
        public bool ConcreteConeCheckInTensionFailed { get; set; }

        public double Hemb { get; set; }

        /// <summary>
        /// IsHeffReduced is not derived from HeffReduction or Heff, so a writer must set the flag
        /// and the numbers consistently.
        /// </summary>
        public bool IsHeffReduced { get; set; }

        public double HeffReduction { get; set; }

        public double Fc { get; set; }

        public double ConnectorFy { get; set; }

        public double ConnectorFu { get; set; }

        public double ConnectorTensileArea { get; set; }

        public double ConnectorGrossArea { get; set; }

        public double ConnectorShearArea { get; set; }

        public double ConnectorCoreArea { get; set; }

        public double WasherThickness { get; set; }

        public double AnchorTypeSize { get; set; }

        public double ConnectorDiameter { get; set; }

        public double ConnectorHeadDiameter { get; set; }

        public double BoreHoleDiameter { get; set; }

        public double BoltElongation { get; set; }

        public double FtAnc { get; set; }

        public double FtBlowOut { get; set; }

        public double Ah { get; set; }

        public double CoeffK5 { get; set; }

        /// <summary>
        /// The Data prefix is looked up from the enclosing PrideZa.ConnectionBasicTypes namespace,
        /// because a using directive imports types, not nested namespaces.
        /// </summary>
        public Data.ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }

        public double UnityCheckConcreteShearBreakOutRes { get; set; }

        public bool ConcreteConeCheckInShearFailed { get; set; }

        public double Hc { get; set; }

        public double PsiRev { get; set; }

        public double CoeffAlpha { get; set; }

        public double CoeffBeta { get; set; }

        public double Lf { get; set; }

        public double ShearBreakOutForce { get; set; }

        public double ShearBreakOutForceFactor { get; set; }

        public double CriticalSegmentShearConeBreakoutForce { get; set; }

        public double Acv { get; set; }

        public double Acv0 { get; set; }

        public double Avc { get; set; }

        public double Avc0 { get; set; }

        public double EccV { get; set; }

        public double SshearBreakout { get; set; }

        public double CaReduction { get; set; }

        public double PsiSv { get; set; }

        public double PsiHv { get; set; }

        public double PsiEcv { get; set; }

        public double PsiAlphaV { get; set; }

        public double PsiCn { get; set; }

        public double PsiCp { get; set; }

        public double PsiCv { get; set; }

        public double Vrkc0 { get; set; }

        /// <summary>
        /// Defaults to 0, which is also a valid first index, so an unset value cannot be told from
        /// a real one. Nothing checks it against any list's length.
        /// </summary>
        public int CriticalAvcSegmentIndex { get; set; }

        public double AlphaV { get; set; }

        public double CoeffK8 { get; set; }

        public double NrkcDefault { get; set; }

        public double UnityCheckPryOutfailureResistanceRes { get; set; }

        public double LeverArm { get; set; }

        /// <summary>
        /// Three separate lists of int IDs, null until assigned. Nothing here prevents duplicate
        /// IDs or requires the lists to agree, and the setter stores the caller's list itself.
        /// </summary>
        public IList<int> ListOfAncAnchorIDs { get; set; }

        public IList<int> ListOfAvcAnchorIDs { get; set; }

        public IList<int> ListOfBlowOutAnchorIDs { get; set; }

        public double AlphaM { get; set; }

        public double Wel { get; set; }

        public double Mrks0 { get; set; }

        public double Mrks { get; set; }

        public double LeverArmShear { get; set; }

        public bool IsMortarJoint { get; set; }

        public double GroutTh { get; set; }

        public double LeverArmA3 { get; set; }

        public double LeverArmE1 { get; set; }

        public double dh { get; set; }

        public bool ShearPlaneThread { get; set; }

        public double UnityCheckTensionMax { get; set; }

        public double UnityCheckShearMax { get; set; }

        /// <summary>
        /// IsCa1ReducedInAvcCalculation and the three flags after it start false; none is set from
        /// the anchor ID lists or any other value here.
        /// </summary>
        public bool IsCa1ReducedInAvcCalculation { get; set; }

        public bool AreBasePlatesAnchorsOfSameType { get; set; }

        public bool IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate { get; set; }

        public bool IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate { get; set; }

        public double HookLength { get; set; }

        public double Abrg { get; set; }

        public double ConnectorDiameterReducedByThread { get; set; }

        public double Nbr { get; set; }

        public double CoeffKc { get; set; }

        public double lambdaA { get; set; }

        public double Npr { get; set; }
        public double SideFaceReduction { get; set; }

        public double Nsbr { get; set; }

        public double ShearBearingLength { get; set; }

        public double SpacingShearBreakout { get; set; }

        public double CaNorm { get; set; }

        public double CaPerp { get; set; }

        public double CaPerpMax { get; set; }

        public double PsiEdv { get; set; }

        public double Vbr { get; set; }

        public double Ncp { get; set; }

        public double CoeffKcp { get; set; }

        /// <summary>
        /// Object reference, null until assigned. BearingDetailingErrorsSNIP further down has the
        /// same type but is a separate slot, and the two share an instance only if a writer assigns
        /// the same one to both.
        /// </summary>
        public GALVENO.Connections.Data.Detailing.DetailingChecksBolt DetailingChecksBolt { get; set; }

        public double PhiShear { get; set; }

        public double PhiBearing { get; set; }

        /// <summary>
        /// Enum that starts at its zero value until assigned.
        /// </summary>
        public AmericanSubcode AiscSubcode { get; set; }

        /// <summary>
        /// Its length is not tied to BoltShearForces or BoltMomentForces.
        /// </summary>
        public IList<double> BoltBearForces { get; set; }

        public double OffsetValueAnc0 { get; set; }

        public double AnchorAreaRedByThread { get; set; }

        public double AnchorDiamRedByThread { get; set; }

        public double S_AncMax { get; set; }

        public double S_AncMin { get; set; }

        public bool AreStandOffAnchors { get; set; }

        public double Nb { get; set; }

        public double Nsb { get; set; }

        /// <summary>
        /// Starts at its enum's zero value; ThreadReductionFactor beside it is a separate number,
        /// not computed from it.
        /// </summary>
        public Data.ThreadType ThreadType { get; set; }

        public double ThreadReductionFactor { get; set; }

        public double CoeffK2CountersunkAnchors { get; set; }

        public double Nrks { get; set; }

        public double GammaMc_EN { get; set; }

        public double GammaMsTension_EN { get; set; }

        public double GammaMsShear_EN { get; set; }

        public double GammaC_EN { get; set; }

        public double Nrkc { get; set; }

        public double Nrkp { get; set; }

        public double Nrkcb { get; set; }

        public double CoeffK6 { get; set; }

        public double CoeffK7 { get; set; }

        public double Vrks0 { get; set; }

        public double Vrks { get; set; }

        public double Vrkc { get; set; }

        public double Vrkcp { get; set; }

        public bool ApplyConeBreakoutCheck { get; set; }

        public double IntegralNormalForce { get; set; }

        public double IntegralShearForce { get; set; }

        public double BearingCoeff_AlphaB0 { get; set; }

        public double BearingCoeff_AlphaB1 { get; set; }

        public double BearingCoeff_K1 { get; set; }

        public double Distance_e1_EN { get; set; }

        public double Distance_e2_EN { get; set; }

        public double Spacing_p1_EN { get; set; }

        public double Spacing_p2_EN { get; set; }

        public double PunchingResistance { get; set; }

        public double Alpha_b_EN { get; set; }

        public double Alpha_b_Shear_EN { get; set; }

        public double K1_EN { get; set; }

        public double AnchorageLengthRequired { get; set; }

        public double AnchorageLengthMinimum { get; set; }

        public double AnchorageLengthDesign { get; set; }

        /// <summary>
        /// Not computed from AnchorageLengthRequired, AnchorageLengthMinimum or
        /// AnchorageLengthDesign; a writer sets it separately.
        /// </summary>
        public bool IsAnchorageLengthSufficient { get; set; }

        public double ClearDistanceBetweenAnchors { get; set; }

        public double ClearDistanceToConcreteBlockEdge { get; set; }

        public double AxialTensileStrength5Quantile { get; set; }

        public double DesignConcreteTensileStrength { get; set; }

        /// <summary>
        /// Array reference kept as given. Its length is not fixed here, it is null until assigned,
        /// and changes made to the caller's array after assignment show through.
        /// </summary>
        public double[] CoefficientsAlphaForDesignAnchorageLength_EN { get; set; }

        public double Coefficient_cd_EN { get; set; }

        public double Coefficient_eta1_EN { get; set; }
        public double Coefficient_eta2_EN { get; set; }

        public double UltimateBondStress { get; set; }

        public double Vnpb_IS { get; set; }

        public double GammaMb_IS { get; set; }

        public double BoltHoleBearResRedFactor { get; set; }

        public double BoltMinEdgeDist { get; set; }

        public double BoltMinInterDist { get; set; }

        public double kb_IS { get; set; }

        public double BoltBearingForce { get; set; }

        public double CriticalPlateThickness { get; set; }

        public double CriticalPlateBearingStrength { get; set; }

        public double UnityCheckBearing { get; set; }

        public double BearingResistance_Anchor { get; set; }

        public double BearingResistance_ConParts { get; set; }

        public double BearingForce_Anhor { get; set; }

        public double CriticalPlateThickness_Anchor { get; set; }

        public double Pbb_HK { get; set; }

        public double BearingForce_ConParts { get; set; }

        public double CriticalPlateThickness_ConParts { get; set; }

        public double CriticalPlateTensileStrength { get; set; }

        public double CriticalPlateYieldStrength { get; set; }

        public double CriticalPlateBearingStrength_ConParts { get; set; }

        public double Rbt_SNIP { get; set; }

        public double PhiNsSNIP { get; set; }

        public double Nnp_SNIP { get; set; }

        public double GammaNp_SNIP { get; set; }

        public double GammaBt_SNIP { get; set; }

        public double GammaNc_SNIP { get; set; }

        public double GammaB_ShearSNIP { get; set; }

        public double GammaVc_SNIP { get; set; }

        public double Rbs_SNIP { get; set; }

        public double Mns0_SNIP { get; set; }

        public double MnsSNIP { get; set; }

        public double PhiB_SNIP { get; set; }

        public double GammaVcpSNIP { get; set; }

        public double Rba_SNIP { get; set; }

        public double CoeffK0SNIP { get; set; }

        public double cCrN_SNIP { get; set; }

        public double sCrN_SNIP { get; set; }

        public double CoeffK3EdgeFailure_SNIP { get; set; }

        public double CoeffPryOutK_SNIP { get; set; }

        /// <summary>
        /// The Data prefix resolves the same way as for ConeBreakoutCheckType above; the enum
        /// starts at its zero value.
        /// </summary>
        public Data.AnchorTensileCalculationAUS AnchorTensileCalculationAUS { get; set; }

        public double S { get; set; }

        public double Z { get; set; }

        public double Ze { get; set; }

        public double Aw { get; set; }

        public double FactorAlphaA { get; set; }

        public double FactorKsi { get; set; }

        public double FactorAlphaC { get; set; }

        public double FactorKe { get; set; }

        public double FactorEta { get; set; }

        public double ConstantAplhaB { get; set; }

        public double CoeffKf { get; set; }

        public double lambda { get; set; }

        public double lambdaN { get; set; }

        public double ds { get; set; }

        public double Is { get; set; }

        public double r { get; set; }

        public double le { get; set; }

        public double Nc { get; set; }

        public double Ns { get; set; }

        public double Nt { get; set; }

        public double Lgap { get; set; }

        public double BasePlateTh { get; set; }

        /// <summary>
        /// Fully qualified like ShearForceTransfer; the enum default applies until set.
        /// </summary>
        public SyneLin.Connections.Data.BasePlateContactType BasePlateContactType { get; set; }

        public double PhiLRFD { get; set; }

        public double Omega { get; set; }

        public double BasePlateContactTh { get; set; }

        public double LcStandOff { get; set; }

        public double ConnectorE { get; set; }

        /// <summary>
        /// A flag stored beside Fcr, not derived from it.
        /// </summary>
        public bool FcrStandOffFstEq { get; set; }

        public double Fcr { get; set; }

        public double PlasticSectionModulus { get; set; }

        public double ElasticSectionModulus { get; set; }

        /// <summary>
        /// Starts false; not derived from any resistance or unity-check value here.
        /// </summary>
        public bool BendingResistanceLimitReached { get; set; }

        public double CoeffN { get; set; }

        public double Fe { get; set; }

        public double E { get; set; }

        public double LambdaSlenderness { get; set; }

        /// <summary>
        /// Fy, Fu and E are separate from ConnectorFy, ConnectorFu, ConnectorE, Fyf and Fuf; none
        /// is copied into another.
        /// </summary>
        public double Fy { get; set; }

        public double Fu { get; set; }

        public double Av { get; set; }

        public double CoeffK2StandOff_EN { get; set; }

        public double Gamma_M2_EN { get; set; }

        public double StandOffNcr { get; set; }

        public double StandOffLambda { get; set; }

        public double StandOffKappa { get; set; }

        public double StandOffPhi { get; set; }

        public double StandOffAlpha { get; set; }

        public double Wpl { get; set; }

        public GALVENO.Connections.Data.Detailing.DetailingChecksBolt BearingDetailingErrorsSNIP { get; set; }

        public double Rbp_SNIP { get; set; }

        public double GammaB_BearingSNIP { get; set; }
    }
}
