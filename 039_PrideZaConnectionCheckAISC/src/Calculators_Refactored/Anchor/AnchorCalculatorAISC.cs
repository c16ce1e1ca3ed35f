/*
 * Computes the AISC steel and concrete resistances and unity checks for one anchor under one load
 * case, writing every input, intermediate factor and result into the shared AnchorCheckResDataExt
 * context. Initialize must run first. It copies connector, anchor grid, concrete block and setup
 * data into the context, extracts the anchor's axial, shear and bearing forces, and derives
 * strengths, bearing areas and cracking factors. ExecuteChecks then selects an anchorage type from
 * the context and hands this calculator to it to run the resistance checks. Each check stores its
 * resistance and ratio and reports the ratio to UnityCheckManager under an axial, shear or
 * compression category. The interaction checks combine ratios that earlier checks left in the
 * context, so they must run after those checks.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using GALVENO.StructModel.Libraries.Material;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using System;
using System.Collections.Generic;
using System.Linq;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
    public class AnchorCalculatorAISC : IAnchorCalculatorAISC
    {
        /// <summary>
        /// Shared result context. Initialize fills its inputs, each check writes its factors,
        /// resistance and ratio into it, and later checks read values that earlier ones stored
        /// there.
        /// </summary>
        private readonly AnchorCheckResDataExt ctx;

        protected IConnector connector { get; set; }
        protected IOpenAnchorGrid fanchorGrid { get; set; }

        private IConcreteBlock concreteBlock { get; set; }

        protected IInternalForce integralForce { get; set; }

        /// <summary>
        /// allConnectedPlates[i] pairs with edgeDistances[i] and with ctx.BoltBearForces[i].
        /// AnchorBearingResistanceCheck relies on these three lists sharing one index order.
        /// </summary>
        protected IList<IOpenConnectorGridPart> allConnectedPlates { get; set; }
        protected IList<double> edgeDistances { get; set; }

        private BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes { get; set; }

        private Vector3D shearForceVec { get; set; }
        private AnchorGeometryData anchorGeom { get; set; }
        private ISteelSetupAISC steelSetupAISC { get; set; }
        /// <summary>
        /// Assigned only in ExecuteChecks, and only for stand-off anchors. The StandOff* check
        /// methods dereference it, so they can run only after that assignment.
        /// </summary>
        private IStandOffAnchorSubcodeChecksAISC standOffAnchorSubcodeChecksAISC { get; set; }
        /// <summary>
        /// Shear force per concrete edge segment, built in Initialize from the shear planes, the
        /// concrete block and the grid coordinate system.
        /// </summary>
        private IDictionary<ISegment3D, double> segmentShearForces { get; set; }
        private IDictionary<int, IMatrix44> boltsLCS { get; set; }
        /// <summary>
        /// Drives ctx.Asd and chooses which stand-off subcode checks implementation the factory
        /// returns.
        /// </summary>
        private readonly AmericanSubcode designSubcode;

        /// <summary>
        /// Only stores the context and subcode; no values are computed until Initialize is called.
        /// </summary>
        public AnchorCalculatorAISC(AnchorCheckResDataExt ctx, AmericanSubcode designSubcode)
        {
            this.ctx = ctx;
            this.designSubcode = designSubcode;
        }

        /// <summary>
        /// Must be called once per anchor and load case before any check. The order of the trailing
        /// calls matters. Forces are extracted before GetStandOffProp reads ctx.BoltShearForces.
        /// AnchorType and AnchorTypeSize are set before GetAnchorsGeomProp uses them.
        /// GetSetupValues stores steelSetupAISC, which GetCoefficients and ExecuteChecks later
        /// need.
        /// </summary>
        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes,
            AnchorGeometryData anchorGeometryData, IInternalForce integralForce, IConnectionSetup connecionSetup, IOpenAnchorGrid fanchorGrid, bool areBasePlatesAnchorsOfSameType, IList<IOpenConnectorGridPart> allConnectedPlates, IList<double> edgeDistances,
            IDictionary<int, IMatrix44> boltsLCS, IAnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates)
        {
            this.boltsLCS = boltsLCS;
            this.connector = connector;
            this.edgeDistances = edgeDistances;
            this.concreteBlock = fanchorGrid.ConcreteBlock;
            this.anchorBoltInternalForcesShearPlanes = anchorBoltInternalForcesShearPlanes;
            this.allConnectedPlates = allConnectedPlates;
            this.anchorGeom = anchorGeometryData;
            this.fanchorGrid = fanchorGrid;
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.AnchorLabel + connector.UniqueId.ToString();
            ctx.BoltAssemblyName = this.connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            // When the grid has no base plate contact, the type defaults to Standard, so only an
            // explicit StandOff contact enables the stand-off path.
            ctx.BasePlateContactType = fanchorGrid.BasePlateContact?.Type ?? BasePlateContactType.Standard;
            ctx.AreStandOffAnchors = ctx.BasePlateContactType == BasePlateContactType.StandOff;

            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.ConnectorFy = connector.Properties.fy;
            ctx.ConnectorFu = connector.Properties.fu;
            ctx.ConnectorE = connector.Properties.E;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;

            // The full connector length serves as embedment depth;
            // ConcreteShearBreakOutResistanceCheck later uses it to cap ShearBearingLength.
            ctx.Hemb = this.connector.Length;

            // One entry per shear plane. ExtractTensionShearForces takes the axial force from the
            // first plane only.
            ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
            ctx.AnchorType = fanchorGrid.AnchorTypeData;
            ctx.AnchorTypeSize = fanchorGrid.AnchorTypeDataSize;
            ctx.HookLength = GetAnchorHookLength(connector, fanchorGrid);

            ctx.AreBasePlatesAnchorsOfSameType = areBasePlatesAnchorsOfSameType;
            // Interaction flags are resolved here per connector, so the checks only read booleans
            // from the context.
            ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInTension(connector);
            ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInShear(connector);
            ctx.Asd = designSubcode.IsASD();

            // Must precede the segment force calculation and GetStandOffProp, which both depend on
            // the forces this call stores.
            ExtractTensionShearForces();

            this.segmentShearForces = CalculatorUtil.CalculateSegmentShearForces(anchorBoltInternalForcesShearPlanes, fanchorGrid.ConcreteBlock, fanchorGrid.LCS);
            CalculatorUtil.CalculateIntegralForces(integralForce, ctx);

            GetConcreteBlockProp();
            GetAnchorTensileStrength();
            GetAnchorsGeomProp();
            GetStandOffProp();
            GetSetupValues(connecionSetup);
            GetConcreteConditionsModificationFactors(connecionSetup.CrackedConcrete);

            // Runs after the forces and geometry are in ctx, since the transfer method is written
            // into the same context.
            CalculatorUtil.GetShearForceTransferMethod(fanchorGrid, ctx);
        }

        /// <summary>
        /// The hook length factor is capped at 4.5 before being scaled by the diameter. Example:
        /// factor 6 and diameter 0.02 give min(6, 4.5) × 0.02 = 0.09.
        /// </summary>
        private static double GetAnchorHookLength(IConnector connector, IOpenAnchorGrid fanchorGrid)
        {
            return Math.Min(fanchorGrid.AnchorHookLength, 4.5) * connector.Properties.Diameter;
        }

        /// <summary>
        /// Steel tension resistance is Phi × tensile area × Futa. With defaultCalculation true,
        /// only the resistance is stored and no ratio is reported. The ratio uses the signed
        /// tension force.
        /// </summary>
        public void BoltTensionResistanceCheck(bool defaultCalculation = false)
        {
            ctx.BoltTensionResistance = ctx.Phi * ctx.ConnectorTensileArea * ctx.Futa;
            if (!defaultCalculation)
            {
                ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
                UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.Axial);
            }
        }

        /// <summary>
        /// Steel shear resistance uses 0.6 of the tensile strength on the tensile area. The
        /// reported ratio is the largest per-plane shear force over this resistance.
        /// </summary>
        public void AnchorShearResistanceCheck()
        {
            ctx.BoltShearResistanceAnchor = ctx.PhiShear * 0.6 * ctx.ConnectorTensileArea * ctx.Futa;
            ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Shear);
        }

        /// <summary>
        /// Same steel shear resistance as AnchorShearResistanceCheck, further multiplied by 0.8.
        /// </summary>
        public void AnchorShearResistanceCheckLeverArm()
        {
            ctx.BoltShearResistanceAnchor = 0.8 * ctx.PhiShear * 0.6 * ctx.ConnectorTensileArea * ctx.Futa;
            ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Shear);
        }

        /// <summary>
        /// Copies the cone geometry into ctx and returns the nominal breakout strength without Phi;
        /// the caller applies Phi.
        /// </summary>
        private double ConeTensionBreakoutResistanceCheckBase()
        {
            ctx.ListOfAncAnchorIDs = anchorGeom.ListOfAncAnchorIDs;
            ctx.Heff = anchorGeom.Heff;
            ctx.IsHeffReduced = anchorGeom.HeffReduction != 0;
            ctx.HeffReduction = anchorGeom.HeffReduction;
            ctx.CaMin = anchorGeom.CaMin;
            ctx.CaMax = anchorGeom.CaMax;
            ctx.S_AncMax = Math.Max(anchorGeom.SxAnc, anchorGeom.SyAnc);
            ctx.FtAnc = anchorGeom.Ft;

            // A negative effective depth flags the cone check as failed and yields NaN. That NaN
            // then propagates through ConeTensionBreakoutResistanceCheck into its ratio.
            if (ctx.Heff < 0)
            {
                ctx.ConcreteConeCheckInTensionFailed = true;
                return Double.NaN;
            }

            // Eccentricity factor per axis. Example: eNx = 0.05 and Heff = 0.3 give 1 / (1 + 0.1 /
            // 0.9) = 0.9.
            ctx.PsiEcNx = 1.00 / (1.00 + 2.00 * anchorGeom.eNx / 3.00 / ctx.Heff);
            ctx.PsiEcNy = 1.00 / (1.00 + 2.00 * anchorGeom.eNy / 3.00 / ctx.Heff);
            ctx.PsiEcn = ctx.PsiEcNx * ctx.PsiEcNy;
            ctx.EccNx = anchorGeom.eNx;
            ctx.EccNy = anchorGeom.eNy;
            ctx.EccN = Math.Sqrt(Math.Pow(anchorGeom.eNx, 2) + Math.Pow(anchorGeom.eNy, 2));
            // Edge factor, capped at 1. Example: CaMin = 0.225 and Heff = 0.3 give 0.7 + 0.3 ×
            // 0.225 / 0.45 = 0.85.
            ctx.PsiEdn = Math.Min(0.7 + 0.3 * anchorGeom.CaMin / 1.5 / ctx.Heff, 1.00);
            ctx.CoeffKc = 10.00;
            // Projected area of a single anchor far from edges. Example: Heff = 0.3 gives 9 × 0.09
            // = 0.81.
            ctx.Anc0 = 9.00 * Math.Pow(ctx.Heff, 2);
            ctx.Anc = anchorGeom.Anc;
            ctx.Nb = ctx.CoeffKc * ctx.lambdaA * Math.Sqrt(ctx.Fc / 1000) *
                Math.Pow(ctx.Heff, 1.5) * 1000.00;       // influence of crackng will be considered outside this function
            // Nominal strength = (Anc / Anc0) × PsiEcn × PsiEdn × PsiCn × Nb. PsiCn must already
            // be set by GetConcreteConditionsModificationFactors.
            return ctx.Anc / ctx.Anc0 * ctx.PsiEcn * ctx.PsiEdn * ctx.PsiCn * ctx.Nb;
        }

        public void ConeTensionBreakoutResistanceCheck()
        {
            ctx.ConeBreakoutResistance = ctx.Phi * ConeTensionBreakoutResistanceCheckBase();
            // The ratio uses the grid tension force FtAnc rather than this anchor's own force,
            // because the cone resists the anchor group.
            ctx.UnityCheckConeTensionRes = ctx.FtAnc / ctx.ConeBreakoutResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckConeTensionRes, UnityCheckType.Axial);
        }

        public void ConcretePullOutResistanceCheck()
        {
            // Hooked anchors use hook length × diameter. All other types use the bearing area
            // Abrg, which is zero for Straight anchors, so their pull-out resistance is zero.
            if (ctx.AnchorType == AnchorType.Hooked)
                ctx.Npr = 0.9 * ctx.Fc * ctx.HookLength * ctx.ConnectorDiameter;
            else
                ctx.Npr = 8.0 * ctx.Abrg * ctx.Fc;

            ctx.ConcretePullOutResistance = ctx.Phi * ctx.PsiCp * ctx.Npr;
            // Math.Max clamps a compressive (negative) anchor force to a zero ratio.
            ctx.UnityCheckConcretePullOutRes = Math.Max(ctx.BoltTensionForce / ctx.ConcretePullOutResistance, 0);
            UnityCheckManager.Update(ctx, ctx.UnityCheckConcretePullOutRes, UnityCheckType.Axial);
        }

        public void ConcreteSideFaceBlowOutResistanceCheck()
        {
            ctx.S_AncMin = CalculatorUtil.GetMinimumSpacingBetweenAnchorsForSidefaceBlowoutCalculation(anchorGeom);
            ctx.CaMax = anchorGeom.CaMax;
            ctx.CaMin = anchorGeom.CaMin;
            // Factor from the edge distance ratio, kept between 0.5 and 1. Example: CaMax = CaMin
            // gives (1 + 1) / 4 = 0.5, and CaMax = 3 × CaMin gives 1.
            double PsiRed1 = Math.Max(Math.Min((1 + anchorGeom.CaMax / anchorGeom.CaMin) / 4, 1), 0.5);
            // Factor from anchor spacing, capped at 1. Example: spacing 0 gives 0.5, and spacing 6
            // × CaMin gives 1. The smaller of the two factors is kept.
            double PsiRed2 = Math.Min((1 + ctx.S_AncMin / 6 / anchorGeom.CaMin) / 2, 1);
            ctx.SideFaceReduction = Math.Min(PsiRed1, PsiRed2);

            // Phi is applied inside Nsb here, unlike the cone breakout, where the caller
            // multiplies it in.
            ctx.Nsb = ctx.Phi * 13.2855486740278 * anchorGeom.CaMin * Math.Sqrt(ctx.Abrg) * Math.Sqrt(ctx.Fc / 1.0E06) * 1.0E06;
            ctx.ConcreteEdgeFailureResistance = ctx.SideFaceReduction * ctx.Nsb;
            ctx.UnityCheckConcreteEdgefailureRes = Math.Max(ctx.BoltTensionForce / ctx.ConcreteEdgeFailureResistance, 0);
            UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteEdgefailureRes, UnityCheckType.Axial);
        }

        /// <summary>
        /// Evaluates each concrete edge segment loaded in this load case and keeps the factors of
        /// the segment with the highest ratio. The ratio is reset to 0 first, so with no qualifying
        /// segment a 0 ratio is reported.
        /// </summary>
        public void ConcreteShearBreakOutResistanceCheck()
        {
            ctx.UnityCheckConcreteShearBreakOutRes = 0;

            // Bearing length is limited to 8 diameters. Example: Hemb = 0.5 and d = 0.025 give
            // min(0.5, 0.2) = 0.2.
            ctx.ShearBearingLength = Math.Min(ctx.Hemb, 8 * connector.Properties.Diameter);

            anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out IDictionary<ISegment3D, double> segmentLoadCaseIntegralForces);
            ctx.ShearBreakOutForce = CalculatorUtil.CalculateGridIntegralShearForce(segmentLoadCaseIntegralForces);

            anchorGeom.IsLoadCaseGridTooDistantFromSegment.TryGetValue(ctx.LoadCaseId, out IList<ISegment3D> segmentsTooDistantFromGrid);
            anchorGeom.AvcAreas.TryGetValue(ctx.LoadCaseId, out IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>> avcAreasPerGravityLine);

            Vector3D crtBlockNormVec = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);

            // Segments are skipped when their integral force is zero, when they are listed as too
            // distant from the grid, or when no anchors of this connector belong to them.
            foreach (var segmentAndForce in segmentLoadCaseIntegralForces)
            {
                if (segmentAndForce.Value == 0)
                    continue;

                if (segmentsTooDistantFromGrid != null && segmentsTooDistantFromGrid.Contains(segmentAndForce.Key))
                    continue;

                IList<int> anchorsInSegment = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.ListOfAvcAnchorIDs, segmentAndForce.Key, ctx.Id);

                if (anchorsInSegment == null)
                    continue;

                segmentShearForces.TryGetValue(segmentAndForce.Key, out double segmentForce);
                ShearBreakoutAreaSegmentAnchorGroup avcArea = CalculatorUtil.GetSegmentDictionaryValue(avcAreasPerGravityLine, segmentAndForce.Key, ctx.Id);

                double avcAreaForSingleAnchor = avcArea.AvcArea;
                double caNorm = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaNorm, segmentAndForce.Key);
                double caReduction = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaReductionsPerLoadCase, segmentAndForce.Key, ctx.LoadCaseId);

                //Reduce value
                caNorm -= caReduction;

                //When caNorm is smaller than 0, the anchor is too close to the segment border
                if (caNorm < 0)
                {
                    // Returns before UnityCheckManager.Update, so the resistance stays NaN and no
                    // shear breakout ratio is reported for this call.
                    ctx.ConcreteConeCheckInShearFailed = true;
                    ctx.ConcreteShearBreakOutResistance = Double.NaN;
                    return;
                }

                double caPerp = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerp, segmentAndForce.Key);
                double caPerpMax = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerpMax, segmentAndForce.Key);
                double eccMagnitude = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.GridLoadCaseIntegralForceEccentricities, segmentAndForce.Key, ctx.LoadCaseId);

                Vector3D shearBreakOutForce = CalculatorUtil.ExtractShearBreakOutForce(avcArea, segmentAndForce.Key, ctx.LoadCaseId, anchorsInSegment);

                double segmentShearBreakoutForce = shearBreakOutForce.Magnitude;
                double alphaV = CalculatorUtil.CalculateShearBreakoutAlphaV(shearBreakOutForce, segmentAndForce.Key, crtBlockNormVec);

                double spacing = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.Spacings,
                    segmentAndForce.Key);

                // Position of the segment in the dictionary's key order, stored so results can
                // point to the critical segment.
                int indexOfSegmentInList = segmentLoadCaseIntegralForces.Keys.ToList().IndexOf(segmentAndForce.Key);

                // Eccentricity factor based on caNorm instead of Heff. Example: ecc = 0.05 and
                // caNorm = 0.3 give 0.9.
                double psiAveN = 1.00 / (1.00 + 2.00 * eccMagnitude / 3.00 / caNorm);
                double psiEdV = Math.Min(0.7 + 0.3 * caPerp / 1.5 / caNorm, 1.00);
                // Thin-member factor, never below 1. Example: caNorm = 0.2 and Hc = 0.15 give
                // √(0.3 / 0.15) ≈ 1.41, while Hc ≥ 1.5 × caNorm gives 1.
                double psiHv = Math.Max(1.00, Math.Sqrt(1.5 * caNorm / ctx.Hc));
                // Load-angle factor. Example: alphaV = 0 gives 1, and alphaV = π/2 gives √(1 /
                // 0.25) = 2.
                double psiAlphaV = Math.Sqrt(1.00 / (Math.Pow(Math.Cos(alphaV), 2) + Math.Pow(0.5 * Math.Sin(alphaV), 2)));
                // Reference area for a single anchor. Example: caNorm = 0.2 gives 4.5 × 0.04 =
                // 0.18.
                double avcA0 = 4.5 * Math.Pow(caNorm, 2);

                double vbrBySquare = 0.581242749699657 * Math.Pow((ctx.ShearBearingLength / ctx.ConnectorDiameter), 0.2) * ctx.lambdaA * Math.Sqrt(connector.Properties.Diameter) * Math.Sqrt(ctx.Fc / 1.0E06) * Math.Pow(caNorm, 1.5) * 1.0E06;
                double vbrByOctagon = 3.7 * ctx.lambdaA * Math.Sqrt(ctx.Fc / 1000) * Math.Pow(caNorm, 1.5) * 1000.00;
                // The basic strength is the lower of the two formulas.
                double vbr = Math.Min(vbrBySquare, vbrByOctagon);
                // The resistance already contains PhiShear and the per-anchor Avc area of the
                // segment's anchor group.
                double vrd2 = ctx.PhiShear * avcAreaForSingleAnchor / avcA0 * psiAveN * psiEdV * ctx.PsiCv * psiHv * psiAlphaV * vbr;
                double unityCheck = segmentShearBreakoutForce / vrd2;

                // Strictly greater, so on a tie the earlier segment keeps the reported factors.
                if (unityCheck > ctx.UnityCheckConcreteShearBreakOutRes)
                {
                    ctx.Avc =                           avcAreaForSingleAnchor;
                    ctx.Avc0 =                          avcA0;
                    ctx.EccV =                          eccMagnitude;
                    ctx.SpacingShearBreakout =          spacing;
                    ctx.CaNorm =                        caNorm;
                    ctx.CaPerp =                        caPerp;
                    ctx.CaPerpMax =                     caPerpMax;
                    ctx.CaReduction =                   caReduction;
                    ctx.PsiEcv =                        psiAveN;
                    ctx.AlphaV =                        alphaV;
                    ctx.PsiAlphaV =                     psiAlphaV;
                    ctx.PsiEdv =                        psiEdV;
                    ctx.PsiHv =                         psiHv;
                    ctx.Vbr =                           vbr;
                    ctx.ConcreteShearBreakOutResistance = vrd2;
                    ctx.UnityCheckConcreteShearBreakOutRes = unityCheck;
                    ctx.CriticalAvcSegmentIndex =       indexOfSegmentInList;
                    ctx.ListOfAvcAnchorIDs =            anchorsInSegment;
                    ctx.CriticalSegmentShearConeBreakoutForce = segmentShearBreakoutForce;

                    // The Ca1 reduction flag is written only when the geometry has an entry for
                    // this segment; otherwise the earlier value remains.
                    if (anchorGeom.IsCa1Reduced.TryGetValue(segmentAndForce.Key, out bool isCa1Reduced))
                    {
                        ctx.IsCa1ReducedInAvcCalculation = isCa1Reduced;
                    }
                }
            }

            UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteShearBreakOutRes, UnityCheckType.Shear);
        }

        /// <summary>
        /// Uses the Default* geometry values rather than the cone values stored in ctx by the
        /// tension breakout check, with no eccentricity reduction (psiRedN = 1).
        /// </summary>
        public void ConcreteShearPryOutResistanceCheck()
        {
            double psiAecN = Math.Min(0.7 + 0.3 * anchorGeom.DefaultCaMin / 1.5 / anchorGeom.DefaultHeff, 1.00);
            double ancN0 = 9.00 * Math.Pow(anchorGeom.DefaultHeff, 2);
            double psiRedN = 1.00;
            double kc = 10.00;
            ctx.Ncp = (anchorGeom.DefaultAnc / ancN0) * psiRedN * psiAecN * ctx.PsiCn * kc * ctx.lambdaA * Math.Sqrt(ctx.Fc / 1000) *
                Math.Pow(anchorGeom.DefaultHeff, 1.5) * 1000.00;
            // Kcp is 1 when the default effective depth is below 63.5E-3, and 2 otherwise.
            ctx.CoeffKcp = anchorGeom.DefaultHeff < 63.5E-3 ? 1 : 2;
            ctx.ConcretePryOutfailureResistance = ctx.PhiShear * ctx.CoeffKcp * ctx.Ncp;

            anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out IDictionary<ISegment3D, double> segmentIntegralForce);
            ctx.ShearBreakOutForce = CalculatorUtil.CalculateGridIntegralShearForce(segmentIntegralForce);

            // The ratio uses the same grid integral shear force as the shear breakout check.
            ctx.UnityCheckPryOutfailureResistanceRes = ctx.ShearBreakOutForce / ctx.ConcretePryOutfailureResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckPryOutfailureResistanceRes, UnityCheckType.Shear);
        }

        /// <summary>
        /// For each connected plate with a nonzero edge distance, takes the smaller of the edge
        /// bearing and the hole bearing resistance. It stores the data of the plate with the lowest
        /// resistance-to-force ratio; no ratio is reported to UnityCheckManager here.
        /// </summary>
        public void AnchorBearingResistanceCheck()
        {
            bool sizeFactor = connector.Properties.SizeFactor > 1;
            // A size factor above 1 selects coefficients 2.0 and 1.0; otherwise 2.4 and 1.2 apply.
            double twoDnom = sizeFactor ? 2.0 : 2.4;
            double pointFiveSevenDnom = sizeFactor ? 1.0 : 1.2;

            // Starts at double.MaxValue, so the first plate with a nonzero edge distance always
            // becomes the current critical one.
            double unityCheck = double.MaxValue;

            for (int i = 0; i < allConnectedPlates.Count; i++)
            {
                double dist = edgeDistances[i];
                if (dist == 0) continue;
                IOpenPlate plate = allConnectedPlates[i].Plate;
                double plateFu = ((IMatSteel)(object)plate.Material).fu;
                double bearingOnTransversallyLoadedEdge = pointFiveSevenDnom * dist * plate.Thickness * plateFu;
                double bearingOnTransversallyUnloadedEdge = twoDnom * ctx.ConnectorDiameter * plate.Thickness * plateFu;
                double minBearingResistance = bearingOnTransversallyLoadedEdge < bearingOnTransversallyUnloadedEdge ? bearingOnTransversallyLoadedEdge : bearingOnTransversallyUnloadedEdge;
                if (minBearingResistance / (ctx.BoltBearForces[i]) < unityCheck)
                {
                    unityCheck = minBearingResistance / (ctx.BoltBearForces[i]);

                    //ctx.BearingResistance -> Phi included (different behaviour than for other bolt plate combinations)
                    ctx.BearingResistance = minBearingResistance * ctx.PhiBearing;
                    ctx.BearingForce = ctx.BoltBearForces[i];
                    ctx.BearingCriticalDist = dist;
                    ctx.BearingPlateThickness = plate.Thickness;
                    ctx.BearingPlateFu = ((IMatSteel)(object)plate.Material).fu;
                    ctx.Dnom = ctx.ConnectorDiameter;
                }
            }
        }

        /// <summary>
        /// The subcode object computes the tensile resistance. The ratio uses the absolute force,
        /// so compression also counts. defaultCalculation suppresses the ratio, as in
        /// BoltTensionResistanceCheck.
        /// </summary>
        public void StandOffTensileCapacityCheck(bool defaultCalculation = false)
        {
            standOffAnchorSubcodeChecksAISC.StandOffTensileCapacityCheck(ctx);
            if (!defaultCalculation)
            {
                ctx.UnityCheckTension = Math.Abs(ctx.BoltTensionForce) / ctx.BoltTensionResistance;
                UnityCheckManager.Update(ctx, ctx.UnityCheckTension, UnityCheckType.Axial);
            }            
        }

        public void StandOffCompressionCapacity(bool defaultCalculation = false)
        {
            standOffAnchorSubcodeChecksAISC.StandOffCompressionCapacity(ctx);
            if (!defaultCalculation)
            { 
                // Compression uses the magnitude of the same axial force that the tension checks
                // read.
                ctx.UnityCheckCompression = Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance;
                UnityCheckManager.Update(ctx, ctx.UnityCheckCompression, UnityCheckType.Compression);
            }
        }

        public void StandOffShearCapacityCheck()
        {
            // The subcode object sets BoltShearResistanceAnchor, which the ratio below divides by.
            standOffAnchorSubcodeChecksAISC.StandOffShearCapacityCheck(ctx);
            ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.Shear);
        }

        public void StandOffBendingCapacityCheck()
        {
            standOffAnchorSubcodeChecksAISC.StandOffBendingCapacityCheck(ctx);
            // BoltMomentForce comes from GetStandOffProp (max shear × stand-off gap), and
            // MomentResistance comes from the subcode object.
            ctx.UnityCheckBending = ctx.BoltMomentForce / ctx.MomentResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckBending, UnityCheckType.Compression);
        }

        public void InteractionTensionShearCheck()
        {
            // Adds the governing tension and shear ratios, each raised to 5/3. Example: 0.6 and
            // 0.6 give about 0.427 + 0.427 = 0.854.
            ctx.InteractionTensionShear = Math.Pow(ctx.UnityCheckTensionMax, 5.0 / 3) + Math.Pow(ctx.UnityCheckShearMax, 5.0 / 3);
            UnityCheckManager.Update(ctx, ctx.InteractionTensionShear, UnityCheckType.Compression);
        }

        public void InteractionTensionShearSteelCheck()
        {
            // Positive (tensile) force is divided by the tension resistance, otherwise the
            // magnitude is divided by the compression resistance; the bending ratio is added in
            // both cases.
            ctx.InteractionTensionShearSteel =
                ctx.BoltTensionForce > 0
                    ? ctx.BoltTensionForce / ctx.BoltTensionResistance + ctx.BoltMomentForce / ctx.MomentResistance
                    : Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance + ctx.BoltMomentForce / ctx.MomentResistance;
            UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.Compression);
        }

        public void InteractionTensionShearConcreteCheck()
        {
            // The worst concrete tension ratio among cone, pull-out and side-face checks. Zero,
            // infinite and NaN ratios are discarded first.
            double tension = GetMaxUnityCheck(new List<double> { ctx.UnityCheckConeTensionRes,
            ctx.UnityCheckConcretePullOutRes,
            ctx.UnityCheckConcreteEdgefailureRes
            });

            double shear = GetMaxUnityCheck(new List<double> { ctx.UnityCheckConcreteShearBreakOutRes,
            ctx.UnityCheckPryOutfailureResistanceRes
            });

            // Same 5/3 power sum as InteractionTensionShearCheck, applied to the concrete ratios
            // only.
            ctx.InteractionTensionShearConcrete = Math.Pow(tension, 5.0 / 3) + Math.Pow(shear, 5.0 / 3);
            UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.Compression);
        }

        public void GetSetupValues(IConnectionSetup connectionSetup)
        {
            // The cast assumes an AISC steel setup; the stored reference is later reused by
            // GetCoefficients and the stand-off coefficients.
            this.steelSetupAISC = connectionSetup.SteelSetup as ISteelSetupAISC;
            ctx.Phi = steelSetupAISC.ReductionFactorTension;
            ctx.PhiShear = steelSetupAISC.ReductionFactorShear;
            ctx.PhiBearing = steelSetupAISC.BoltBearing_Phi;
            ctx.ConeBreakoutCheckType = connectionSetup.ConeBreakoutCheckType;
            // The lightweight concrete factor is fixed at 1 here, so normal-weight concrete is
            // always assumed.
            ctx.lambdaA = 1;
        }

        public void GetCoefficients()
        {
            // Requires GetSetupValues to have stored steelSetupAISC first.
            ctx.PhiLRFD = steelSetupAISC.BoltTensileShear_Phi;
        }

        public void GetAnchorTensileStrength()
        {
            double cCode = 8.6E8;                // from AISC table, corresponds to 125ksi for A490
            // Takes the lowest of the fixed cap, 1.9 × Fy and Fu. Example: Fy = 2.5E8 and Fu =
            // 4.0E8 give 4.75E8, so Fu = 4.0E8 governs.
            ctx.Futa = new[] { cCode, 1.90 * ctx.ConnectorFy, ctx.ConnectorFu }.Min();
        }

        public void ExtractTensionShearForces()
        {
            // FirstOrDefault assumes at least one shear plane. The axial force is smoothed by
            // GetAxialForce.
            ctx.BoltTensionForce = GetAxialForce(anchorBoltInternalForcesShearPlanes.FirstOrDefault().N);
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(anchorBoltInternalForcesShearPlanes);
            // The governing shear force is the largest per-plane value.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            shearForceVec = CalculatorUtil.CalculateShearForceVec(anchorBoltInternalForcesShearPlanes);
            ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(anchorBoltInternalForcesShearPlanes);
        }

        /// <summary>
        /// Forces below 100 in magnitude are rounded to the nearest multiple of 100; larger ones
        /// pass unchanged. Example: 60 → 100, -40 → 0, and 50 → 0 because Math.Round rounds halves
        /// to even.
        /// </summary>
        private double GetAxialForce(double calculatedAxialForce)
        {
            double oneHundred = 100;
            if (Math.Abs(calculatedAxialForce) < oneHundred) return Math.Round(calculatedAxialForce / oneHundred) * oneHundred;
            return calculatedAxialForce;
        }

        /// <summary>
        /// Sets the bearing area Abrg and the offset from the anchor type. Example for a square
        /// washer of side 0.05 and diameter 0.02: 0.0025 - 0.000314 ≈ 0.00219. For a headed anchor,
        /// the annulus between head and shank is used.
        /// </summary>
        public void GetAnchorsGeomProp()
        {
            switch (ctx.AnchorType)
            {
                case AnchorType.Straight:
                    ctx.Abrg = 0;
                    ctx.OffsetValueAnc0 = 0;
                    break;

                case AnchorType.Headed:
                    ctx.Abrg = (Math.PI * (Math.Pow(ctx.AnchorTypeSize, 2) - Math.Pow(connector.Properties.Diameter, 2))) / 4;

                    ctx.OffsetValueAnc0 =
                        Math.Min(ctx.AnchorTypeSize / 2, (connector.Properties.Diameter + 2 * connector.Properties.WasherThickness));
                    break;

                case AnchorType.SquareWasher:
                    ctx.Abrg = Math.Pow(ctx.AnchorTypeSize, 2) - (Math.PI * Math.Pow(connector.Properties.Diameter, 2)) / 4;

                    ctx.OffsetValueAnc0 =
                        Math.Min(ctx.AnchorTypeSize / 2, (connector.Properties.Diameter + 2 * connector.Properties.WasherThickness));
                    break;

                default:
                    ctx.Abrg = 0;
                    ctx.OffsetValueAnc0 = 0;
                    break;
            }
            ctx.AnchorAreaRedByThread =
                connector.Properties.ConnectorTensileArea;
            // Equivalent diameter of the tensile area. Example: an area of π × 0.01² gives 0.02.
            ctx.AnchorDiamRedByThread = Math.Sqrt(4 * ctx.AnchorAreaRedByThread / Math.PI);

            //CONCRETE FAILURE
            ctx.Heff = anchorGeom.Heff;
        }

        public void GetConcreteBlockProp()
        {
            // Depth and concrete strength are read here for the thin-member factor and every
            // concrete strength formula.
            ctx.Hc = concreteBlock.Depth;
            ctx.Fc = concreteBlock.Material.Fc;
        }

        private void GetStandOffProp()
        {
            // Runs only for stand-off contact, so for other contact types BoltMomentForce is left
            // unset.
            if (fanchorGrid.BasePlateContact != null
                    && fanchorGrid.BasePlateContact.Type == BasePlateContactType.StandOff)
            {
                ctx.StandOffGap = fanchorGrid.BasePlateContact.Thickness;

                // Max doesn't work with NaN
                ctx.BoltMomentForce = Math.Abs(ctx.BoltShearForces.Max()) * ctx.StandOffGap;
            }
        }

        /// <summary>
        /// Cracked concrete sets all three factors to 1.0. Uncracked concrete raises them to 1.25
        /// for tension breakout and 1.40 for shear and pull-out.
        /// </summary>
        public void GetConcreteConditionsModificationFactors(bool isCrackedConcrete)
        {
            if (isCrackedConcrete)
            {
                ctx.PsiCp = ctx.PsiCv = ctx.PsiCn = 1.0;
                return;
            }
            ctx.PsiCn = 1.25;       //Not affected for anchor/FF type
            ctx.PsiCv = ctx.PsiCp = 1.40;
        }


        /// <summary>
        /// Edits the passed list in place, removing zero, infinite and NaN entries. An empty result
        /// returns 0, so checks that did not run or failed do not govern.
        /// </summary>
        private double GetMaxUnityCheck(List<double> unityChecks)
        {
            unityChecks.RemoveAll(u => u == 0 || double.IsInfinity(u) || double.IsNaN(u));

            if (!unityChecks.Any())
                return 0;

            return unityChecks.Max();
        }

        /// <summary>
        /// For stand-off anchors, the plate thicknesses and subcode checks are prepared before the
        /// anchorage type runs, since the StandOff* methods depend on them.
        /// </summary>
        public void ExecuteChecks()
        {
            if (ctx.AreStandOffAnchors)
            {
                ctx.BasePlateTh = fanchorGrid.BasePlate.Thickness;
                // BasePlateContact is non-null here, because AreStandOffAnchors is true only for a
                // StandOff contact type.
                ctx.BasePlateContactTh = fanchorGrid.BasePlateContact.Thickness;
                standOffAnchorSubcodeChecksAISC = AiscSubcodeChecksFactory.GetChecks<IStandOffAnchorSubcodeChecksAISC>(designSubcode);
                standOffAnchorSubcodeChecksAISC.GetCoefficients(ctx, steelSetupAISC);
            }

            // The anchorage type is chosen from the context and runs its resistance checks through
            // this calculator.
            AnchorageTypeFactory.GetAnchorageType(ctx).ExecuteResistanceChecks(this);
            // Runs last, after every check has reported its ratio to UnityCheckManager.
            UnityCheckManager.SetCheckStatus(ctx);
        }
    }
}
