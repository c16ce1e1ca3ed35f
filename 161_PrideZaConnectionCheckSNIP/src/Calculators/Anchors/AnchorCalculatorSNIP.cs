/*
 * Computes SNIP resistances and unity checks for one anchor bolt in one load case. All inputs,
 * intermediate factors and results go into the shared AnchorCheckResDataExt object. Initialize
 * must run first. It copies connector, grid and load-case data into that object and into fields,
 * then extracts forces and derives factors, material strengths, anchor head area and stand-off
 * geometry. ExecuteChecks passes this calculator to an anchorage type picked from the result
 * object, then sets the check status. Interaction checks combine ratios that earlier checks stored
 * in the result object, so they depend on those checks having run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.RUS;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.UnityCheck;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using SyneLin.ConnectionCalculator;
using GALVENO.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;
using GALVENO.StructModel.Libraries.Material.RUS;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionCheckSNIP.Calculators.Anchors;

/// <summary>
/// Lengths are in metres and Fc is in pascals; the concrete formulas convert to millimetres and MPa
/// where their empirical coefficients need it.
/// </summary>
public class AnchorCalculatorSNIP : IAnchorCalculatorSNIP
{
    /// <summary>
    /// Shared input and output object: Initialize fills its inputs, and each check writes its
    /// resistance, its factors and its ratio back into it.
    /// </summary>
    private readonly AnchorCheckResDataExt ctx;
    private readonly IConnectionSetup connectionSetup;
    /// <summary>
    /// Russian steel setup whose GammaC becomes the working-condition factor applied to the steel
    /// resistances.
    /// </summary>
    private readonly ISteelSetupRUS steelSetup;

    /// <summary>
    /// This field and the ones below stay unset until Initialize runs, so no check may be called
    /// before it.
    /// </summary>
    private IConnector connector;

    /// <summary>
    /// Indexed in parallel with edgeDistances, interDistances and the result object's
    /// BoltBearForces in the bearing check.
    /// </summary>
    private IList<IOpenConnectorGridPart> allConnectedPlates;

    private IOpenAnchorGrid fanchorGrid;

    private IConcreteBlock concreteBlock;

    private AnchorGeometryData anchorGeom;

    /// <summary>
    /// Shear force per concrete-block edge segment, computed in Initialize from the shear planes,
    /// the concrete block and the grid LCS.
    /// </summary>
    private IDictionary<ISegment3D, double> segmentShearForces;
    /// <summary>
    /// Combined shear force vector taken from the shear planes in ExtractTensionShearForces.
    /// </summary>
    private Vector3D shearForceVec;

    private IList<double> edgeDistances;

    /// <summary>
    /// An empty list means no spacing between bolts applies, and the bearing check then treats the
    /// spacing as double.MaxValue.
    /// </summary>
    private IList<double> interDistances;

    /// <summary>
    /// Number of fasteners in the anchor grid; it feeds the SNIP gamma factors for shear and
    /// bearing.
    /// </summary>
    private int numOfBolts;

    private AccuracyClassSNIP accuracyClassSNIP;

    private IDictionary<int, IMatrix44> boltsLCS;

    /// <summary>
    /// Copied from the connection setup in Initialize. It selects the cracked or uncracked
    /// coefficients k1, k2 and k3.
    /// </summary>
    bool isCrackedConcrete;

    /// <summary>
    /// Throws InvalidCastException when the setup's steel settings are not the Russian type, so the
    /// calculator can't exist without GammaC.
    /// </summary>
    public AnchorCalculatorSNIP(AnchorCheckResDataExt ctx, IConnectionSetup connectionSetup)
    {
        this.ctx = ctx;

        this.connectionSetup = connectionSetup;

        this.steelSetup = this.connectionSetup.SteelSetup as ISteelSetupRUS ?? throw new InvalidCastException("steelSetup");
    }

    /// <summary>
    /// Resistance = At * Rba * phi / k0. Example: At = 353e-6 m², Rba = 0.8 * 235 MPa = 188 MPa,
    /// phi = 1, k0 = 1.05 gives 66364 / 1.05 ≈ 63204 N. With defaultCalculation set, only the
    /// resistance is stored; no ratio is formed and UnityCheckManager is not updated.
    /// </summary>
    public void BoltTensionResistanceCheck(bool defaultCalculation = false)
    {
        ctx.BoltTensionResistance = ctx.ConnectorTensileArea * ctx.Rba_SNIP * ctx.PhiBoltTensionShear / ctx.CoeffK0SNIP;

        if (!defaultCalculation)
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;

            UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.Tension);
        }
    }

    /// <summary>
    /// k2 is 7.5 for cracked and 10.5 for uncracked concrete, and it multiplies the head bearing
    /// area Ah from GetAnchorGeomProp. Example: Ah = 0.002 m², Fc = 20e6 Pa, uncracked gives 420000
    /// N, divided by gammaBt 1.5 and gammaNp 1.2 ≈ 233333 N.
    /// </summary>
    public void ConcretePullOutResistanceCheck()
    {
        ctx.CoeffK2PullOut = isCrackedConcrete ? 7.5 : 10.5;

        ctx.Nnp_SNIP = ctx.CoeffK2PullOut * ctx.Ah * ctx.Fc;

        ctx.ConcretePullOutResistance = ctx.Nnp_SNIP / ctx.GammaBt_SNIP / ctx.GammaNp_SNIP;

        // Clamped at zero, so a compressive (negative) bolt force yields a zero ratio rather than
        // a negative one.
        ctx.UnityCheckConcretePullOutRes = Math.Max(ctx.BoltTensionForce / ctx.ConcretePullOutResistance, 0);
        UnityCheckManager.Update(ctx, ctx.UnityCheckConcretePullOutRes, UnityCheckType.Tension);
    }

    /// <summary>
    /// Walks every connected plate and keeps the one with the smallest resistance-to-force ratio,
    /// storing its resistance, force, thickness and factors as the governing values. Plates with
    /// detailing errors are left out of the minimum, and their errors are collected in the result
    /// object.
    /// </summary>
    public void AnchorBearingResistanceCheck()
    {
        double min = double.MaxValue;
        for (var i = 0; i < this.allConnectedPlates.Count; i++)
        {
            double edgeDist = this.edgeDistances[i];
            // ElementAtOrDefault returns 0 when the plate index lies past the end of a non-empty
            // list.
            double interDist = this.interDistances.Count != 0 ? this.interDistances.ElementAtOrDefault(i) : double.MaxValue;

            // A plate whose edge distance and bolt spacing are both zero gets no bearing check.
            if (edgeDist != 0 || interDist != 0)
            {
                var currPlate = this.allConnectedPlates[i].Plate;
                var mat = currPlate.Material as IMatSteelRUS ?? throw new InvalidCastException();
                double Fy = mat.GetFy(currPlate.Thickness);

                double kb_bearingSNIP = UtilSNIP.GetPlateDesignBearingStrength(mat.GetFu(currPlate.Thickness), accuracyClassSNIP, mat);

                // A fresh collector per plate, filled by reference in GetGamaB_Bearing, so each
                // plate's errors can be tagged with its own name.
                var detErrorsForPart = new DetailingChecksBolt(connector);

                double gammaB_BearingSNIP = UtilSNIP.GetGamaB_Bearing(connector, edgeDist, interDist, Fy, numOfBolts,
                    accuracyClassSNIP, ref detErrorsForPart);

                // Any detailing result disqualifies this plate. Its results are copied into the
                // shared collector, which is created on first use.
                if (detErrorsForPart.Results.Count != 0)
                {
                    if (ctx.BearingDetailingErrorsSNIP == null)
                    {
                        ctx.BearingDetailingErrorsSNIP = new DetailingChecksBolt(connector, false);
                    }
                    foreach (var result in detErrorsForPart.Results)
                    {
                        result.TargetElementName = currPlate.Name;
                        ctx.BearingDetailingErrorsSNIP?.AppendDetailingCheck(result);
                    }

                    continue;
                }

                // Rbp * d * t * gammaB * phi. Example: 450e6 Pa * 0.02 m * 0.02 m * 0.9 * 1 =
                // 162000 N.
                double tempBearingResistance = kb_bearingSNIP * ctx.ConnectorDiameter * this.allConnectedPlates[i].Plate.Thickness * gammaB_BearingSNIP * ctx.PhiBoltTensionShear;

                // With a zero bearing force and a positive resistance the ratio is infinite. An
                // infinite ratio is never below double.MaxValue, so that plate is never selected.
                if (tempBearingResistance / ctx.BoltBearForces[i] < min)
                {
                    min = tempBearingResistance / ctx.BoltBearForces[i];
                    ctx.BearingResistance = tempBearingResistance;
                    ctx.BoltBearingForce = ctx.BoltBearForces[i];
                    ctx.CriticalPlateThickness = this.allConnectedPlates[i].Plate.Thickness;

                    ctx.Rbp_SNIP = kb_bearingSNIP;

                    ctx.GammaB_BearingSNIP = gammaB_BearingSNIP;
                }
            }
        }

        // Once any plate has produced detailing errors, the governing bearing values are cleared
        // even if another plate passed.
        if (ctx.BearingDetailingErrorsSNIP != null && ctx.BearingDetailingErrorsSNIP.Results.Count != 0)
        {
            PurgeBearingValues();
        }
    }

    /// <summary>
    /// Sets the governing bearing values to NaN, so the ratio later formed from them in
    /// UnityCheckSBearing is NaN too.
    /// </summary>
    private void PurgeBearingValues()
    {
        // clear bearing  values 
        ctx.BearingResistance = 
            ctx.BoltBearingForce = ctx.CriticalPlateThickness = ctx.CriticalPlateTensileStrength = ctx.GammaB_BearingSNIP = double.NaN;

    }

    /// <summary>
    /// Unlike the other checks, this only stores the ratio and does not pass it to
    /// UnityCheckManager.
    /// </summary>
    public void UnityCheckSBearing()
    {
        ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BearingResistance;
    }

    /// <summary>
    /// Copies the cone geometry into the result object and applies the critical-distance,
    /// eccentricity, edge and shell factors to the basic cone resistance. The ratio uses the group
    /// tension FtAnc from the geometry data rather than the single-bolt force.
    /// </summary>
    public void ConeTensionBreakoutResistanceCheck()
    {
        ctx.ListOfAncAnchorIDs = anchorGeom.ListOfAncAnchorIDs;
        ctx.Heff = anchorGeom.Heff;
        ctx.IsHeffReduced = anchorGeom.HeffReduction != 0;
        ctx.HeffReduction = anchorGeom.HeffReduction;
        ctx.CaMin = anchorGeom.CaMin;
        ctx.CaMax = anchorGeom.CaMax;
        ctx.S_AncMax = Math.Max(anchorGeom.SxAnc, anchorGeom.SyAnc);
        ctx.FtAnc = anchorGeom.Ft;

        // Example: Heff = 0.2 m gives cCrN = 0.3 m, sCrN = 0.6 m and Acn0 = 0.36 m².
        ctx.cCrN_SNIP = 1.5 * ctx.Heff;
        ctx.sCrN_SNIP = 2 * ctx.cCrN_SNIP;
        // Example: eNx = 0.06 m with sCrN = 0.6 m gives 1 / (1 + 0.2) ≈ 0.833. The cap at 1
        // matters when the eccentricity is negative.
        ctx.PsiEcNx = Math.Min(1 / (1 + 2 * anchorGeom.eNx / ctx.sCrN_SNIP), 1);
        ctx.PsiEcNy = Math.Min(1 / (1 + 2 * anchorGeom.eNy / ctx.sCrN_SNIP), 1);
        ctx.PsiEcn = ctx.PsiEcNx * ctx.PsiEcNy;
        ctx.EccNx = anchorGeom.eNx;
        ctx.EccNy = anchorGeom.eNy;
        ctx.EccN = Math.Sqrt(Math.Pow(ctx.EccNx, 2) + Math.Pow(ctx.EccNy, 2));
        // Example: CaMin = 0.15 m with cCrN = 0.3 m gives 0.7 + 0.15 = 0.85.
        ctx.PsiSn = Math.Min(0.7 + 0.3 * ctx.CaMin / ctx.cCrN_SNIP, 1);
        // Heff / 200 * 1000 is Heff in millimetres divided by 200. Example: Heff = 0.08 m gives
        // 0.5 + 0.4 = 0.9, and Heff = 0.2 m is capped at 1.
        ctx.PsiRen = Math.Min(0.5 + ctx.Heff / 200.0 * 1000.0, 1);
        ctx.Acn0 = Math.Pow(ctx.sCrN_SNIP, 2);
        ctx.Acn = anchorGeom.Anc;

        // Example: k1 = 11.8, Fc = 20 MPa, Heff = 200 mm gives 11.8 * 4.472 * 2828.4 ≈ 149255 N.
        ctx.Nrkc0 = ctx.CoeffK1ConeBreakOut * Math.Sqrt(ctx.Fc / 1e6) * Math.Pow(ctx.Heff * 1000.0, 1.5);
        ctx.ConeBreakoutResistance = ctx.Nrkc0 / ctx.GammaBt_SNIP / ctx.GammaNc_SNIP * ctx.Acn / ctx.Acn0 * ctx.PsiSn * ctx.PsiRen * ctx.PsiEcn;

        ctx.UnityCheckConeTensionRes = ctx.FtAnc / ctx.ConeBreakoutResistance;
        UnityCheckManager.Update(ctx, ctx.UnityCheckConeTensionRes, UnityCheckType.Tension);
    }

    public void ConcreteSideFaceBlowOutResistanceCheck()
    {
    }

    /// <summary>
    /// Rbs * gross area * gammaB * phi. The result is stored in the shared UnityCheckShearRes,
    /// which AnchorShearResistanceCheckLeverArm also writes.
    /// </summary>
    public void AnchorShearResistanceCheck()
    {
        ctx.BoltShearResistanceAnchor = ctx.Rbs_SNIP * ctx.ConnectorGrossArea * ctx.GammaB_ShearSNIP * ctx.PhiBoltTensionShear;
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
        UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Shear);
    }

    /// <summary>
    /// Shear resistance of a bolt bent over a lever arm. The thread's stress diameter ds is used
    /// when the shear plane passes through the thread.
    /// </summary>
    public void AnchorShearResistanceCheckLeverArm()
    {
        ctx.Wel = Math.PI * Math.Pow(ctx.ShearPlaneThread ? ctx.ds : ctx.ConnectorDiameter, 3) / 32;
        ctx.Mns0_SNIP = 1.2 * ctx.Wel * ctx.ConnectorFu;

        // A zero resistance means the tension check has not run yet. This call also sets the
        // tension ratio and updates UnityCheckManager.
        if (ctx.BoltTensionResistance == 0)
        {
            BoltTensionResistanceCheck();
        }

        // Bending capacity drops linearly with the tension ratio and is clamped at zero when the
        // tension reaches the resistance.
        ctx.MnsSNIP = Math.Max(ctx.Mns0_SNIP * (1 - ctx.BoltTensionForce / ctx.BoltTensionResistance), 0);

        // The coefficient "a" should be taken equal to 2 for hinge on the side of the concrete and the reinforcing bar 
        // (Table 1, No. 9 from "p. 151 SNIP 2.03.01-84* Heavy Concrete Structures")
        ctx.GroutTh = fanchorGrid.BasePlateContact.Thickness;
        ctx.AlphaM = 2;
        // Example: d = 0.024 m, grout 0.03 m, base plate 0.03 m gives (0.012 + 0.03 + 0.015) / 2 =
        // 0.0285 m.
        ctx.LeverArm = (0.5 * ctx.ConnectorDiameter + ctx.GroutTh + 0.5 * ctx.BasePlateTh) / ctx.AlphaM;
        ctx.BoltShearResistanceAnchorLeverArm = ctx.MnsSNIP / ctx.LeverArm * ctx.GammaB_ShearSNIP * ctx.PhiBoltTensionShear;
        ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchorLeverArm;
        UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Shear);
    }

    /// <summary>
    /// Finds the governing edge segment for shear breakout in this load case. It loops over the
    /// critical segments, builds the SNIP edge-failure resistance for each, and keeps the segment
    /// with the highest ratio.
    /// </summary>
    public void ConcreteShearBreakOutResistanceCheck()
    {
        ctx.CoeffK3EdgeFailure_SNIP = isCrackedConcrete ? 2 : 2.8;
        ctx.Hc = concreteBlock.Depth;
        // Example: d = 0.02 m gives min(Hemb, 0.24 m); d = 0.03 m gives min(Hemb, max(0.24, 0.3))
        // = min(Hemb, 0.3 m).
        ctx.Lf = ctx.ConnectorDiameter <= 0.024 ? Math.Min(ctx.Hemb, 12 * ctx.ConnectorDiameter) : Math.Min(ctx.Hemb, Math.Max(8 * ctx.ConnectorDiameter, 0.3));

        anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var criticalSegmentsLoadCaseIntegralForces);
        ctx.ShearBreakOutForce = CalculatorUtil.CalculateGridIntegralShearForce(criticalSegmentsLoadCaseIntegralForces);

        anchorGeom.IsLoadCaseGridTooDistantFromSegment.TryGetValue(ctx.LoadCaseId, out var isLoadCaseGridTooDistantFromSegment);

        anchorGeom.AvcAreas.TryGetValue(ctx.LoadCaseId, out var segmentAvcListCalc);

        var normVector = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);

        foreach (var currSegLoadCaseIntegralForce in criticalSegmentsLoadCaseIntegralForces)
        {
            // Skips segments with no integral force and segments flagged as too far from the grid
            // for this load case. A missing flag set means no segment is flagged.
            if (currSegLoadCaseIntegralForce.Value == 0 ||
                (isLoadCaseGridTooDistantFromSegment != null && isLoadCaseGridTooDistantFromSegment.Contains(currSegLoadCaseIntegralForce.Key)))
            {
                continue;
            }

            var avcAncList = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.ListOfAvcAnchorIDs,
                currSegLoadCaseIntegralForce.Key,
                ctx.Id);
            // No anchors of this connector belong to the segment's breakout area, so the segment
            // is skipped.
            if (avcAncList == null)
            {
                continue;
            }

            // Vu^0 = FEd / nI
            segmentShearForces.TryGetValue(currSegLoadCaseIntegralForce.Key, out double segmentShearForce);

            var segmentAvcListCalcGroup = CalculatorUtil.GetSegmentDictionaryValue(segmentAvcListCalc, currSegLoadCaseIntegralForce.Key, ctx.Id);

            double Avc = segmentAvcListCalcGroup.AvcArea;
            double c1 = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaNorm, currSegLoadCaseIntegralForce.Key);
            double caReduction = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaReductionsPerLoadCase,
                currSegLoadCaseIntegralForce.Key, ctx.LoadCaseId);
            // c1 is the segment's edge distance minus its load-case reduction. A negative value
            // marks the check failed, sets the resistance to NaN and leaves the method before
            // UnityCheckManager is updated.
            c1 -= caReduction;
            if (c1 < 0)
            {
                ctx.ConcreteConeCheckInShearFailed = true;
                ctx.ConcreteShearBreakOutResistance = double.NaN;
                return;
            }

            double caPerp = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerp, currSegLoadCaseIntegralForce.Key);
            double caPerpMax = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerpMax, currSegLoadCaseIntegralForce.Key);
            double eccV = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.GridLoadCaseIntegralForceEccentricities,
                currSegLoadCaseIntegralForce.Key, ctx.LoadCaseId);
            Vector3D shearForceVec = CalculatorUtil.ExtractShearBreakOutForce(segmentAvcListCalcGroup, currSegLoadCaseIntegralForce.Key, ctx.LoadCaseId, avcAncList);
            double shearBreakOutForce = shearForceVec.Magnitude;
            double alphaV = CalculatorUtil.CalculateShearBreakoutAlphaV(shearForceVec, currSegLoadCaseIntegralForce.Key, normVector);
            double sShearBreakout = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.Spacings, currSegLoadCaseIntegralForce.Key);

            int criticalAvcSegmentIndex = criticalSegmentsLoadCaseIntegralForces.Keys.ToList().IndexOf(currSegLoadCaseIntegralForce.Key);

            // Example: c1 = 0.2 m, c2 = 0.15 m, Hc = 0.5 m gives psiSv = 0.7 + 0.3 * 0.15 / 0.3 =
            // 0.85 and psiHv = max(1, √0.6) = 1.
            double psiSv = Math.Min(0.7 + 0.3 * caPerp / 1.5 / c1, 1);
            double psiHv = Math.Max(1, Math.Sqrt(1.5 * c1 / ctx.Hc));
            double psiEcv = Math.Min(1 / (1 + eccV / 1.5 / c1), 1);
            // Never below 1: alphaV = 0 gives exactly 1, and the factor grows as the force turns
            // from the edge normal.
            double psiAlphaV = Math.Max(Math.Sqrt(1 / (Math.Pow(Math.Cos(alphaV), 2) + Math.Pow(0.4 * Math.Sin(alphaV), 2))), 1);
            ctx.PsiRev = 1;
            // Example: c1 = 0.2 m gives Acv0 = 4.5 * 0.04 = 0.18 m².
            double Acv0 = 4.5 * Math.Pow(c1, 2);

            // Example: Lf = 0.24 m and c1 = 0.2 m gives CoeffAlpha = 0.1 * √1.2 ≈ 0.11.
            double CoeffAlpha = 0.1 * Math.Pow(ctx.Lf / c1, 0.5);
            double CoeffBeta = 0.1 * Math.Pow(ctx.ConnectorDiameter / c1, 0.2);
            double Vrkc0 = ctx.CoeffK3EdgeFailure_SNIP * Math.Pow(ctx.ConnectorDiameter * 1000.0, CoeffAlpha) *
                           Math.Pow(ctx.Lf * 1000.0, CoeffBeta) * Math.Sqrt(ctx.Fc / 1e6) * Math.Pow(c1 * 1000.0, 1.5);

            //Vrkc
            double tmpConcreteShearBreakOutResistance = Vrkc0 / ctx.GammaBt_SNIP / ctx.GammaVc_SNIP
                * Avc / Acv0 * psiSv * psiHv * psiAlphaV * psiEcv * ctx.PsiRev;

            double UStemp = shearBreakOutForce / tmpConcreteShearBreakOutResistance;
            // Compared with the ratio already in the result object, so only a larger ratio
            // replaces the stored governing values.
            if (UStemp > ctx.UnityCheckConcreteShearBreakOutRes)
            {
                ctx.Acv = Avc;
                ctx.Acv0 = Acv0;
                ctx.EccV = eccV;
                ctx.SshearBreakout = sShearBreakout;
                ctx.C1 = c1;
                ctx.C2 = caPerp;
                ctx.CaPerpMax = caPerpMax;
                ctx.CaReduction = caReduction;
                ctx.PsiSv = psiSv;
                ctx.PsiHv = psiHv;
                ctx.PsiEcv = psiEcv;
                ctx.AlphaV = alphaV;
                ctx.PsiAlphaV = psiAlphaV;
                ctx.Vrkc0 = Vrkc0;
                ctx.CoeffAlpha = CoeffAlpha;
                ctx.CoeffBeta = CoeffBeta;
                ctx.ConcreteShearBreakOutResistance = tmpConcreteShearBreakOutResistance;
                ctx.UnityCheckConcreteShearBreakOutRes = UStemp;
                ctx.CriticalAvcSegmentIndex = criticalAvcSegmentIndex;
                ctx.ListOfAvcAnchorIDs = avcAncList;
                ctx.CriticalSegmentShearConeBreakoutForce = shearBreakOutForce;
                // The reduced-edge flag is overwritten only when the geometry has an entry for
                // this segment.
                if (anchorGeom.IsCa1Reduced.TryGetValue(currSegLoadCaseIntegralForce.Key, out var isCa1Reduced))
                {
                    ctx.IsCa1ReducedInAvcCalculation = isCa1Reduced;
                }
            }
        }

        UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteShearBreakOutRes, UnityCheckType.Shear);
    }

    /// <summary>
    /// Pry-out resistance = k * the basic cone resistance built from the default geometry, which is
    /// reduced by the area ratio and the edge and shell factors. The force is ShearBreakOutForce,
    /// which ConcreteShearBreakOutResistanceCheck sets.
    /// </summary>
    public void ConcreteShearPryOutResistanceCheck()
    {
        double psiSvDefault = Math.Min(0.7 + 0.3 * anchorGeom.DefaultCaMin / 1.5 / anchorGeom.DefaultHeff, 1);
        double psiHvDefault = Math.Min(0.5 + anchorGeom.DefaultHeff / 200.0 * 1000.0, 1);
        double psiAlphaVDefault = 1;
        // 9 * Heff² is the square of the critical spacing 3 * Heff, as in the cone check.
        double Avc0 = 9 * Math.Pow(anchorGeom.DefaultHeff, 2);
        double nrkc = ctx.CoeffK1ConeBreakOut * Math.Sqrt(ctx.Fc / 1e6) * Math.Pow(anchorGeom.DefaultHeff * 1000.0, 1.5);
        ctx.NrkcDefault = nrkc / ctx.GammaBt_SNIP * anchorGeom.DefaultAnc / Avc0 * psiSvDefault * psiHvDefault * psiAlphaVDefault;

        ctx.ConcretePryOutfailureResistance = ctx.CoeffPryOutK_SNIP * ctx.NrkcDefault / ctx.GammaVcpSNIP;
        ctx.UnityCheckPryOutfailureResistanceRes = ctx.ShearBreakOutForce / ctx.ConcretePryOutfailureResistance;
        UnityCheckManager.Update(ctx, ctx.UnityCheckPryOutfailureResistanceRes, UnityCheckType.Shear);
    }

    /// <summary>
    /// Runs both interaction checks, each of which updates UnityCheckManager itself, and keeps the
    /// larger value.
    /// </summary>
    public void InteractionTensionShearCheck()
    {
        InteractionTensionShearSteelCheck();
        InteractionTensionShearConcreteCheck();

        ctx.InteractionTensionShear = Math.Max(ctx.InteractionTensionShearSteel, ctx.InteractionTensionShearConcrete);
    }

    /// <summary>
    /// Compression capacity is set equal to the tension resistance of the bolt.
    /// </summary>
    public void StandOffCompressionCapacity(bool defaultCalculation = false)
    {
        BoltTensionResistanceCheck(defaultCalculation);
        ctx.CompressionResistance = ctx.BoltTensionResistance;
    }

    public void StandOffTensileCapacityCheck(bool defaultCalculation = false)
    {
        BoltTensionResistanceCheck(defaultCalculation);
    }

    public void StandOffShearCapacityCheck()
    {
        AnchorShearResistanceCheck();
    }

    /// <summary>
    /// ds³ / 6 is the plastic section modulus of a solid circle. Example: ds = 0.02 m gives
    /// 1.333e-6 m³. BoltMomentForce is only set for stand-off contact in GetStandOffProp.
    /// </summary>
    public void StandOffBendingCapacityCheck()
    {
        ctx.Wpl = Math.Pow(ctx.ds, 3) / (4 * 1.5);
        ctx.MomentResistance = ctx.Wpl * ctx.Rba_SNIP * ctx.PhiBoltTensionShear;
        ctx.UnityCheckBending = ctx.BoltMomentForce / ctx.MomentResistance;
        UnityCheckManager.Update(ctx, ctx.UnityCheckBending, UnityCheckType.Bending);
    }

    /// <summary>
    /// Takes the largest tension ratio and the largest shear ratio, each over the steel and
    /// concrete checks, and sums their 1.5 powers. Example: 0.6 and 0.5 give 0.465 + 0.354 ≈ 0.818.
    /// </summary>
    public void InteractionTensionShearSteelCheck()
    {
        double tensionUnityCheckMax = GetMaxUnityCheck(new List<double>
        {
            Math.Abs(ctx.UnityCheckTension), ctx.UnityCheckConcretePullOutRes, ctx.UnityCheckConeTensionRes
        });

        double shearUnityCheckMax = GetMaxUnityCheck(new List<double>
        {
            ctx.UnityCheckShearRes, ctx.UnityCheckPryOutfailureResistanceRes, ctx.UnityCheckConcreteShearBreakOutRes
        });

        ctx.InteractionTensionShearSteel = Math.Pow(tensionUnityCheckMax, 1.5) + Math.Pow(shearUnityCheckMax, 1.5);
        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.Bending);
    }

    /// <summary>
    /// Same 1.5-power interaction as the steel check, but only over the concrete failure modes.
    /// </summary>
    public void InteractionTensionShearConcreteCheck()
    {
        double tensionUnityCheckMax = GetMaxUnityCheck(new List<double>
        {
            ctx.UnityCheckConcretePullOutRes, ctx.UnityCheckConeTensionRes
        });
        
        double shearUnityCheckMax = GetMaxUnityCheck(new List<double>
        {
            ctx.UnityCheckPryOutfailureResistanceRes, ctx.UnityCheckConcreteShearBreakOutRes
        });

        ctx.InteractionTensionShearConcrete = Math.Pow(tensionUnityCheckMax, 1.5) + Math.Pow(shearUnityCheckMax, 1.5);
        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.Bending);
    }

    /// <summary>
    /// Linear sum of the axial ratio and the bending ratio. The tension force is taken as an
    /// absolute value, so compression also counts.
    /// </summary>
    public void StandOffInteractionTensionShearSteelCheck()
    {
        ctx.InteractionTensionShearSteel = +Math.Abs(ctx.BoltTensionForce) / ctx.BoltTensionResistance +
                                           ctx.BoltMomentForce / ctx.MomentResistance;
        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.Bending);
    }

    /// <summary>
    /// With positive tension, the cone and pull-out ratios enter the 1.5-power sum. Otherwise the
    /// concrete interaction is just the largest concrete shear ratio.
    /// </summary>
    public void StandOffInteractionTensionShearConcreteCheck()
    {
        if (ctx.BoltTensionForce > 0)
        {
            double tensionUnityCheckMax = GetMaxUnityCheck(new List<double>
            {
                ctx.UnityCheckConeTensionRes, ctx.UnityCheckConcretePullOutRes
            });
            double shearUnityCheckMax = GetMaxUnityCheck(new List<double>
            {
                ctx.UnityCheckPryOutfailureResistanceRes, ctx.UnityCheckConcreteShearBreakOutRes
            });
            ctx.InteractionTensionShearConcrete = Math.Pow(tensionUnityCheckMax, 1.5) + Math.Pow(shearUnityCheckMax, 1.5);
        }
        else
        {
            // Tension zero or compression : ignore concrete pullout
            double shearUnityCheckMax = GetMaxUnityCheck(new List<double>
            {
                ctx.UnityCheckPryOutfailureResistanceRes, ctx.UnityCheckConcreteShearBreakOutRes
            });
            ctx.InteractionTensionShearConcrete = shearUnityCheckMax;
        }

        UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.Bending);
    }

    /// <summary>
    /// A zero value in the connection setup means "not set" and is replaced by the default. This
    /// must run after isCrackedConcrete is assigned, because it picks k1 from it.
    /// </summary>
    private void GetFactors()
    {
        ctx.GammaB_ShearSNIP = UtilSNIP.GetGamaB_Shear(accuracyClassSNIP, numOfBolts);

        // если коэффициент не указан в профиле, то принимается его самое строгое значение
        ctx.CoeffK0SNIP = connectionSetup.AnchorsLoadTypeSNIP == 0 ? 1.05 : connectionSetup.AnchorsLoadTypeSNIP;
        ctx.GammaBt_SNIP = connectionSetup.GammaBt == 0 ? 1.5 : connectionSetup.GammaBt;
        ctx.GammaNc_SNIP = connectionSetup.GammaNc == 0 ? 1.2 : connectionSetup.GammaNc;
        ctx.GammaNp_SNIP = connectionSetup.GammaNp == 0 ? 1.2 : connectionSetup.GammaNp;

        // Shear gammas default to 1 and the pry-out factor k defaults to 2.
        ctx.GammaVc_SNIP = connectionSetup.GammaVc == 0 ? 1 : connectionSetup.GammaVc;
        ctx.GammaVcpSNIP = connectionSetup.GammaVcp == 0 ? 1 : connectionSetup.GammaVcp;
        ctx.CoeffPryOutK_SNIP = connectionSetup.CoeffPryOutK == 0 ? 2 : connectionSetup.CoeffPryOutK;

        // k1 is 8.4 for cracked and 11.8 for uncracked concrete; it feeds both the cone and the
        // pry-out resistances.
        ctx.CoeffK1ConeBreakOut = isCrackedConcrete ? 8.4 : 11.8;
    }

    /// <summary>
    /// The axial force comes from the first shear plane. The governing shear force is the largest
    /// over all planes, and bearing forces are kept per plane.
    /// </summary>
    private void ExtractTensionShearForces(BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes)
    {
        ctx.BoltTensionForce = anchorBoltInternalForcesShearPlanes.FirstOrDefault().N;

        ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(anchorBoltInternalForcesShearPlanes);
        ctx.BoltShearForce = ctx.BoltShearForces.Max();

        this.shearForceVec = CalculatorUtil.CalculateShearForceVec(anchorBoltInternalForcesShearPlanes);

        ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
    }

    /// <summary>
    /// The accuracy class and the bolt count feed the SNIP gamma factors computed in GetFactors.
    /// </summary>
    private void GetBoltProperties()
    {
        this.numOfBolts = this.fanchorGrid.Fasteners.Count;
        this.accuracyClassSNIP = UtilSNIP.GetAccuracyClassSNIP(this.connector);
    }

    /// <summary>
    /// Design tension and shear strengths come from the connector's fu and fy. Example for Rba: fy
    /// = 235 MPa gives 188 MPa.
    /// </summary>
    private void GetMaterialProperties()
    {
        ctx.Rbt_SNIP = UtilSNIP.GetDesignTensileStrength(connector.Properties.fu);
        ctx.Rbs_SNIP = UtilSNIP.GetDesignShearStrength(connector.Properties.fy, connector.Properties.fu);
        // Rba - [p.7 SNIP 2.03.01-84*] Расчетное сопротивление растяжению анкерных болтов, значение принимается равным 0,8R y
        // Коэффициент m k и условия работы фундаментных болтов не учитываются.
        ctx.Rba_SNIP = 0.8 * ctx.ConnectorFy;
    }

    /// <summary>
    /// Head bearing area for the pull-out check. Anchor types other than these two leave Ah and the
    /// washer values untouched.
    /// </summary>
    private void GetAnchorGeomProp()
    {
        switch (ctx.AnchorType)
        {
            case AnchorType.WASHERSQUARE:
                // Example: dh = 0.08 m, d = 0.024 m gives a washer thickness of about 0.0093 m and
                // Ah = π/4 * (0.0064 − 0.000576) ≈ 0.00457 m².
                ctx.dh = ctx.AnchorTypeSize;
                ctx.WasherThickness = (ctx.dh - ctx.ConnectorDiameter) / 6;
                // p.9 pic.2
                ctx.Ah = Math.PI / 4 * (Math.Pow(ctx.dh, 2) - Math.Pow(ctx.ConnectorDiameter, 2));
                break;
            case AnchorType.FLATPLATE:
                // p.9 pic.5
                ctx.Ah = Math.Pow(ctx.AnchorTypeSize, 2) - Math.PI / 4 * Math.Pow(ctx.ConnectorDiameter, 2);
                break;
        }
    }

    /// <summary>
    /// ds is the diameter of a circle with the tensile area. Example: At = 353e-6 m² gives ds ≈
    /// 0.0212 m. Needs BoltShearForces, so it must follow ExtractTensionShearForces.
    /// </summary>
    private void GetStandOffProp()
    {
        ctx.ds = Math.Sqrt(4 * ctx.ConnectorTensileArea / Math.PI);
        ctx.BasePlateTh = fanchorGrid.BasePlate.Thickness;
        if (fanchorGrid.BasePlateContact != null && fanchorGrid.BasePlateContact.Type == BasePlateContactType.STAND_OFF)
        {
            ctx.GroutTh = fanchorGrid.BasePlateContact.Thickness;
            // Gap = grout + d/2 + plate/2, the lever arm of the shear on a stand-off bolt. The
            // bending moment is the largest plane shear times this gap.
            ctx.StandOffGap = ctx.LeverArmShear = fanchorGrid.BasePlateContact.Thickness + ctx.ConnectorDiameter / 2.0 + fanchorGrid.BasePlate.Thickness / 2.0;
            ctx.BoltMomentForce = Math.Abs(ctx.BoltShearForces.Max()) * ctx.StandOffGap;
        }
    }

    /// <summary>
    /// Drops ratios that are zero, infinite or NaN (not computed or failed), then returns the
    /// largest of the rest, or 0 when none remain. It removes items from the list passed in, so
    /// callers pass fresh lists.
    /// </summary>
    private double GetMaxUnityCheck(List<double> unityChecks)
    {
        unityChecks.RemoveAll((u) => u == 0 || double.IsInfinity(u) || double.IsNaN(u));

        if (!unityChecks.Any())
        {
            return 0;
        }

        return unityChecks.Max();
    }

    

    /// <summary>
    /// Copies connector, load-case and grid data into the result object and fields, then derives
    /// forces and properties. Order matters: isCrackedConcrete must precede GetFactors, and
    /// ExtractTensionShearForces must precede GetStandOffProp.
    /// </summary>
    public void Initialize(IConnector connector,
        IList<IOpenConnectorGridPart> allConnectedPlates,
        KeyValuePair<int, string> loadCase,
        BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes,
        IInternalForce integralForce,
        IOpenAnchorGrid anchorGrid,
        AnchorGeometryData anchorGeometryData,
        IList<double> edgeDistances,
        IList<double> interDistances,
        bool areBasePlatesAnchorsOfSameType,
        IDictionary<int, IMatrix44> boltsLCS,
        IAnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates)
    {
        ctx.CodeType = CodeType.CODE_SNIP;
        ctx.Anchor = true;
        ctx.AnchorType = anchorGrid.AnchorTypeData;
        ctx.AnchorTypeSize = anchorGrid.AnchorTypeDataSize;
        ctx.Id = connector.UniqueId;
        ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId;
        ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

        ctx.LoadCaseId = loadCase.Key;
        ctx.LoadCase = loadCase.Value;
        ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
        ctx.ShearPlaneThread = anchorGrid.ShearPlaneThread;
        ctx.ConnectorFu = connector.Properties.fu;
        ctx.ConnectorFy = connector.Properties.fy;
        ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
        ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
        ctx.ConnectorDiameter = connector.Properties.Diameter;
        ctx.BoreHoleDiameter = connector.Properties.BoreHole;
        ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
        // The same GammaC from the steel setup serves as both phi for tension and shear and
        // PhiNsSNIP.
        ctx.PhiBoltTensionShear = this.steelSetup.GammaC;
        ctx.PhiNsSNIP = this.steelSetup.GammaC;
        ctx.Fc = anchorGrid.ConcreteBlock.Material.Fc;
        ctx.Hemb = connector.Length; // [m]

        ctx.BasePlateContactType = anchorGrid.BasePlateContact == null ? BasePlateContactType.NO_CONTACT : anchorGrid.BasePlateContact.Type;
        ctx.ConeBreakoutCheckType = connectionSetup.ConeBreakoutCheckType;
        ctx.AreBasePlatesAnchorsOfSameType = areBasePlatesAnchorsOfSameType;
        ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInTension(connector);
        ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInShear(connector);
        this.boltsLCS = boltsLCS;
        this.connector = connector;
        this.allConnectedPlates = allConnectedPlates;
        this.fanchorGrid = anchorGrid;
        this.concreteBlock = anchorGrid.ConcreteBlock;
        this.anchorGeom = anchorGeometryData;
        this.edgeDistances = edgeDistances;
        this.interDistances = interDistances;

        isCrackedConcrete = connectionSetup.CrackedConcrete;

        this.ExtractTensionShearForces(anchorBoltInternalForcesShearPlanes);
        this.segmentShearForces = CalculatorUtil.CalculateSegmentShearForces(anchorBoltInternalForcesShearPlanes, anchorGrid.ConcreteBlock, anchorGrid.LCS);

        this.GetBoltProperties();
        this.GetFactors();
        this.GetAnchorGeomProp();
        this.GetMaterialProperties();
        this.GetStandOffProp();

        CalculatorUtil.GetShearForceTransferMethod(anchorGrid, ctx);
        CalculatorUtil.CalculateIntegralForces(integralForce, ctx);
    }

    /// <summary>
    /// The anchorage type derived from the result object receives this calculator, and afterwards
    /// the overall check status is set from the collected ratios.
    /// </summary>
    public void ExecuteChecks()
    {
        AnchorageTypeFactory.GetAnchorageType(ctx).ExecuteResistanceChecks(this);
        UnityCheckManager.SetCheckStatus(ctx);
    }
}
