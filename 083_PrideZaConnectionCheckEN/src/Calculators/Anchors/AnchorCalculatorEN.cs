/*
 * Computes the EN resistance checks for one anchor bolt and stores every input, intermediate
 * factor and unity check on the shared result object ctx. Initialize copies connector, grid,
 * concrete and load-case data into ctx, then derives forces, washer area, stand-off geometry and
 * partial factors in an order where later steps read earlier results, and it must run before any
 * check. ExecuteChecks lets a factory-chosen anchorage type call the public check methods, then
 * sets the pass status. Some checks read values written by others (tension resistance, shear
 * breakout force, moment resistance), so the calling order matters. Each check reports its ratio
 * to UnityCheckManager under a tension, shear or moment category.
 */
using ConModeler.ConnectionPlugIn;
using GALVENO.Analysis;
using CI.Extension;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.ECEN;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using System;
using System.Collections.Generic;
using System.Linq;
using Point3D = PrideZa.ConnectionCheck.Point3D;

namespace PrideZa.ConnectionCheckEN.Calculators.Anchors;

/// <summary>
/// Keeps its state in ctx and the fields below; Initialize fixes one connector and one load case in
/// ctx, so each instance serves that pair.
/// </summary>
public class AnchorCalculatorEN : IAnchorCalculatorEN
{
	/// <summary>
	/// Result record shared with the caller: checks write their results here and later checks read
	/// earlier results from it instead of from return values.
	/// </summary>
	private AnchorCheckResDataExt ctx { get; set; }

	private IConcreteBlock concreteBlock { get; set; }

	/// <summary>
	/// Anchor grid that supplies the concrete block, base plate, base plate contact and LCS used by
	/// the geometric steps.
	/// </summary>
	private IOpenAnchorGrid fanchorGrid { get; set; }

	/// <summary>
	/// Precomputed group geometry (effective depth, edge distances, areas, per-segment
	/// dictionaries) that the concrete checks read for this anchor's id and load case.
	/// </summary>
	private AnchorGeometryData anchorGeom { get; set; }

	private IList<IOpenConnectorGridPart> allConnectedPlates;

	private Vector3D shearForceVec { get; set; }

	private ConcreteBlockStressData crtBlockStressData { get; set; }

	private bool isCrackedConcrete { get; set; }

	private IList<BearingGeometryDataEN> bearingGeometryDatasEN;

	/// <summary>
	/// Per-segment shear forces built in Initialize from the shear planes and the grid LCS, keyed
	/// by concrete-block edge segment.
	/// </summary>
	private IDictionary<ISegment3D, double> segmentShearForces { get; set; }

	private IDictionary<int, IMatrix44> boltsLCS { get; set; }

	private IConcreteBlockAnchorsGeometryCalculator ConcreteBlockAnchorsGeometryCalculator { get; set; }

	private IConnector Connector { get; set; }

	/// <summary>
	/// Stores the result object only; every check depends on Initialize having run first.
	/// </summary>
	public AnchorCalculatorEN(AnchorCheckResDataExt ctx)
	{
		this.ctx = ctx;
	}

	/// <summary>
	/// Fills ctx from the connector, grid and setup, then runs the derivation helpers; the order of
	/// the helper calls below is load-bearing.
	/// </summary>
	public void Initialize(IConnector connector, IOpenAnchorGrid fanchorGrid, IList<IOpenConnectorGridPart> allConnectedPlates, IList<BearingGeometryDataEN> bearingGeometryDatasEN, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes, IInternalForce integralForce, AnchorGeometryData anchorGeometryData, IConnectionSetup connectionSetup, bool areBasePlatesAnchorsOfSameType, ConcreteBlockStressData crtBlockStressData, IDictionary<int, IMatrix44> boltsLCS, IConcreteBlockAnchorsGeometryCalculator concreteBlockAnchorsGeometryCalculator, IAnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates)
	{
		ctx.CodeType = CodeType.EUROCODE;
		ctx.Anchor = true;
		ctx.Id = connector.UniqueId;
		ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId;
		ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
		ctx.LoadCaseId = loadCase.Key;
		ctx.LoadCase = loadCase.Value;
		// With no contact object on the grid, the plate is treated as sitting directly on
		// concrete.
		ctx.BasePlateContactType = ((fanchorGrid.BasePlateContact != null) ? fanchorGrid.BasePlateContact.Type : BasePlateContactType.BASE_PLATE_CONNECTED_TO_CONCRETE);
		ctx.Hemb = connector.Length;
		ctx.AnchorType = fanchorGrid.AnchorTypeData;
		ctx.AnchorTypeSize = fanchorGrid.AnchorTypeDataSize;
		ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
		ctx.ConnectorFu = connector.Properties.fu;
		ctx.ConnectorFy = connector.Properties.fy;
		ctx.Fc = fanchorGrid.ConcreteBlock.Material.Fc;
		ctx.E = connector.Properties.E;
		ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
		ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
		ctx.ConnectorDiameter = connector.Properties.Diameter;
		ctx.BoreHoleDiameter = connector.Properties.BoreHole;
		ctx.BoltElongation = connector.Properties.Elongation;
		ctx.ConeBreakoutCheckType = connectionSetup.ConeBreakoutCheckType;
		ctx.AreBasePlatesAnchorsOfSameType = areBasePlatesAnchorsOfSameType;
		ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInTension(connector);
		ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInShear(connector);
		ctx.ShearPlaneThread = fanchorGrid.ShearPlaneThread;
		ctx.ThreadType = ThreadType.IsoMetric;
		this.boltsLCS = boltsLCS;
		this.allConnectedPlates = allConnectedPlates;
		this.bearingGeometryDatasEN = bearingGeometryDatasEN;
		this.fanchorGrid = fanchorGrid;
		concreteBlock = fanchorGrid.ConcreteBlock;
		anchorGeom = anchorGeometryData;
		// Washer bearing area needs AnchorType, AnchorTypeSize and ConnectorDiameter, all assigned
		// above.
		GetAnchorsGeomProp();
		// Must come before GetStandOffProp, which takes the maximum of the BoltMomentForces filled
		// here.
		ExtractTensionShearForces(anchorBoltInternalForcesShearPlanes);
		segmentShearForces = CalculatorUtil.CalculateSegmentShearForces(anchorBoltInternalForcesShearPlanes, fanchorGrid.ConcreteBlock, fanchorGrid.LCS);
		GetStandOffProp();
		// Assigned before GetStandOffInternalLeverArm because that method reads the compression
		// centre from this data.
		this.crtBlockStressData = crtBlockStressData;
		GetStandOffInternalLeverArm();
		// Set before GetFactors, since the cone coefficient k1 and other factors depend on the
		// cracked state.
		isCrackedConcrete = connectionSetup.CrackedConcrete;
		GetFactors(connectionSetup);
		ConcreteBlockAnchorsGeometryCalculator = concreteBlockAnchorsGeometryCalculator;
		Connector = connector;
		CalculatorUtil.GetShearForceTransferMethod(fanchorGrid, ctx);
		CalculatorUtil.CalculateIntegralForces(integralForce, ctx);
	}

