using PrideZa.ConnectionBasicTypes.Data;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{ /// <summary>
  /// Interface of general data used for anchorage check.
  /// </summary>
	public interface IAnchorFormulasContext
	{
		/// <summary>
		/// Partial safety factor for steel in tension; extracted from the partial safety factors class.
		/// </summary>
		double PhiMsTension { get; set; }

		/// <summary>
		/// Partial safety factor for steel in shear; extracted from the partial safety factors class.
		/// </summary>
		double PhiMsShear { get; set; }

		/// <summary>
		/// Partial safety factor for concrete; extracted from the partial safety factors class.
		/// </summary>
		double PhiMc { get; set; }

		/// <summary>
		/// Partial safety factor for bolt tension and shear.
		/// </summary>
		double PhiBoltTensionShear { get; set; }

		/// <summary>
		/// Partial safety factor for steel.
		/// </summary>
		double PhiS { get; set; }

		/// <summary>
		/// Partial safety factor for concrete.
		/// </summary>
		double PhiC { get; set; }

		/// <summary>
		/// Partial safety factor.
		/// </summary>
		double Phi { get; set; }

		/// <summary>
		/// Factor for the resistance of the steel in tension.
		/// </summary>
		double ResFactorSteelTension { get; set; }

		/// <summary>
		/// Factor for the resistance of the steel in shear.
		/// </summary>
		double ResFactorSteelShear { get; set; }

		/// <summary>
		/// Factor for the resistance of the concrete stress.
		/// </summary>
		double ResFactorCrtStrength { get; set; }

		/// <summary>
		/// Modification factor for anchor steel failure in tension(typical 1, for high strength steel 0.9)
		/// </summary>
		double PsiSn { get; set; }

		/// <summary>
		/// Modification factor for concrete cone failure regarding the influence of concrete edge distance / character
		/// </summary>
		double PsiRen { get; set; }

		/// <summary>
		/// Modification factor for concrete cone failure regarding eccentricity
		/// </summary>
		double PsiEcn { get; set; }

		/// <summary>
		/// Modification factor for concrete cone failure regarding eccentricity direction x if Nx compression, Ny tension 
		/// </summary>
		double PsiEcNx { get; set; }

		/// <summary>
		/// Modification factor for concrete cone failure regarding eccentricity direction y if Nx compression, Ny tension 
		/// </summary>
		double PsiEcNy { get; set; }

		/// <summary>
		/// Modification factor for concrete cone failure regarding the presence of corner and edge support.
		/// </summary>
		double PsiEdn { get; set; }

		/// <summary>
		/// Modification factor for concrete cone failure regarding the presence of multipe anchors.
		/// </summary>
		double PsiMN { get; set; }

		/// <summary>
		/// Coefficients k of the formulas.
		/// </summary>
		double CoeffK1ConeBreakOut { get; set; }

		double CoeffK1PullOut { get; set; }

		double CoeffK5 { get; set; }

		double CoeffK9 { get; set; }

		// --- Results ---

		bool ConcreteConeCheckInTensionFailed { get; set; }

		/// <summary>
		/// Unity checks of the individual failure modes follow.
		/// </summary>
		double UnityCheckTensionRes { get; set; }

		double UnityCheckShearRes { get; set; }

		double UnityCheckConeTensionRes { get; set; }

		double UnityCheckConcretePullOutRes { get; set; }

		double UnityCheckConcreteEdgefailureRes { get; set; }

		/// <summary>
		/// Minimum and maximum edge distances.
		/// </summary>
		double CaMin { get; set; }

		double CaMax { get; set; }

		/// <summary>
		/// Eccentricities of the tension force, overall and per direction.
		/// </summary>
		double EccN { get; set; }

		double EccNx { get; set; }

		double EccNy { get; set; }

		/// <summary>
		/// Projected areas of the concrete cone, reference and actual.
		/// </summary>
		double Acn0 { get; set; }

		double Acn { get; set; }

		double Anc0 { get; set; }

		double Anc { get; set; }



		/// <summary>
		/// Yield and ultimate strengths of the steel.
		/// </summary>
		double Fyf { get; set; }

		double Fuf { get; set; }

		double Futa { get; set; }

		/// <summary>
		/// Reference cone resistance Nrkc0.
		/// </summary>
		double Nrkc0 { get; set; }

		/// <summary>
		/// Embedment depth
		/// </summary>
		double Hemb { get; set; }

		/// <summary>
		/// Is the effective embedment depth reduced
		/// </summary>
		bool IsHeffReduced { get; set; }

		/// <summary>
		/// Reduction of the effective embedment depth
		/// </summary>
		double HeffReduction { get; set; }

		/// <summary>
		/// Concrete strength.
		/// </summary>
		double Fc { get; set; }

		/// <summary>
		/// Strengths and areas of the connector follow.
		/// </summary>
		double ConnectorFy { get; set; }

		double ConnectorFu { get; set; }

		double ConnectorTensileArea { get; set; }

		double ConnectorGrossArea { get; set; }

		double ConnectorShearArea { get; set; }

		double ConnectorCoreArea { get; set; }

		double AnchorTypeSize { get; set; }

		double ConnectorDiameter { get; set; }

		double ConnectorHeadDiameter { get; set; }

		double BoreHoleDiameter { get; set; }

		/// <summary>
		/// Values for side-face blowout follow.
		/// </summary>
		double FtAnc { get; set; }

		double FtBlowOut { get; set; }

		double Ah { get; set; }

		double NblowOut { get; set; }

		double SblowOut { get; set; }

		double Acnb { get; set; }

		double PsiSnb { get; set; }

		double PsiGnb { get; set; }

		double PsiEcnb { get; set; }

		double PsiCn { get; set; }

		double PsiCp { get; set; }

		double PsiCv { get; set; }

		double Nrkcb0 { get; set; }

		double EccNb { get; set; }

		double Acnb0 { get; set; }

		double CoeffK4 { get; set; }

		/// <summary>
		/// Edge distances c1 and c2, general and for blowout.
		/// </summary>
		double C1 { get; set; }

		double C2 { get; set; }

		double C1blowOut { get; set; }

		double C2blowOut { get; set; }

		/// <summary>
		/// Cone breakout check type chosen for this calculation.
		/// </summary>
		ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }

		double UnityCheckConcreteShearBreakOutRes { get; set; }

		bool ConcreteConeCheckInShearFailed { get; set; }

		/// <summary>
		/// Concrete height.
		/// </summary>
		double Hc { get; set; }

		double PsiRev { get; set; }

		double CoeffAlpha { get; set; }

		double CoeffBeta { get; set; }

		double Lf { get; set; }

		/// <summary>
		/// Shear breakout forces and factors follow.
		/// </summary>
		double ShearBreakOutForce { get; set; }

		double ShearBreakOutForceFactor { get; set; }

		double CriticalSegmentShearConeBreakoutForce { get; set; }

		/// <summary>
		/// Projected areas for shear breakout.
		/// </summary>
		double Acv { get; set; }

		double Acv0 { get; set; }

		double Avc { get; set; }

		double Avc0 { get; set; }

		double EccV { get; set; }

		double SshearBreakout { get; set; }

		double CaReduction { get; set; }

		double PsiSv { get; set; }

		double PsiHv { get; set; }

		double PsiEcv { get; set; }

		double PsiAlphaV { get; set; }

		double Vrkc0 { get; set; }

		/// <summary>
		/// Index of the critical Avc segment.
		/// </summary>
		int CriticalAvcSegmentIndex { get; set; }

		double AlphaV { get; set; }

		double CoeffK8 { get; set; }

		double NrkcDefault { get; set; }

		double UnityCheckPryOutfailureResistanceRes { get; set; }

		double LeverArm { get; set; }

		/// <summary>
		/// Identifiers of anchors taken in the Anc, Avc and blowout groups.
		/// </summary>
		IList<int> ListOfAncAnchorIDs { get; set; }

		IList<int> ListOfAvcAnchorIDs { get; set; }

		IList<int> ListOfBlowOutAnchorIDs { get; set; }

		/// <summary>
		/// Bending values of the anchor follow.
		/// </summary>
		double AlphaM { get; set; }

		double Wel { get; set; }

		double Mrks0 { get; set; }

		double Mrks { get; set; }

		double LeverArmShear { get; set; }

		/// <summary>
		/// Determines whether there is a mortar joint; GroutTh is its thickness.
		/// </summary>
		bool IsMortarJoint { get; set; }

		double GroutTh { get; set; }

		double LeverArmA3 { get; set; }

		double LeverArmE1 { get; set; }

		double dh { get; set; }

		double WasherThickness { get; set; }

		bool ShearPlaneThread { get; set; }

		/// <summary>
		/// Determines whether anchors of all base plates are of the same type.
		/// </summary>
		bool AreBasePlatesAnchorsOfSameType { get; set; }

		/// <summary>
		/// Determines whether this anchor interacts with anchors of another base plate.
		/// </summary>
		bool IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate { get; set; }

		bool IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate { get; set; }

		/// <summary>
		/// Length of the hook.
		/// </summary>
		double HookLength { get; set; }

		double Abrg { get; set; }

		/// <summary>
		/// Diameter and area reduced by the thread.
		/// </summary>
		double ConnectorDiameterReducedByThread { get; set; }

		double Nbr { get; set; }

		double CoeffKc { get; set; }

		double lambdaA { get; set; }

		double Npr { get; set; }

		double SideFaceReduction { get; set; }

		double Nsbr { get; set; }

		double ShearBearingLength { get; set; }

		double SpacingShearBreakout { get; set; }

		double CaNorm { get; set; }

		double CaPerp { get; set; }

		double CaPerpMax { get; set; }

		double PsiEdv { get; set; }

		double Vbr { get; set; }

		double Ncp { get; set; }

		double CoeffKcp { get; set; }

		/// <summary>
		/// Detailing check results for the bolt.
		/// </summary>
		GALVENO.Connections.Data.Detailing.DetailingChecksBolt DetailingChecksBolt { get; set; }

		double PhiShear { get; set; }

		double PhiBearing { get; set; }


		/// <summary>
		/// American subcode used.
		/// </summary>
		GALVENO.StructModel.CodeEditions.AmericanSubcode AiscSubcode { get; set; }

		/// <summary>
		/// Bearing forces of the bolt.
		/// </summary>
		IList<double> BoltBearForces { get; set; }

		double OffsetValueAnc0 { get; set; }

		double AnchorAreaRedByThread { get; set; }

		double AnchorDiamRedByThread { get; set; }

		/// <summary>
		/// Maximum and minimum spacing of anchors.
		/// </summary>
		double S_AncMax { get; set; }

		double S_AncMin { get; set; }

		/// <summary>
		/// Determines whether the anchors are stand-off anchors.
		/// </summary>
		bool AreStandOffAnchors { get; set; }

		double Nb { get; set; }

		double Nsb { get; set; }

		double IntegralNormalForce { get; set; }

		double IntegralShearForce { get; set; }

		/// <summary>
		/// Thread type and its reduction factor.
		/// </summary>
		ThreadType ThreadType { get; set; }

		double ThreadReductionFactor { get; set; }

		double CoeffK2CountersunkAnchors { get; set; }

		double Nrks { get; set; }

		/// <summary>
		/// Partial factors by EN 1993.
		/// </summary>
		double GammaMc_EN { get; set; }

		double GammaMsTension_EN { get; set; }

		double GammaMsShear_EN { get; set; }

		double GammaC_EN { get; set; }

		double Nrkc { get; set; }

		double Nrkp { get; set; }

		double CoeffK2PullOut { get; set; }

		double Nrkcb { get; set; }

		double CoeffK6 { get; set; }

		double CoeffK7 { get; set; }

		double Vrks0 { get; set; }

		double Vrks { get; set; }

		double Vrkc { get; set; }

		double Vrkcp { get; set; }

		/// <summary>
		/// Values for stand-off buckling follow.
		/// </summary>
		double CoeffK2StandOff_EN { get; set; }

		double Gamma_M2_EN { get; set; }

		double StandOffNcr { get; set; }

		double StandOffLambda { get; set; }

		double StandOffKappa { get; set; }

		double StandOffPhi { get; set; }

		double StandOffAlpha { get; set; }

		double Wpl { get; set; }

		double BoltElongation { get; set; }

		/// <summary>
		/// Determines whether the cone breakout check is applied.
		/// </summary>
		bool ApplyConeBreakoutCheck { get; set; }

		/// <summary>
		/// Bearing coefficients follow.
		/// </summary>
		double BearingCoeff_AlphaB0 { get; set; }

		double BearingCoeff_AlphaB1 { get; set; }

		double BearingCoeff_K1 { get; set; }

		/// <summary>
		/// Edge distances e1, e2 and spacings p1, p2 by EN 1993.
		/// </summary>
		double Distance_e1_EN { get; set; }

		double Distance_e2_EN { get; set; }

		double Spacing_p1_EN { get; set; }

		double Spacing_p2_EN { get; set; }

		/// <summary>
		/// Punching resistance.
		/// </summary>
		double PunchingResistance { get; set; }

		double Alpha_b_EN { get; set; }

		double Alpha_b_Shear_EN { get; set; }

		double K1_EN { get; set; }

		/// <summary>
		/// Values for the anchorage length follow.
		/// </summary>
		double AnchorageLengthRequired { get; set; }

		double AnchorageLengthMinimum { get; set; }

		double AnchorageLengthDesign { get; set; }

		/// <summary>
		/// True when the design anchorage length is sufficient.
		/// </summary>
		bool IsAnchorageLengthSufficient { get; set; }

		/// <summary>
		/// Clear distances between anchors and to the block edge.
		/// </summary>
		double ClearDistanceBetweenAnchors { get; set; }

		double ClearDistanceToConcreteBlockEdge { get; set; }

		/// <summary>
		/// Tensile strengths of concrete.
		/// </summary>
		double AxialTensileStrength5Quantile { get; set; }

		double DesignConcreteTensileStrength { get; set; }

		/// <summary>
		///  alpha1, alpha2, alpha3, alpha4, alpha5 coefficients
		/// </summary>
		double[] CoefficientsAlphaForDesignAnchorageLength_EN { get; set; }

		/// <summary>
		/// Coefficients cd, eta1 and eta2 by EN 1992.
		/// </summary>
		double Coefficient_cd_EN { get; set; }

		double Coefficient_eta1_EN { get; set; }

		double Coefficient_eta2_EN { get; set; }

		/// <summary>
		/// Ultimate bond stress.
		/// </summary>
		double UltimateBondStress { get; set; }

		// index  IS = India specific

		double Vnpb_IS { get; set; }

		/// <summary>
		/// Bearing values by the Indian code follow.
		/// </summary>
		double GammaMb_IS { get; set; }

		double BoltHoleBearResRedFactor { get; set; }

		double BoltMinEdgeDist { get; set; }

		double BoltMinInterDist { get; set; }

		double kb_IS { get; set; }

		double BoltBearingForce { get; set; }

		double CriticalPlateThickness { get; set; }

		double CriticalPlateBearingStrength { get; set; }

		/// <summary>
		/// Unity check for bearing.
		/// </summary>
		double UnityCheckBearing { get; set; }

		/// <summary>
		/// Bearing values split into anchor and connected parts follow.
		/// </summary>
		double BearingResistance_Anchor { get; set; }

		double BearingResistance_ConParts { get; set; }

		double BearingForce_Anhor { get; set; }

		double CriticalPlateThickness_Anchor { get; set; }

		double Pbb_HK { get; set; }

		double BearingForce_ConParts { get; set; }

		double CriticalPlateThickness_ConParts { get; set; }

		double CriticalPlateTensileStrength { get; set; }

		double CriticalPlateYieldStrength { get; set; }

		double CriticalPlateBearingStrength_ConParts { get; set; }

		/// <summary>
		/// SNIP bearing detailing errors; the SNIP values follow.
		/// </summary>
		GALVENO.Connections.Data.Detailing.DetailingChecksBolt BearingDetailingErrorsSNIP { get; set; }

		double Rbp_SNIP { get; set; }

		double GammaB_BearingSNIP { get; set; }

		double Rbt_SNIP { get; set; }

		double PhiNsSNIP { get; set; }

		double Nnp_SNIP { get; set; }

		double GammaNp_SNIP { get; set; }

		double GammaBt_SNIP { get; set; }

		double GammaNc_SNIP { get; set; }

		double GammaB_ShearSNIP { get; set; }

		double Rbs_SNIP { get; set; }

		double Mns0_SNIP { get; set; }

		double MnsSNIP { get; set; }

		double PhiB_SNIP { get; set; }

		double GammaVcpSNIP { get; set; }

		double Rba_SNIP { get; set; }

		double CoeffK0SNIP { get; set; }

		double cCrN_SNIP { get; set; }

		double sCrN_SNIP { get; set; }

		double CoeffK3EdgeFailure_SNIP { get; set; }

		double GammaVc_SNIP { get; set; }

		double CoeffPryOutK_SNIP { get; set; }

		/// <summary>
		/// Tensile calculation method by the Australian code.
		/// </summary>
		AnchorTensileCalculationAUS AnchorTensileCalculationAUS { get; set; }
	}
}