	/// <summary>
	/// Steel tensile resistance: thread factor × fu × tensile area, divided by a factor that
	/// depends on the anchor kind; anchor kinds that are neither straight nor cast-in leave
	/// BoltTensionResistance as it was. E.g. factor 1, fu = 800e6, As = 245e-6 gives 196000, and
	/// with GammaMsTension 1.5 a resistance of about 130667.
	/// </summary>
	public void BoltTensionResistanceCheck(bool defaultCalculation = false)
	{
		ctx.Nrks = ctx.ThreadReductionFactor * ctx.ConnectorFu * ctx.ConnectorTensileArea;
		if (IsStraightAnchor())
		{
			ctx.BoltTensionResistance = ctx.Nrks / ctx.GammaMsTension_EN;
		}
		else if (IsCastInAnchor())
		{
			// Cast-in anchors take a further 0.9 reduction and use GammaM2 instead of the tension
			// factor.
			ctx.Nrks *= ctx.CoeffK2CountersunkAnchors;
			ctx.BoltTensionResistance = ctx.Nrks / ctx.Gamma_M2_EN;
		}
		// defaultCalculation computes the resistance only, leaving the unity check and status
		// untouched.
		if (!defaultCalculation)
		{
			ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
			UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.TENSION);
		}
	}

	/// <summary>
	/// Concrete cone breakout in tension for the anchor group: Nrkc0 is scaled by the area ratio
	/// Acn/Acn0 and by the edge, shell-spalling, eccentricity and (optionally) compression factors,
	/// then divided by GammaMc.
	/// </summary>
	public void ConeTensionBreakoutResistanceCheck()
	{
		ctx.ListOfAncAnchorIDs = anchorGeom.ListOfAncAnchorIDs;
		ctx.Heff = anchorGeom.Heff;
		ctx.IsHeffReduced = anchorGeom.HeffReduction != 0.0;
		ctx.HeffReduction = anchorGeom.HeffReduction;
		ctx.CaMin = anchorGeom.CaMin;
		ctx.CaMax = anchorGeom.CaMax;
		ctx.S_AncMax = Math.Max(anchorGeom.SxAnc, anchorGeom.SyAnc);
		ctx.FtAnc = anchorGeom.Ft;
		// Eccentricity factor per axis; e.g. eNx = 0.03 and Heff = 0.1 give 1/(1 + 0.2) = 0.833,
		// and zero eccentricity gives 1.0.
		ctx.PsiEcNx = Math.Min(1.0 / (1.0 + 2.0 * anchorGeom.eNx / 3.0 / ctx.Heff), 1.0);
		ctx.PsiEcNy = Math.Min(1.0 / (1.0 + 2.0 * anchorGeom.eNy / 3.0 / ctx.Heff), 1.0);
		ctx.PsiEcn = ctx.PsiEcNx * ctx.PsiEcNy;
		ctx.EccNx = anchorGeom.eNx;
		ctx.EccNy = anchorGeom.eNy;
		ctx.EccN = Math.Sqrt(Math.Pow(ctx.EccNx, 2.0) + Math.Pow(ctx.EccNy, 2.0));
		// Edge factor: reaches 1.0 once CaMin ≥ 1.5·Heff; at CaMin = 0 it is 0.7.
		ctx.PsiSn = Math.Min(0.7 + 0.3 * ctx.CaMin / 1.5 / ctx.Heff, 1.0);
		// 0.5 + 5·Heff capped at 1.0, so any Heff of 0.1 or more gives 1.0.
		ctx.PsiRen = Math.Min(0.5 + ctx.Heff / 200.0 * 1000.0, 1.0);
		// Reference area of a single cone, a square of side 3·Heff.
		ctx.Acn0 = 9.0 * Math.Pow(ctx.Heff, 2.0);
		ctx.Acn = anchorGeom.Anc;
		// Fc is scaled by 1e-6 and Heff by 1000 before the powers; e.g. k1 = 7.7, Fc = 25e6, Heff
		// = 0.1 give 7.7 × 5 × 1000 = 38500.
		ctx.Nrkc0 = ctx.CoeffK1ConeBreakOut * Math.Sqrt(ctx.Fc / 1000000.0) * Math.Pow(ctx.Heff * 1000.0, 1.5);
		ctx.Nrkc = ctx.Nrkc0 * ctx.Acn / ctx.Acn0 * ctx.PsiSn * ctx.PsiRen * ctx.PsiEcn;
		// Ratio of the compressive resultant under the plate to the group tension, used to decide
		// whether compression raises the cone resistance.
		double num = crtBlockStressData.NormalForceResultant / anchorGeom.Ft;
		if (ctx.BasePlateContactType != BasePlateContactType.GROUT_TYPE_2)
		{
			// PsiMN stays 1.0 when the edge distance is below 1.5·Heff (compared at 4 decimals) or
			// the ratio is below 0.8; otherwise e.g. LeverArm 0.075, Heff 0.1 give 2 − 0.5 = 1.5.
			// Grout type 2 skips this factor.
			ctx.PsiMN = ((Math.Round(ctx.CaMin, 4) < Math.Round(1.5 * ctx.Heff, 4) || num < 0.8) ? 1.0 : Math.Max(2.0 - ctx.LeverArm / 1.5 / ctx.Heff, 1.0));
			ctx.Nrkc *= ctx.PsiMN;
		}
		ctx.ConeBreakoutResistance = ctx.Nrkc / ctx.GammaMc_EN;
		// Uses the group tension FtAnc, not this bolt's tension.
		ctx.UnityCheckConeTensionRes = ctx.FtAnc / ctx.ConeBreakoutResistance;
		UnityCheckManager.Update(ctx, ctx.UnityCheckConeTensionRes, UnityCheckType.TENSION);
	}

	/// <summary>
	/// Chooses bond-length pullout for hooked anchors and washer-bearing pullout for the rest; both
	/// set ConcretePullOutResistance.
	/// </summary>
	public void ConcretePullOutResistanceCheck()
	{
		if (IsHookedAnchor())
		{
			CalculateConcretePulloutResistanceForHook();
		}
		else
		{
			CalculateConcretePulloutResistanceForWasherPlate();
		}
		// Clamped at zero so a compressed bolt (negative tension) yields no negative ratio.
		ctx.UnityCheckConcretePullOutRes = Math.Max(ctx.BoltTensionForce / ctx.ConcretePullOutResistance, 0.0);
		UnityCheckManager.Update(ctx, ctx.UnityCheckConcretePullOutRes, UnityCheckType.TENSION);
	}

	/// <summary>
	/// Hooked bar: derives design bond stress from the concrete tensile strength, then a design
	/// anchorage length; resistance is the bar yield force scaled by embedded length over that
	/// design length.
	/// </summary>
	private void CalculateConcretePulloutResistanceForHook()
	{
		double alphaCt = 1.0;
		IMatConcreteECEN matConcreteECEN = concreteBlock.Material as IMatConcreteECEN;
		// The 5% tensile strength is capped at 3e6 before dividing by GammaC.
		ctx.AxialTensileStrength5Quantile = Math.Min(3E+06, matConcreteECEN.Fctk_0_05);
		ctx.DesignConcreteTensileStrength = alphaCt * ctx.AxialTensileStrength5Quantile / ctx.GammaC_EN;
		ctx.Coefficient_eta1_EN = 1.0;
		// Diameter factor: 1.0 up to d = 0.032; e.g. d = 0.036 gives 0.96.
		ctx.Coefficient_eta2_EN = Math.Min(1.0, (0.132 - ctx.ConnectorDiameter) / 0.1);
		ctx.UltimateBondStress = 2.25 * ctx.Coefficient_eta1_EN * ctx.Coefficient_eta2_EN * ctx.DesignConcreteTensileStrength;
		// The bond stress is halved before it enters the anchorage-length formulas.
		ctx.UltimateBondStress *= 0.5;
		ctx.ClearDistanceBetweenAnchors = ConcreteBlockAnchorsGeometryCalculator.GetClearDistanceToNearestAnchor(Connector);
		ctx.ClearDistanceToConcreteBlockEdge = ConcreteBlockAnchorsGeometryCalculator.GetClearDistanceToNearestConcreteBlockEdge(Connector);
		// cd is the smaller of half the clear anchor spacing and the clear edge distance.
		ctx.Coefficient_cd_EN = Math.Min(0.5 * ctx.ClearDistanceBetweenAnchors, ctx.ClearDistanceToConcreteBlockEdge);
		// alpha1 drops to 0.7 only when cd exceeds three diameters.
		double alpha1 = ((ctx.Coefficient_cd_EN > 3.0 * ctx.ConnectorDiameter) ? 0.7 : 1.0);
		// Clamped to [0.7, 1.0]; e.g. d = 0.02, cd = 0.08 gives 1 − 0.15 × 0.02/0.02 = 0.85.
		double alpha2 = Math.Min(1.0, Math.Max(0.7, 1.0 - 0.15 * (ctx.Coefficient_cd_EN - 3.0 * ctx.ConnectorDiameter) / ctx.ConnectorDiameter));
		double alpha3 = 1.0;
		double alpha4 = 1.0;
		double alpha5 = 1.0;
		ctx.CoefficientsAlphaForDesignAnchorageLength_EN = new double[5] { alpha1, alpha2, alpha3, alpha4, alpha5 };
		// Product of alpha2, alpha3 and alpha5, kept no smaller than 0.7.
		double alpha235 = Math.Max(0.7, alpha2 * alpha3 * alpha5);
		ctx.AnchorageLengthRequired = ctx.ConnectorDiameter / 4.0 * ctx.ConnectorFy / ctx.UltimateBondStress;
		// Minimum length is the largest of 30% of the required length, ten diameters and 0.1.
		ctx.AnchorageLengthMinimum = (new double[3]
		{
			0.3 * ctx.AnchorageLengthRequired,
			10.0 * ctx.ConnectorDiameter,
			0.1
		}).Max();
		ctx.AnchorageLengthDesign = Math.Max(ctx.AnchorageLengthMinimum, alpha1 * alpha235 * alpha4 * ctx.AnchorageLengthRequired);
		// Sufficiency compares Hemb with the minimum, not the design length; ExecuteChecks uses
		// this flag for hooked anchors.
		ctx.IsAnchorageLengthSufficient = ctx.Hemb >= ctx.AnchorageLengthMinimum;
		// If Hemb is half the design length, the resistance is half of gross area × fy.
		ctx.ConcretePullOutResistance = ctx.ConnectorGrossArea * ctx.ConnectorFy * ctx.Hemb / ctx.AnchorageLengthDesign;
	}

	/// <summary>
	/// Washer-plate pullout: k2 × bearing area Ah × Fc, divided by GammaMc; Ah is set in
	/// GetAnchorsGeomProp for washer types only.
	/// </summary>
	private void CalculateConcretePulloutResistanceForWasherPlate()
	{
		ctx.CoeffK2PullOut = ((!isCrackedConcrete) ? 10.5 : 7.5);
		ctx.Nrkp = ctx.CoeffK2PullOut * ctx.Ah * ctx.Fc;
		ctx.ConcretePullOutResistance = ctx.Nrkp / ctx.GammaMc_EN;
	}

	/// <summary>
	/// Side-face blowout: evaluates each blowout group that lists this anchor's id and keeps the
	/// one with the highest ratio, starting from the value already in ctx.
	/// </summary>
	public void ConcreteSideFaceBlowOutResistanceCheck()
	{
		ctx.CoeffK5 = ((!isCrackedConcrete) ? 12.2 : 8.7);
		foreach (BlowOutAnchorsData blowOutData in anchorGeom.BlowOutAnchorsData.Values)
		{
			// Groups with no id list or without this anchor are skipped.
			if (blowOutData.ListOfBlowOutAnchorIDs == null || !blowOutData.ListOfBlowOutAnchorIDs.Contains(ctx.Id))
			{
				continue;
			}
			double blowOutCriticalAnchorsCount = blowOutData.BlowOutCriticalAnchorsCount;
			double blowOutSpacing = blowOutData.BlowOutSpacing;
			double blowOutC = blowOutData.BlowOutC1;
			double blowOutC2 = blowOutData.BlowOutC2;
			double blowOutEccN = blowOutData.BlowOutEccN;
			double blowOutArea = blowOutData.BlowOutArea;
			double blowOutForce = blowOutData.BlowOutForce;
			// Reference area is a square of side 4·c1.
			double acnb0 = Math.Pow(4.0 * blowOutC, 2.0);
			double psiSnb = Math.Min(0.7 + 0.3 * blowOutC2 / 2.0 / blowOutC, 1.0);
			// Group factor: e.g. 4 critical anchors, spacing 0.1, c1 = 0.1 give 2 − 0.1/0.4 =
			// 1.75; never below 1.0.
			double psiGnb = Math.Max(Math.Sqrt(blowOutCriticalAnchorsCount) + (1.0 - Math.Sqrt(blowOutCriticalAnchorsCount)) * blowOutSpacing / 4.0 / blowOutC, 1.0);
			double psiEcnb = Math.Min(1.0 / (1.0 + 2.0 * blowOutEccN / 4.0 / blowOutC), 1.0);
			// c1, Ah and Fc are rescaled by 1000, 1e6 and 1e-6 before entering the formula.
			double nrkcb0 = ctx.CoeffK5 * blowOutC * 1000.0 * Math.Sqrt(ctx.Ah * 1000000.0) * Math.Sqrt(ctx.Fc / 1000000.0);
			double nrkcb = nrkcb0 * blowOutArea / acnb0 * psiSnb * psiGnb * psiEcnb;
			double edgeFailureResistance = nrkcb / ctx.GammaMc_EN;
			double unityCheck = blowOutForce / edgeFailureResistance;
			// Strictly greater, so ties keep the earlier group and NaN ratios never replace a
			// stored one.
			if (!(unityCheck > ctx.UnityCheckConcreteEdgefailureRes))
			{
				continue;
			}
			ctx.C1blowOut = blowOutC;
			ctx.C2blowOut = blowOutC2;
			ctx.SblowOut = blowOutSpacing;
			ctx.EccNb = blowOutEccN;
			ctx.PsiSnb = psiSnb;
			ctx.PsiGnb = psiGnb;
			ctx.PsiEcnb = psiEcnb;
			ctx.Acnb = blowOutArea;
			ctx.Acnb0 = acnb0;
			ctx.Nrkcb0 = nrkcb0;
			ctx.NblowOut = blowOutCriticalAnchorsCount;
			ctx.FtBlowOut = blowOutData.BlowOutForce;
			ctx.Nrkcb = nrkcb;
			ctx.ConcreteEdgeFailureResistance = edgeFailureResistance;
			ctx.UnityCheckConcreteEdgefailureRes = unityCheck;
			ctx.ListOfBlowOutAnchorIDs = blowOutData.ListOfBlowOutAnchorIDs;
		}
		UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteEdgefailureRes, UnityCheckType.TENSION);
	}

	/// <summary>
	/// Plate bearing around the anchor: for each connected plate with matching bearing geometry,
	/// computes k1·alphaB·fu·d·t/GammaM2 and keeps the plate with the lowest resistance/force
	/// ratio.
	/// </summary>
	public void AnchorBearingResistanceCheck()
	{
		double lowestRatio = double.MaxValue;
		for (int i = 0; i < allConnectedPlates.Count; i++)
		{
			// Bearing geometry is matched by plate UniqueId; plates without geometry are skipped.
			// The index i is also used into BoltBearForces, so that list must follow
			// allConnectedPlates' order.
			BearingGeometryDataEN bearingGeometryDataEN = bearingGeometryDatasEN.FirstOrDefault((BearingGeometryDataEN b) => b.RelatedPlate.UniqueId == allConnectedPlates[i].Plate.UniqueId);
			if (bearingGeometryDataEN == null)
			{
				continue;
			}
			// Plate fu falls back to 0.0 when the material is not steel.
			double plateFu = (allConnectedPlates[i].Plate.Material as IMatSteel)?.fu ?? 0.0;
			double boltEdgeDist_e = bearingGeometryDataEN.BoltEdgeDist_e1;
			double boltInterDist_p = bearingGeometryDataEN.BoltInterDist_p1;
			// alphaB is the smallest of the fu ratio, e1/(3d0), p1/(3d0) − 0.25 and 1.0; e.g. e1 =
			// 0.04, d0 = 0.022 give 0.606 for the edge term.
			double alphaB = new double[4]
			{
				ctx.ConnectorFu / plateFu,
				boltEdgeDist_e / 3.0 / ctx.BoreHoleDiameter,
				boltInterDist_p / 3.0 / ctx.BoreHoleDiameter - 0.25,
				1.0
			}.Min();
			double boltEdgeDist_e2 = bearingGeometryDataEN.BoltEdgeDist_e2;
			double boltInterDist_p2 = bearingGeometryDataEN.BoltInterDist_p2;
			// k1 is limited to 2.5; e.g. e2 = 0.04, d0 = 0.022 give 2.8 × 1.818 − 1.7 = 3.39, so
			// 2.5 governs.
			double k1 = new double[3]
			{
				2.8 * boltEdgeDist_e2 / ctx.BoreHoleDiameter - 1.7,
				1.4 * boltInterDist_p2 / ctx.BoreHoleDiameter - 1.7,
				2.5
			}.Min();
			double bearingResistance = k1 * alphaB * plateFu * ctx.ConnectorDiameter * allConnectedPlates[i].Plate.Thickness / ctx.Gamma_M2_EN;
			// A zero bearing force gives an infinite ratio, which never beats MaxValue, so such
			// plates are never recorded.
			if (bearingResistance / ctx.BoltBearForces[i] < lowestRatio)
			{
				lowestRatio = bearingResistance / ctx.BoltBearForces[i];
				ctx.BearingResistance = bearingResistance;
				ctx.BearingForce = ctx.BoltBearForces[i];
				ctx.Alpha_b_EN = alphaB;
				ctx.K1_EN = k1;
				ctx.BearingPlateFu = plateFu;
				ctx.BearingPlateThickness = allConnectedPlates[i].Plate.Thickness;
				ctx.Distance_e1_EN = boltEdgeDist_e;
				ctx.Distance_e2_EN = boltEdgeDist_e2;
				ctx.Spacing_p1_EN = boltInterDist_p;
				ctx.Spacing_p2_EN = boltInterDist_p2;
			}
		}
	}

	/// <summary>
	/// Anchor shear without lever arm: straight and cast-in anchors use separate formulas; other
	/// kinds leave UnityCheckShearRes as it was before it is reported.
	/// </summary>
	public void AnchorShearResistanceCheck()
	{
		if (IsStraightAnchor())
		{
			ShearResistanceForStraightAnchor();
		}
		else if (IsCastInAnchor())
		{
			ShearResistanceForCastInAnchor();
		}
		UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.SHEAR);
	}

	private void ShearResistanceForStraightAnchor()
	{
		// k6 is 0.6 below fu = 500e6 and 0.5 from there on; k7 is 0.8 for elongation below 0.08.
		ctx.CoeffK6 = ((ctx.ConnectorFu < 500000000.0) ? 0.6 : 0.5);
		ctx.Vrks0 = ctx.CoeffK6 * GetAnchorShearArea() * ctx.ConnectorFu;
		ctx.CoeffK7 = ((ctx.BoltElongation < 0.08) ? 0.8 : 1.0);
		ctx.Vrks = ctx.Vrks0 * ctx.CoeffK7;
		ctx.BoltShearResistanceAnchor = ctx.Vrks / ctx.GammaMsShear_EN;
		ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
	}

	/// <summary>
	/// Cast-in shear is the smaller of the bolt shear resistance and the cast-in anchor resistance
	/// with its alphaB reduction.
	/// </summary>
	private void ShearResistanceForCastInAnchor()
	{
		ctx.ConnectorGrossArea = Connector.Properties.ConnectorGrossArea;
		ctx.Alpha_v_EN = CalculatorGeneral.GetAlphaV(Connector.Properties.GradeName, ctx.ShearPlaneThread);
		ctx.ConnectorShearArea = CalculatorGeneral.GetShearArea(ctx.ConnectorTensileArea, ctx.ConnectorGrossArea, ctx.ShearPlaneThread);
		ctx.BoltShearResistance_EnF1vbRd = CalculatorGeneral.BoltShearResistance(ctx.ConnectorTensileArea, ctx.ConnectorGrossArea, ctx.ConnectorFu, ctx.Gamma_M2_EN, ctx.ShearPlaneThread, Connector.Properties.GradeName, 1.0);
		ctx.AnchorShearResistance_EnF2vbRd = CalculatorGeneral.AnchorCastInShearResistance_EN(ctx.Alpha_b_Shear_EN, ctx.ConnectorFu, GetAnchorShearArea(), ctx.Gamma_M2_EN);
		ctx.BoltShearResistanceAnchor = Math.Min(ctx.BoltShearResistance_EnF1vbRd, ctx.AnchorShearResistance_EnF2vbRd);
		ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
	}

	/// <summary>
	/// Same split as the plain shear check, except that straight anchors use the bending lever-arm
	/// model.
	/// </summary>
	public void AnchorShearResistanceCheckLeverArm()
	{
		if (IsStraightAnchor())
		{
			ShearResistanceForStraightAnchorWithLeverArm();
		}
		else if (IsCastInAnchor())
		{
			ShearResistanceForCastInAnchor();
		}
		UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.SHEAR);
	}

	/// <summary>
	/// Shear with lever arm: the bending resistance, reduced by the tension utilization, is
	/// converted into shear through alphaM/lever arm.
	/// </summary>
	private void ShearResistanceForStraightAnchorWithLeverArm()
	{
		ctx.AlphaM = 2.0;
		ctx.Wel = Math.PI * Math.Pow(ctx.ShearPlaneThread ? ctx.ds : ctx.ConnectorDiameter, 3.0) / 32.0;
		ctx.Mrks0 = 1.2 * ctx.Wel * ctx.ConnectorFu;
		// If tension resistance has not been computed yet, it is computed here, which also records
		// the tension unity check.
		if (ctx.BoltTensionResistance == 0.0)
		{
			BoltTensionResistanceCheck();
		}
		// A fully used tension (Ft = NRd) leaves no moment capacity.
		ctx.Mrks = ctx.Mrks0 * (1.0 - ctx.BoltTensionForce / ctx.BoltTensionResistance);
		ctx.LeverArmA3 = 0.5 * ctx.ConnectorDiameter;
		ctx.GroutTh = fanchorGrid.BasePlateContact.Thickness;
		// Reads the contact thickness, so a base plate contact must exist; e.g. d = 0.02, grout
		// 0.03 and plate 0.02 give a lever arm of 0.01 + 0.03 + 0.01 = 0.05.
		ctx.LeverArmE1 = ctx.GroutTh + ctx.BasePlateTh / 2.0;
		ctx.LeverArmShear = ctx.LeverArmA3 + ctx.LeverArmE1;
		ctx.Vrks = ctx.AlphaM * ctx.Mrks / ctx.LeverArmShear;
		ctx.BoltShearResistanceAnchorLeverArm = ctx.Vrks / ctx.GammaMsShear_EN;
		ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchorLeverArm;
	}

	/// <summary>
	/// Concrete edge breakout in shear: evaluates each loaded edge segment whose anchor group
	/// contains this anchor and keeps the segment with the highest ratio.
	/// </summary>
	public void ConcreteShearBreakOutResistanceCheck()
	{
		ctx.CoeffK9 = ((!isCrackedConcrete) ? 2.4 : 1.7);
		ctx.Hc = concreteBlock.Depth;
		// E.g. d = 0.02 and Hemb = 0.3 give min(0.3, 0.24) = 0.24; above d = 0.024 the cap is
		// max(8d, 0.3).
		ctx.Lf = ((ctx.ConnectorDiameter <= 0.024) ? Math.Min(ctx.Hemb, 12.0 * ctx.ConnectorDiameter) : Math.Min(ctx.Hemb, Math.Max(8.0 * ctx.ConnectorDiameter, 0.3)));
		anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var segmentForces);
		// Group shear for this load case; the pry-out check later reuses this value, so this check
		// must run first.
		ctx.ShearBreakOutForce = CalculatorUtil.CalculateGridIntegralShearForce(segmentForces);
		anchorGeom.IsLoadCaseGridTooDistantFromSegment.TryGetValue(ctx.LoadCaseId, out var isGridTooDistant);
		anchorGeom.AvcAreas.TryGetValue(ctx.LoadCaseId, out var avcAreas);
		Vector3D crtBlockNormVec = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);
		foreach (KeyValuePair<ISegment3D, double> item in segmentForces)
		{
			if (item.Value == 0.0)
			{
				continue;
			}
			IList<int> list = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.ListOfAvcAnchorIDs, item.Key, ctx.Id);
			if (list == null)
			{
				continue;
			}
			segmentShearForces.TryGetValue(item.Key, out var segmentShearForce);
			ShearBreakoutAreaSegmentAnchorGroup avcAreaGroup = CalculatorUtil.GetSegmentDictionaryValue(avcAreas, item.Key, ctx.Id);
			double avcArea = avcAreaGroup.AvcArea;
			double c1 = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaNorm, item.Key);
			double caReduction = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaReductionsPerLoadCase, item.Key, ctx.LoadCaseId);
			// The edge distance is shortened by the per-load-case reduction; a negative result
			// marks the check failed and returns without reporting a unity check.
			c1 -= caReduction;
			if (c1 < 0.0)
			{
				ctx.ConcreteConeCheckInShearFailed = true;
				ctx.ConcreteShearBreakOutResistance = double.NaN;
				return;
			}
			double c2 = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerp, item.Key);
			double caPerpMax = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerpMax, item.Key);
			double eccV = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.GridLoadCaseIntegralForceEccentricities, item.Key, ctx.LoadCaseId);
			Vector3D vector3D = CalculatorUtil.ExtractShearBreakOutForce(avcAreaGroup, item.Key, ctx.LoadCaseId, list);
			double magnitude = vector3D.Magnitude;
			double alphaV = CalculatorUtil.CalculateShearBreakoutAlphaV(vector3D, item.Key, crtBlockNormVec);
			double spacing = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.Spacings, item.Key);
			// Position of the segment in the dictionary's key order, stored to identify the
			// governing segment.
			int criticalAvcSegmentIndex = segmentForces.Keys.ToList().IndexOf(item.Key);
			double psiSv = Math.Min(0.7 + 0.3 * c2 / 1.5 / c1, 1.0);
			double psiHv = Math.Max(1.0, Math.Sqrt(1.5 * c1 / ctx.Hc));
			double psiEcv = Math.Min(1.0 / (1.0 + 2.0 * eccV / 3.0 / c1), 1.0);
			// Load-direction factor: 1.0 at alphaV = 0 and 2.0 at alphaV = π/2.
			double psiAlphaV = Math.Max(Math.Sqrt(1.0 / (Math.Pow(Math.Cos(alphaV), 2.0) + Math.Pow(0.5 * Math.Sin(alphaV), 2.0))), 1.0);
			ctx.PsiRev = 1.0;
			double acv0 = 4.5 * Math.Pow(c1, 2.0);
			double coeffAlpha = 0.1 * Math.Pow(ctx.Lf / c1, 0.5);
			double coeffBeta = 0.1 * Math.Pow(ctx.ConnectorDiameter / c1, 0.2);
			double vrkc0 = ctx.CoeffK9 * Math.Pow(ctx.ConnectorDiameter * 1000.0, coeffAlpha) * Math.Pow(ctx.Lf * 1000.0, coeffBeta) * Math.Sqrt(ctx.Fc / 1000000.0) * Math.Pow(c1 * 1000.0, 1.5);
			double vrkc = vrkc0 * avcArea / acv0 * psiSv * psiHv * psiEcv * psiAlphaV * ctx.PsiRev;
			// Divided by GammaC_EN, not GammaMc_EN.
			double shearBreakOutResistance = vrkc / ctx.GammaC_EN;
			double unityCheck = magnitude / shearBreakOutResistance;
			// Strictly greater, so ties keep the first segment and NaN ratios are never stored.
			if (!(unityCheck > ctx.UnityCheckConcreteShearBreakOutRes))
			{
				continue;
			}
			ctx.Acv = avcArea;
			ctx.Acv0 = acv0;
			ctx.EccV = eccV;
			ctx.SshearBreakout = spacing;
			ctx.C1 = c1;
			ctx.C2 = c2;
			ctx.CaPerpMax = caPerpMax;
			ctx.CaReduction = caReduction;
			ctx.PsiSv = psiSv;
			ctx.PsiHv = psiHv;
			ctx.PsiEcv = psiEcv;
			ctx.AlphaV = alphaV;
			ctx.PsiAlphaV = psiAlphaV;
			ctx.Vrkc0 = vrkc0;
			ctx.Vrkc = vrkc;
			ctx.CoeffAlpha = coeffAlpha;
			ctx.CoeffBeta = coeffBeta;
			ctx.ConcreteShearBreakOutResistance = shearBreakOutResistance;
			ctx.UnityCheckConcreteShearBreakOutRes = unityCheck;
			ctx.CriticalAvcSegmentIndex = criticalAvcSegmentIndex;
			ctx.ListOfAvcAnchorIDs = list;
			ctx.CriticalSegmentShearConeBreakoutForce = magnitude;
			if (anchorGeom.IsCa1Reduced.TryGetValue(item.Key, out var isCa1Reduced))
			{
				ctx.IsCa1ReducedInAvcCalculation = isCa1Reduced;
			}
		}
		UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteShearBreakOutRes, UnityCheckType.SHEAR);
	}

	/// <summary>
	/// Pry-out: rebuilds the tension cone resistance from the default geometry without eccentricity
	/// or compression factors, then multiplies by k8 (1.0 below Heff 0.06, else 2.0).
	/// </summary>
	public void ConcreteShearPryOutResistanceCheck()
	{
		double num = Math.Min(0.7 + 0.3 * anchorGeom.DefaultCaMin / 1.5 / anchorGeom.DefaultHeff, 1.0);
		double num2 = Math.Min(0.5 + anchorGeom.DefaultHeff / 200.0 * 1000.0, 1.0);
		double num3 = 1.0;
		double num4 = 9.0 * Math.Pow(anchorGeom.DefaultHeff, 2.0);
		double num5 = ctx.CoeffK1ConeBreakOut * Math.Sqrt(ctx.Fc / 1000000.0) * Math.Pow(anchorGeom.DefaultHeff * 1000.0, 1.5);
		ctx.NrkcDefault = num5 * anchorGeom.DefaultAnc / num4 * num * num2 * num3;
		ctx.CoeffK8 = ((anchorGeom.DefaultHeff < 0.06) ? 1.0 : 2.0);
		ctx.Vrkcp = ctx.CoeffK8 * ctx.NrkcDefault;
		ctx.ConcretePryOutfailureResistance = ctx.Vrkcp / ctx.GammaC_EN;
		// Uses ShearBreakOutForce set by the shear breakout check.
		ctx.UnityCheckPryOutfailureResistanceRes = ctx.ShearBreakOutForce / ctx.ConcretePryOutfailureResistance;
		UnityCheckManager.Update(ctx, ctx.UnityCheckPryOutfailureResistanceRes, UnityCheckType.SHEAR);
	}

	/// <summary>
	/// Bending of the stand-off bar; the stressed diameter is ds when threads are in the shear
	/// plane. E.g. 0.02 gives Wpl = 8e-6/6 = 1.33e-6.
	/// </summary>
	public void StandOffBendingCapacityCheck()
	{
		double barDiameter = (ctx.ShearPlaneThread ? ctx.ds : ctx.ConnectorDiameter);
		ctx.Wpl = Math.Pow(barDiameter, 3.0) / 6.0;
		ctx.MomentResistance = ctx.Wpl * ctx.ConnectorFy / ctx.Gamma_M2_EN;
		ctx.UnityCheckBending = ctx.BoltMomentForce / ctx.MomentResistance;
		UnityCheckManager.Update(ctx, ctx.UnityCheckBending, UnityCheckType.MOMENT);
	}

	/// <summary>
	/// Buckling of the stand-off bar as a strut twice the gap length, using ds for the stiffness
	/// and a 0.49 imperfection factor. E.g. lambda = 0.2 gives phi = 0.52 and kappa = 1/(0.52 +
	/// 0.48) = 1.0.
	/// </summary>
	public void StandOffCompressionCapacity(bool defaultCalculation = false)
	{
		ctx.Is = Math.PI * Math.Pow(ctx.ds, 4.0) / 64.0;
		// StandOffGap is set in GetStandOffProp only for grout type 2 contact.
		ctx.le = 2.0 * ctx.StandOffGap;
		ctx.StandOffNcr = Math.Pow(Math.PI, 2.0) * ctx.E * ctx.Is / Math.Pow(ctx.le, 2.0);
		ctx.StandOffLambda = Math.Sqrt(ctx.ConnectorTensileArea * ctx.ConnectorFy / ctx.StandOffNcr);
		ctx.StandOffAlpha = 0.49;
		ctx.StandOffPhi = 0.5 * (1.0 + ctx.StandOffAlpha * (ctx.StandOffLambda - 0.2) + Math.Pow(ctx.StandOffLambda, 2.0));
		ctx.StandOffKappa = Math.Min(1.0 / (ctx.StandOffPhi + Math.Sqrt(Math.Pow(ctx.StandOffPhi, 2.0) - Math.Pow(ctx.StandOffLambda, 2.0))), 1.0);
		ctx.CompressionResistance = ctx.StandOffKappa * ctx.ConnectorTensileArea * ctx.ConnectorFy / ctx.Gamma_M2_EN;
		if (!defaultCalculation)
		{
			// Uses the absolute tension force, so a negative (compressive) force is checked by
			// magnitude.
			ctx.UnityCheckCompression = Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance;
			UnityCheckManager.Update(ctx, ctx.UnityCheckCompression, UnityCheckType.MOMENT);
		}
	}

	public void StandOffShearCapacityCheck()
	{
		// Shear area taken as 0.844 of the tensile area, resisted at fy/√3.
		ctx.Av = 0.844 * ctx.ConnectorTensileArea;
		ctx.BoltShearResistanceAnchor = ctx.Av * ctx.ConnectorFy / Math.Sqrt(3.0) / ctx.Gamma_M2_EN;
		ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
		UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.SHEAR);
	}

	public void StandOffTensileCapacityCheck(bool defaultCalculation = false)
	{
		ctx.CoeffK2StandOff_EN = 0.9;
		// Stand-off tension uses a fixed 0.9 factor and GammaM2 on top of the thread reduction.
		ctx.BoltTensionResistance = ctx.ThreadReductionFactor * ctx.CoeffK2StandOff_EN * ctx.ConnectorFu * ctx.ConnectorTensileArea / ctx.Gamma_M2_EN;
		if (!defaultCalculation)
		{
			ctx.UnityCheckTension = Math.Abs(ctx.BoltTensionForce) / ctx.BoltTensionResistance;
			UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.TENSION);
		}
	}

	/// <summary>
	/// Quadratic steel interaction for straight anchors; e.g. 0.6 and 0.6 give 0.72. Cast-in
	/// anchors and straight anchors on grout type 1 with positive GroutTh report 0.0.
	/// </summary>
	public void InteractionTensionShearSteelBasicCheck()
	{
		if (IsStraightAnchor())
		{
			// GroutTh is set here only if GetStandOffProp (grout type 2) or the lever-arm shear
			// check ran earlier.
			if (ctx.BasePlateContactType == BasePlateContactType.GROUT_TYPE_1 && ctx.GroutTh.IsGreater(0.0))
			{
				ctx.InteractionTensionShearSteelBasic = 0.0;
			}
			else
			{
				ctx.InteractionTensionShearSteelBasic = Math.Pow(ctx.UnityCheckTension, 2.0) + Math.Pow(ctx.UnityCheckShearRes, 2.0);
			}
		}
		else if (IsCastInAnchor())
		{
			ctx.InteractionTensionShearSteelBasic = 0.0;
		}
		UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteelBasic, UnityCheckType.MOMENT);
	}

	/// <summary>
	/// Reports the larger of the steel and concrete interaction results; both are also reported
	/// separately.
	/// </summary>
	public void InteractionTensionShearCheck()
	{
		InteractionTensionShearSteelBasicCheck();
		InteractionTensionShearConcreteCheck();
		ctx.InteractionTensionShear = Math.Max(ctx.InteractionTensionShearSteelBasic, ctx.InteractionTensionShearConcrete);
	}

	public void InteractionTensionShearSteelCheck()
	{
		// Linear tension-or-compression plus bending for stand-off bars; positive force uses
		// tension resistance, otherwise compression resistance.
		ctx.InteractionTensionShearSteel = ((ctx.BoltTensionForce > 0.0) ? (ctx.BoltTensionForce / ctx.BoltTensionResistance + ctx.BoltMomentForce / ctx.MomentResistance) : (Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance + ctx.BoltMomentForce / ctx.MomentResistance));
		UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.MOMENT);
	}

	/// <summary>
	/// Takes the largest tension-mode and shear-mode concrete ratios and adds their 1.5 powers;
	/// e.g. 0.64 and 0.49 give 0.512 + 0.343 = 0.855.
	/// </summary>
	public void InteractionTensionShearConcreteCheck()
	{
		double maxUnityCheck = GetMaxUnityCheck(new List<double>
		{
			ctx.UnityCheckConeTensionRes,
			ctx.UnityCheckConcretePullOutRes,
			ctx.UnityCheckConcreteEdgefailureRes
		});
		double maxUnityCheck2 = GetMaxUnityCheck(new List<double>
		{
			ctx.UnityCheckConcreteShearBreakOutRes,
			ctx.UnityCheckPryOutfailureResistanceRes
		});
		ctx.InteractionTensionShearConcrete = Math.Pow(maxUnityCheck, 1.5) + Math.Pow(maxUnityCheck2, 1.5);
		UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.MOMENT);
	}

	/// <summary>
	/// Copies and derives partial factors and coefficients into ctx from the setup, fu and fy.
	/// </summary>
	private void GetFactors(IConnectionSetup connectionSetup)
	{
		ctx.GammaC_EN = connectionSetup.GammaC;
		double gammaInst = connectionSetup.GammaInst;
		ctx.GammaMc_EN = ctx.GammaC_EN * gammaInst;
		// E.g. fu = 800e6, fy = 640e6 give max(1.4, 1.5) = 1.5.
		ctx.GammaMsTension_EN = Math.Max(1.4, 1.2 * ctx.ConnectorFu / ctx.ConnectorFy);
		// E.g. fu = 400e6, fy = 240e6: ratio 0.6 qualifies, so max(1.25, 1.667) = 1.667; otherwise
		// 1.5.
		ctx.GammaMsShear_EN = ((ctx.ConnectorFu <= 800000000.0 && ctx.ConnectorFy / ctx.ConnectorFu <= 0.8) ? Math.Max(1.25, 1.0 * ctx.ConnectorFu / ctx.ConnectorFy) : 1.5);
		ctx.Gamma_M2_EN = (connectionSetup.SteelSetup as ISteelSetupECEN).GammaM2;
		ctx.CoeffK1ConeBreakOut = ((ctx.AnchorType == AnchorType.STRAIGHT) ? (isCrackedConcrete ? 7.7 : 11.0) : (isCrackedConcrete ? 8.9 : 12.7));
		ctx.ThreadReductionFactor = connectionSetup.DecreasingFtrd;
		ctx.CoeffK2CountersunkAnchors = 0.9;
		ctx.Alpha_b_Shear_EN = CalculatorGeneral.GetAnchorCastInReductionFactorAlphaB_EN(ctx.ConnectorFy);
	}

	/// <summary>
	/// Tension comes from the first shear plane's N; shear, bearing and moment values are per
	/// plane, and the governing shear is their maximum.
	/// </summary>
	private void ExtractTensionShearForces(BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes)
	{
		ctx.BoltTensionForce = anchorBoltInternalForcesShearPlanes.FirstOrDefault().N;
		ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(anchorBoltInternalForcesShearPlanes);
		ctx.BoltShearForce = ctx.BoltShearForces.Max();
		shearForceVec = CalculatorUtil.CalculateShearForceVec(anchorBoltInternalForcesShearPlanes);
		ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
		ctx.BoltMomentForces = CalculatorUtil.CalculateMomentForces(anchorBoltInternalForcesShearPlanes);
	}

	private void GetAnchorsGeomProp()
	{
		switch (ctx.AnchorType)
		{
		case AnchorType.WASHER_PLATE_CIRCULAR:
			ctx.dh = ctx.AnchorTypeSize;
			ctx.WasherThickness = (ctx.dh - ctx.ConnectorDiameter) / 6.0;
			// Annulus between the washer diameter and the bar; e.g. dh = 0.06, d = 0.02 give π/4 ×
			// 0.0032 = 0.00251.
			ctx.Ah = Math.PI / 4.0 * (Math.Pow(ctx.dh, 2.0) - Math.Pow(ctx.ConnectorDiameter, 2.0));
			break;
		case AnchorType.WASHER_PLATE_RECTANGULAR:
			// Square washer minus the bar section; other anchor types leave Ah unchanged.
			ctx.Ah = Math.Pow(ctx.AnchorTypeSize, 2.0) - Math.PI / 4.0 * Math.Pow(ctx.ConnectorDiameter, 2.0);
			break;
		}
	}

	private void GetStandOffProp()
	{
		// Equivalent diameter of the tensile area; e.g. As = 245e-6 gives 0.01766.
		ctx.ds = Math.Sqrt(4.0 * ctx.ConnectorTensileArea / Math.PI);
		ctx.BasePlateTh = fanchorGrid.BasePlate.Thickness;
		// Gap, lever arm and governing moment are set only for grout type 2, where the bar acts as
		// a stand-off.
		if (fanchorGrid.BasePlateContact != null && fanchorGrid.BasePlateContact.Type == BasePlateContactType.GROUT_TYPE_2)
		{
			ctx.GroutTh = fanchorGrid.BasePlateContact.Thickness;
			ctx.StandOffGap = (ctx.LeverArmShear = fanchorGrid.BasePlateContact.Thickness + ctx.ConnectorDiameter / 2.0 + fanchorGrid.BasePlate.Thickness / 2.0);
			ctx.BoltMomentForce = ctx.BoltMomentForces.Max();
		}
	}

	private void GetStandOffInternalLeverArm()
	{
		// The compression centre is moved into the block LCS so it can be compared in-plane with
		// the group centre (cX, cY).
		IPoint3D point3D2 = fanchorGrid.ConcreteBlock.LCS.TransformToLCS(new Point3D(crtBlockStressData.CompressionCenter.X, crtBlockStressData.CompressionCenter.Y, crtBlockStressData.CompressionCenter.Z));
		IPoint3D point3D = new Point3D(anchorGeom.cX, anchorGeom.cY, 0.0);
		ctx.LeverArm = AnalyticGeometryCalculator.Point2PointDistanceIn2D(point3D, point3D2);
	}

	private double GetMaxUnityCheck(List<double> unityChecks)
	{
		// Drops zero, NaN and infinite values from the passed list itself, so callers pass fresh
		// lists; returns 0.0 when nothing is left.
		unityChecks.RemoveAll((double u) => u == 0.0 || double.IsInfinity(u) || double.IsNaN(u));
		if (!unityChecks.Any())
		{
			return 0.0;
		}
		return unityChecks.Max();
	}

	public void ExecuteChecks()
	{
		// The anchorage type chosen from ctx calls back into this calculator's check methods in
		// its own order.
		AnchorageTypeFactory.GetAnchorageType(ctx).ExecuteResistanceChecks(this);
		UnityCheckManager.SetCheckStatus(ctx);
		UpdateCheckStatusForHookedAnchor();
	}

	private void UpdateCheckStatusForHookedAnchor()
	{
		if (IsHookedAnchor())
		{
			// Hooked anchors also fail when the embedded length is below the minimum anchorage
			// length.
			ctx.CheckStatus = ctx.CheckStatus && ctx.IsAnchorageLengthSufficient;
		}
	}

	private double GetAnchorShearArea()
	{
		// Gross area when threads are outside the shear plane, tensile area otherwise.
		if (!ctx.ShearPlaneThread)
		{
			return ctx.ConnectorGrossArea;
		}
		return ctx.ConnectorTensileArea;
	}

	private bool IsHookedAnchor()
	{
		return AnchorCalculatorHelper.IsHookedAnchor(ctx.AnchorType);
	}

	private bool IsCastInAnchor()
	{
		return AnchorCalculatorHelper.IsCastInAnchor(ctx.AnchorType);
	}

	private bool IsStraightAnchor()
	{
		return AnchorCalculatorHelper.IsStraightAnchor(ctx.AnchorType);
	}
}
