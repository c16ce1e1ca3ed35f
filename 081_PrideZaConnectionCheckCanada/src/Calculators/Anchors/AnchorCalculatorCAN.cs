/*
 * Computes the resistance and unity checks of one anchor connector under one load case, writing
 * every input, intermediate factor and result into the AnchorCheckResDataExt passed to the
 * constructor. Initialize must run first: it copies forces, geometry, material and setup data into
 * that object and into the private fields, and sets the resistance factors. ExecuteChecks then has
 * the anchorage type that AnchorageTypeFactory picks from that object call the public check
 * methods back on this calculator, and afterwards sets the check status. Each check stores its
 * resistance and ratio on the object and reports it to UnityCheckManager. The interaction checks
 * read values that other checks stored, so they depend on call order.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheck.Common;
using PrideZa.ConnectionCheck.GeometricCalculations.AnchorsInteractionBetweenBasePlates;
using GALVENO.Services.Setup.Steel.Canada;

namespace PrideZa.ConnectionCheckCanada.Calculators.Anchors
{
    /// <summary>
    /// Class AnchorCalculatorCAN
    /// </summary>
    public class AnchorCalculatorCAN : IAnchorCalculatorCAN
    {
        /// <summary>
        /// The context
        /// </summary>
        private AnchorCheckResDataExt ctx;

        /// <summary>
        /// Gets or sets the concreteBlock.
        /// </summary>
        /// <value>The concreteBlock.</value>
        private IConcreteBlock concreteBlock { get; set; }

        /// <summary>
        /// Gets or sets the fanchorGrid.
        /// </summary>
        /// <value>The fanchorGrid.</value>
        private IOpenAnchorGrid fanchorGrid { get; set; }

        /// <summary>
        /// Offset value added to calculate Anc0.
        /// </summary>
        private double offsetValueAnc0 { get; set; }

        /// <summary>
        /// Integral force of the anchor grid; Initialize stores it and hands it to
        /// CalculatorUtil.CalculateIntegralForces, which fills the integral-force values on the
        /// result object.
        /// </summary>
        private IInternalForce integralForce { get; set; }

        /// <summary>
        /// Gets or sets the shearForceVec.
        /// </summary>
        /// <value>The shearForceVec.</value>
        private Vector3D shearForceVec { get; set; }

        /// <summary>
        /// Gets or sets the anchorGeom.
        /// </summary>
        /// <value>The anchorGeom.</value>
        private AnchorGeometryData anchorGeom { get; set; }

        /// <summary>
        /// Gets or sets the steelSetupCanada.
        /// </summary>
        /// <value>The steelSetupCanada.</value>
        private ISteelSetupCanada steelSetupCanada { get; set; }

        /// <summary>
        /// Gets or sets the segmentShearForces.
        /// </summary>
        /// <value>The segmentShearForces.</value>
        private IDictionary<ISegment3D, double> segmentShearForces { get; set; }

        /// <summary>
        /// Gets or sets the bolts' LCS.
        /// </summary>
        /// <value>The boltsLCS.</value>
        private IDictionary<int, IMatrix44> boltsLCS { get; set; }

        /// <summary>
        /// Initializes new instance of the  <see cref="AnchorCalculatorCAN"/> class.
        /// </summary>
        /// <param name="ctx">The context.</param>
        public AnchorCalculatorCAN(AnchorCheckResDataExt ctx)
        {
            // Every method reads from and writes to this object, so later checks see values stored
            // by Initialize and by earlier checks.
            this.ctx = ctx;
        }

        /// <summary>
        /// Initializes the specified connector.
        /// </summary>
        /// <param name="connector">The connector.</param>
        /// <param name="loadCase">The load case.</param>
        /// <param name="anchorBoltInternalForcesShearPlanes">The anchor bolt internal forces shear planes.</param>
        /// <param name="anchorGeometryData">The anchor geometry data.</param>
        /// <param name="connectionSetup">The connection setup.</param>
        /// <param name="fanchorGrid">The fanchor grid.</param>
        /// <param name="areBasePlatesAnchorsOfSameType">if assigned <c>true</c>, base plates anchors are of same type; otherwise <c>false</c></param>
        /// <param name="boltsLCS">assigned bolt LCS</param>
        /// <param name="anchorsInteractionBetweenBasePlates">Anchors interaction between base plates</param>
        /// <param name="integralForce">integral force applied on concrete cone check</param>
        public void Initialize(IConnector connector, IOpenAnchorGrid fanchorGrid, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes, IInternalForce integralForce, AnchorGeometryData anchorGeometryData, IConnectionSetup connectionSetup,
            bool areBasePlatesAnchorsOfSameType, IDictionary<int, IMatrix44> boltsLCS, IAnchorsInteractionBetweenBasePlates anchorsInteractionBetweenBasePlates)
        {
            this.boltsLCS = boltsLCS;
            ctx.Anchor = true;
            this.integralForce = integralForce;
            this.fanchorGrid = fanchorGrid;
            // Cached here because GetConcreteBlockProperties and the shear breakout check both
            // read the block.
            concreteBlock = fanchorGrid.ConcreteBlock;
            anchorGeom = anchorGeometryData;
            // Must run before GetStandOffProperties below, which multiplies the BoltShearForce set
            // here.
            ExtractTensionShearForces(anchorBoltInternalForcesShearPlanes);

            // Shear force per concrete block segment, keyed by segment and looked up segment by
            // segment in ConcreteShearBreakOutResistanceCheck.
            segmentShearForces = CalculatorUtil.CalculateSegmentShearForces(anchorBoltInternalForcesShearPlanes, fanchorGrid.ConcreteBlock, fanchorGrid.LCS);
            steelSetupCanada = connectionSetup.SteelSetup as ISteelSetupCanada;
            ctx.Id = connector.UniqueId;
            ctx.Name = $"{ConnectionBasicConstants.AnchorLabel}{connector.UniqueId}";
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            // Without a base plate contact the type is DoNotCheck; otherwise the contact's Type
            // value is cast to the enum.
            ctx.BasePlateContactType = fanchorGrid.BasePlateContact == null ? BasePlateContactType.DoNotCheck : (BasePlateContactType)fanchorGrid.BasePlateContact.Type;
            // Embedment length taken from the connector length; it later caps the shear bearing
            // length.
            ctx.Hemb = connector.Length;
            ctx.AnchorType = fanchorGrid.AnchorTypeData;
            ctx.AnchorTypeSize = fanchorGrid.AnchorTypeDataSize;
            ctx.NumberOfShearPlanes = anchorBoltInternalForcesShearPlanes.Count;
            ctx.Fuf = connector.Properties.fu;
            ctx.Fyf = connector.Properties.fy;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.WasherThickness = connector.Properties.WasherThickness;
            ctx.ConeBreakoutCheckType = connectionSetup.ConeBreakoutCheckType;
            ctx.AreBasePlatesAnchorsOfSameType = areBasePlatesAnchorsOfSameType;
            // Both interaction flags are evaluated for this connector against the anchors of other
            // base plates.
            ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInTension(connector);
            ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate = anchorsInteractionBetweenBasePlates.IsAnchorInteractingInShear(connector);
            ctx.ShearPlaneThread = fanchorGrid.ShearPlaneThread;

            // These calls rely on the fields assigned above (anchor type and size, diameter,
            // washer thickness, tensile area, forces), so they must stay after those assignments.
            GetAnchorsGeomProperties();
            GetAnchorMaterialProperties(connector);
            GetStandOffProperties();
            GetConcreteBlockProperties();
            GetConcreteConditionsModificationFactors(connectionSetup.CrackedConcrete);
            CalculatorUtil.GetShearForceTransferMethod(fanchorGrid, ctx);
            CalculatorUtil.CalculateIntegralForces(integralForce, ctx);
            // The phi and resistance factors are set only here, so the checks give meaningful
            // numbers only after Initialize has completed.
            GetFactors();
        }

        /// <summary>
        /// Example: with fy = 400e6 and fu = 600e6, Futa is 600e6, and a tensile area of 0.000245
        /// gives 0.000245·0.85·600e6·0.8 = 99,960. With defaultCalculation set, only the resistance
        /// is stored and nothing is reported.
        /// </summary>
        public void BoltTensionResistanceCheck(bool defaultCalculation = false)
        {
            ctx.BoltTensionResistance = ctx.ConnectorTensileArea * ctx.PhiS * ctx.Futa * ctx.ResFactorSteelTension;

            if (!defaultCalculation)
            {
                // The axial force of the first shear plane divided by the resistance; a ratio
                // above 1 means the force exceeds it.
                ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance ;
                UnityCheckManager.Update(ctx, ctx.UnityCheckTension);
            }
        }

        /// <summary>
        /// Copies the anchor-group geometry onto the result object, then returns
        /// (Anc/Anc0)·ψec·ψed·ψc·Nbr as the cone breakout resistance of the group.
        /// </summary>
        private double ConeTensionBreakoutResistanceCheckBase()
        {
            ctx.ListOfAncAnchorIDs = anchorGeom.ListOfAncAnchorIDs;
            ctx.Heff = anchorGeom.Heff;
            // A non-zero reduction from the geometry marks Heff as reduced.
            ctx.IsHeffReduced = anchorGeom.HeffReduction != 0;
            ctx.HeffReduction = anchorGeom.HeffReduction;
            ctx.CaMin = anchorGeom.CaMin;
            ctx.CaMax = anchorGeom.CaMax;
            // The larger of the x and y anchor spacings.
            ctx.S_AncMax = Math.Max(anchorGeom.SxAnc, anchorGeom.SyAnc);
            ctx.FtAnc = anchorGeom.Ft;

            // A negative effective depth sets the failure flag and returns NaN, so the ratio in
            // ConeTensionBreakoutResistanceCheck also becomes NaN, which GetMaxUnityCheck later
            // drops.
            if (ctx.Heff < 0)
            {
                ctx.ConcreteConeCheckInTensionFailed = true;
                return double.NaN;
            }

            // Eccentricity factors per axis: e = 0 gives 1, and e = 1.5·Heff gives 1/(1+1) = 0.5;
            // their product is used.
            ctx.PsiEcNx = 1.0 / (1.0 + 2.0 * anchorGeom.eNx / 3.0 / ctx.Heff);
            ctx.PsiEcNy = 1.0 / (1.0 + 2.0 * anchorGeom.eNy / 3.0 / ctx.Heff);
            ctx.PsiEcn = ctx.PsiEcNx * ctx.PsiEcNy;
            ctx.EccNx = anchorGeom.eNx;
            ctx.EccNy = anchorGeom.eNy;
            // The resultant eccentricity is stored for reporting only and does not enter the
            // returned value.
            ctx.EccN = Math.Sqrt(Math.Pow(anchorGeom.eNx, 2) + Math.Pow(anchorGeom.eNy, 2));
            // Edge factor capped at 1. Example: CaMin = 0.15 and Heff = 0.2 give 0.7 +
            // 0.3·0.15/0.3 = 0.85, and CaMin ≥ 1.5·Heff gives 1.
            ctx.PsiEdn = Math.Min(0.7 + 0.3 * anchorGeom.CaMin / 1.5 / ctx.Heff, 1.0);
            ctx.CoeffKc = 10;
            // Reference area 9·Heff², that is (3·Heff)²; Heff = 0.2 gives 0.36, and Anc from the
            // geometry is divided by it.
            ctx.Anc0 = 9.0 * Math.Pow(ctx.Heff, 2);
            ctx.Anc = anchorGeom.Anc;
            // Example: Fc = 25e6 and Heff = 0.2 give 10·0.65·1·√25000·0.2^1.5·1000 ≈ 91,900.
            ctx.Nbr = ctx.CoeffKc * ctx.PhiC * ctx.lambdaA * Math.Sqrt(ctx.Fc / 1000.0) * Math.Pow(ctx.Heff, 1.5) * 1000;

            return ctx.Anc / ctx.Anc0 * ctx.PsiEcn * ctx.PsiEdn * ctx.PsiCn * ctx.Nbr;
        }

        public void ConeTensionBreakoutResistanceCheck()
        {
            ctx.ConeBreakoutResistance = ConeTensionBreakoutResistanceCheckBase();
            // Uses the group tension force FtAnc taken from the geometry, not the single bolt
            // force.
            ctx.UnityCheckConeTensionRes = ctx.FtAnc / ctx.ConeBreakoutResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckConeTensionRes);
        }

        public void ConcretePullOutResistanceCheck()
        {
            // With NoAnchorPlates Abrg is 0, so the resistance is 0 and the ratio becomes infinite
            // or NaN. Max with 0 turns a compressive (negative) force into a ratio of 0.
            ctx.Npr = 8 * ctx.Abrg * ctx.PhiC * ctx.Fc * ctx.ResFactorCrtStrength;
            ctx.ConcretePullOutResistance = ctx.PsiCp * ctx.Npr;
            ctx.UnityCheckConcretePullOutRes = Math.Max(ctx.BoltTensionForce / ctx.ConcretePullOutResistance, 0);
            UnityCheckManager.Update(ctx, ctx.UnityCheckConcretePullOutRes);
        }

        public void ConcreteSideFaceBlowOutResistanceCheck()
        {
            // Minimum anchor spacing, as computed by CalculatorUtil for this check.
            ctx.S_AncMin = CalculatorUtil.GetMinimumSpacingBetweenAnchorsForSidefaceBlowoutCalculation(anchorGeom);
            ctx.CaMax = anchorGeom.CaMax;
            ctx.CaMin = anchorGeom.CaMin;
            // Clamped to [0.5, 1]: CaMax = CaMin gives 2/4 = 0.5, and CaMax = 3·CaMin gives 1.
            var sideFaceReduction1 = Math.Max(Math.Min((1.0 + anchorGeom.CaMax / anchorGeom.CaMin) / 4.0, 1.0), 0.5);
            // Capped at 1: zero spacing gives 0.5, and S = 6·CaMin gives (1+1)/2 = 1. The smaller
            // of the two reductions is used.
            var sideFaceReduction2 = Math.Min((1.0 + ctx.S_AncMin / 6.0 / anchorGeom.CaMin) / 2.0, 1.0);
            ctx.SideFaceReduction = Math.Min(sideFaceReduction1, sideFaceReduction2);
            // Grows linearly with CaMin and with √Abrg, so a zero bearing area also gives zero
            // resistance here.
            ctx.Nsbr = 13.3 * anchorGeom.CaMin * Math.Sqrt(ctx.Abrg) * ctx.PhiC * ctx.lambdaA * Math.Sqrt(ctx.Fc) * ctx.ResFactorCrtStrength * 1000.0;

            ctx.ConcreteEdgeFailureResistance = ctx.SideFaceReduction * ctx.Nsbr;
            ctx.UnityCheckConcreteEdgefailureRes = ctx.BoltTensionForce / ctx.ConcreteEdgeFailureResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteEdgefailureRes);
        }

        public void AnchorShearResistanceCheck()
        {
            // Same form as the tension resistance with 0.6 and the shear factor; for equal inputs
            // it is 0.6·0.75/0.8 = 0.5625 of the tension resistance. It is reported under the
            // ReinforcementMaterial type.
            ctx.BoltShearResistanceAnchor = ctx.ConnectorTensileArea * ctx.PhiS * 0.6 * ctx.Futa * ctx.ResFactorSteelShear;
            ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.ReinforcementMaterial);
        }

        public void AnchorShearResistanceCheckLeverArm()
        {
            // AnchorShearResistanceCheck with an extra 0.8 factor, so for the same force the ratio
            // is 1.25 times larger.
            ctx.BoltShearResistanceAnchor = 0.8 * ctx.ConnectorTensileArea * ctx.PhiS * 0.6 * ctx.Futa * ctx.ResFactorSteelShear;
            ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.ReinforcementMaterial);
        }

        /// <summary>
        /// Concretes the shear break out resistance check.
        /// </summary>
        public void ConcreteShearBreakOutResistanceCheck()
        {
            // Reset so that the loop keeps the segment with the largest ratio. If every segment is
            // skipped, the result stays 0 and the other shear breakout fields keep their earlier
            // values.
            ctx.UnityCheckConcreteShearBreakOutRes = 0;
            // Bearing length capped at eight diameters. Example: Hemb = 0.3 and d = 0.02 give
            // 0.16.
            ctx.ShearBearingLength = Math.Min(ctx.Hemb, 8 * ctx.ConnectorDiameter);

            // Load-case entries that are missing leave these locals at their default values. The
            // too-distant set is null-checked before use.
            anchorGeom.IsLoadCaseGridTooDistantFromSegment.TryGetValue(ctx.LoadCaseId, out var isLoadCaseGridTooDistantFromSegment);
            anchorGeom.AvcAreas.TryGetValue(ctx.LoadCaseId, out var avcAreas);
            anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var criticalSegmentsLoadCaseIntegralForces);
            // Unit normal of the block, used with each segment to get the load angle alphaV.
            var unitVecC = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);
            // Each critical block segment for this load case is a candidate breakout edge; only
            // the one with the largest ratio is written to the result object.
            foreach (var segmentIntForce in criticalSegmentsLoadCaseIntegralForces)
            {
                var gridLoadCaseSegment = segmentIntForce.Key;
                var gridLoadCaseIntForce = segmentIntForce.Value;
                // Segments that carry no integral force are skipped.
                if (gridLoadCaseIntForce == 0)
                {
                    continue;
                }

                if (isLoadCaseGridTooDistantFromSegment != null && isLoadCaseGridTooDistantFromSegment.Contains(gridLoadCaseSegment))
                {
                    continue;
                }

                segmentShearForces.TryGetValue(gridLoadCaseSegment, out var segmentShearForces1);
                var listOfAvcAnchorIDs = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.ListOfAvcAnchorIDs, gridLoadCaseSegment, ctx.Id);
                // Skips segments whose anchor groups do not include this anchor.
                if (listOfAvcAnchorIDs is null)
                {
                    continue;
                }

                var shearBreakoutAreaSegmentAnchorGroup = CalculatorUtil.GetSegmentDictionaryValue(avcAreas, gridLoadCaseSegment, ctx.Id);
                var avcArea = shearBreakoutAreaSegmentAnchorGroup.AvcArea;
                var caNorm = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaNorm, gridLoadCaseSegment);
                var caReduction = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaReductionsPerLoadCase, gridLoadCaseSegment, ctx.LoadCaseId);
                // The edge distance is reduced per load case. A negative result ends the whole
                // check at once: it sets the failure flag and a NaN resistance, does not report to
                // UnityCheckManager, and leaves the remaining segments unchecked.
                caNorm -= caReduction;
                if (caNorm < 0)
                {
                    ctx.ConcreteConeCheckInShearFailed = true;
                    ctx.ConcreteShearBreakOutResistance = double.NaN;
                    return;
                }

                var caPerp = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerp, gridLoadCaseSegment);
                var caPerpMax = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.CaPerpMax, gridLoadCaseSegment);
                var eccGridIntForce = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.GridLoadCaseIntegralForceEccentricities, gridLoadCaseSegment, ctx.LoadCaseId);
                // Combined shear force over all shear cones of this anchor's group on the segment;
                // its magnitude is the force checked.
                var shearForcesAllShearCones = CalculatorUtil.ExtractShearBreakOutForce(
                    shearBreakoutAreaSegmentAnchorGroup,
                    gridLoadCaseSegment,
                    ctx.LoadCaseId,
                    listOfAvcAnchorIDs);

                var gridLoadCaseIntForceShear = shearForcesAllShearCones.Magnitude;
                var alphaV = CalculatorUtil.CalculateShearBreakoutAlphaV(shearForcesAllShearCones, gridLoadCaseSegment, unitVecC);
                var spacing = CalculatorUtil.GetSegmentDictionaryValue(anchorGeom.Spacings, gridLoadCaseSegment);

                // Position of the segment in the key order of the critical-segment dictionary,
                // stored to identify the governing edge.
                var criticalAvcSegmentIndex = criticalSegmentsLoadCaseIntegralForces.Keys.ToList().IndexOf(gridLoadCaseSegment);
                // Equals 1 at zero eccentricity and 0.5 when the eccentricity is 1.5·caNorm.
                var psiEcv = 1.0 / (1.0 + 2.0 * eccGridIntForce / 3.0 / caNorm);
                // Capped at 1, which is reached once caPerp ≥ 1.5·caNorm.
                var psiEdv = Math.Min(0.7 + 0.3 * caPerp / 1.5 / caNorm, 1.0);
                // At least 1; it grows only when 1.5·caNorm exceeds the block depth. Example:
                // caNorm = 0.4 and Hc = 0.3 give √2 ≈ 1.414.
                var psiHv = Math.Max(1.0, Math.Sqrt(1.5 * caNorm / ctx.Hc));
                // 1 at alphaV = 0 and 2 at 90°. It is stored with psiEcv for reporting, but
                // neither is a factor in concreteShearBreakOutResistance below.
                var psiAlphaV = Math.Sqrt(1.0 / (Math.Pow(Math.Cos(alphaV), 2) + Math.Pow(0.5 * Math.Sin(alphaV), 2)));
                // Reference area 4.5·caNorm², that is 1.5·caNorm by 3·caNorm; caNorm = 0.2 gives
                // 0.18.
                var avc0 = 4.5 * Math.Pow(caNorm, 2);
                var vbr1 = 0.58 * Math.Pow(ctx.ShearBearingLength / ctx.ConnectorDiameter, 0.2) * ctx.lambdaA * Math.Sqrt(ctx.ConnectorDiameter) * ctx.PhiC * Math.Sqrt(ctx.Fc / 1000000) * Math.Pow(caNorm, 1.5) * 1000000;
                var vbr2 = 3.75 * ctx.lambdaA * ctx.PhiC * Math.Sqrt(ctx.Fc / 1000) * Math.Pow(caNorm, 1.5) * 1000;
                // The smaller of the two basic resistances governs.
                var vbr = Math.Min(vbr1, vbr2);
                var concreteShearBreakOutResistance = (avcArea / avc0) * psiEdv * ctx.PsiCv * psiHv * vbr;
                var unityCheckConcreteShearBreakOutRes = gridLoadCaseIntForceShear / concreteShearBreakOutResistance;

                // A strict comparison keeps the first segment on ties, and a NaN ratio never
                // replaces a stored one.
                if (unityCheckConcreteShearBreakOutRes > ctx.UnityCheckConcreteShearBreakOutRes)
                {
                    ctx.Avc = avcArea;
                    ctx.Avc0 = avc0;
                    ctx.SpacingShearBreakout = spacing;
                    ctx.CaNorm = caNorm;
                    ctx.CaPerp = caPerp;
                    ctx.CaPerpMax = caPerpMax;
                    ctx.CaReduction = caReduction;
                    ctx.AlphaV = alphaV;
                    ctx.EccV = eccGridIntForce;
                    ctx.PsiEcv = psiEcv;
                    ctx.PsiEdv = psiEdv;
                    ctx.PsiHv = psiHv;
                    ctx.PsiAlphaV = psiAlphaV;
                    ctx.Vbr = vbr;
                    ctx.ConcreteShearBreakOutResistance = concreteShearBreakOutResistance;
                    ctx.UnityCheckConcreteShearBreakOutRes = unityCheckConcreteShearBreakOutRes;
                    ctx.CriticalAvcSegmentIndex = criticalAvcSegmentIndex;
                    ctx.ListOfAvcAnchorIDs = listOfAvcAnchorIDs;
                    ctx.CriticalSegmentShearConeBreakoutForce = gridLoadCaseIntForceShear;

                    // The reduced-edge flag is updated only when the geometry has an entry for
                    // this segment.
                    if (anchorGeom.IsCa1Reduced.TryGetValue(gridLoadCaseSegment, out var reduced))
                    {
                        ctx.IsCa1ReducedInAvcCalculation = reduced;
                    }
                }
            }

            UnityCheckManager.Update(ctx, ctx.UnityCheckConcreteShearBreakOutRes, UnityCheckType.ReinforcementMaterial);
        }

        /// <summary>
        /// C.22.7.4.2
        /// </summary>
        public void ConcreteShearPryOutResistanceCheck()
        {
            // Pry-out uses the Default geometry values rather than the load-case values that the
            // cone tension check copies, with no eccentricity reduction (ψec = 1).
            var psiEdn = Math.Min(0.7 + 0.3 * anchorGeom.DefaultCaMin / 1.5 / anchorGeom.DefaultHeff, 1.0);
            var anc0 = 9 * Math.Pow(anchorGeom.DefaultHeff, 2);
            var psiEcn = 1.0;
            const int coeffKc = 10;

            ctx.Ncp = anchorGeom.DefaultAnc / anc0 * psiEcn * psiEdn * ctx.PsiCn * coeffKc * ctx.PhiC * ctx.lambdaA *
                      Math.Sqrt(ctx.Fc / 1000.0) * Math.Pow(anchorGeom.DefaultHeff, 1.5) * 1000;

            // Effective depths below the threshold get a factor of 1; all others, including
            // exactly 0.0635, get 2.
            ctx.CoeffKcp = anchorGeom.DefaultHeff < 0.0635 ? 1 : 2;
            ctx.ConcretePryOutfailureResistance = ctx.CoeffKcp * ctx.Ncp;
            anchorGeom.CriticalSegmentsLoadCaseIntegralForces.TryGetValue(ctx.LoadCaseId, out var criticalSegmentsLoadCaseIntegralForces);
            // The force checked is the grid's integral shear force across the critical segments of
            // this load case.
            ctx.ShearBreakOutForce =
                CalculatorUtil.CalculateGridIntegralShearForce(criticalSegmentsLoadCaseIntegralForces);

            ctx.UnityCheckPryOutfailureResistanceRes = ctx.ShearBreakOutForce / ctx.ConcretePryOutfailureResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckPryOutfailureResistanceRes, UnityCheckType.ReinforcementMaterial);
        }

        /// <summary>
        /// Buckling capacity of the anchor over the stand-off. It reads BasePlateContact.Thickness,
        /// so it needs a contact, unlike GetStandOffProperties, which allows a null one.
        /// </summary>
        public void StandOffCompressionCapacity(bool defaultCalculation = false)
        {
            ctx.CoeffN = 1.34;
            ctx.le = fanchorGrid.BasePlate.Thickness / 2 + fanchorGrid.BasePlateContact.Thickness + ctx.ConnectorDiameter / 2.0;
            // With d taken from the tensile area (A = π·d²/4), Is = A·d²/16, so r below works out
            // to exactly d/4.
            ctx.Is = Math.PI * Math.Pow(ctx.ConnectorDiameterReducedByThread, 4) / 64.0;
            ctx.r = Math.Sqrt(ctx.Is / ctx.ConnectorTensileArea);
            // Euler stress for an effective length of 2·le.
            ctx.Fe = Math.Pow(Math.PI, 2) * ctx.E / Math.Pow(2 * ctx.le / ctx.r, 2);
            ctx.LambdaSlenderness = Math.Sqrt(ctx.Fy / ctx.Fe);
            // λ = 0 gives φ·A·Fy; λ = 1 divides it by 2^(1/1.34) ≈ 1.68.
            ctx.CompressionResistance = ctx.Phi * ctx.ConnectorTensileArea * ctx.Fy / Math.Pow(1 +
                                    Math.Pow(ctx.LambdaSlenderness, 2 * ctx.CoeffN), 1 / ctx.CoeffN);

            if (!defaultCalculation)
            {
                // The absolute value lets a compressive (negative) axial force compare against a
                // positive resistance.
                ctx.UnityCheckCompression = Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance;
                UnityCheckManager.Update(ctx, ctx.UnityCheckCompression, UnityCheckType.Interaction);
            }
        }

        public void StandOffTensileCapacityCheck(bool defaultCalculation = false)
        {
            // Overwrites the BoltTensionResistance that BoltTensionResistanceCheck also sets, so
            // whichever check runs last decides the value used by
            // InteractionTensionShearSteelCheck.
            ctx.BoltTensionResistance = ctx.Phi * ctx.ConnectorTensileArea * ctx.Fy;

            if (!defaultCalculation)
            {
                ctx.UnityCheckTension = Math.Abs(ctx.BoltTensionForce) / ctx.BoltTensionResistance;
                UnityCheckManager.Update(ctx, ctx.UnityCheckTension);
            }
        }

        public void StandOffShearCapacityCheck()
        {
            // Shear area taken as 0.844 of the tensile area; the resistance is 0.66·φ·Av·Fy.
            ctx.Av = 0.844 * ctx.ConnectorTensileArea;
            ctx.BoltShearResistanceAnchor = 0.66 * ctx.Phi * ctx.Av * ctx.Fy;
            ctx.UnityCheckShearRes = ctx.BoltShearForce / ctx.BoltShearResistanceAnchor;
            UnityCheckManager.Update(ctx, ctx.UnityCheckShearRes, UnityCheckType.ReinforcementMaterial);
        }

        public void StandOffBendingCapacityCheck()
        {
            // d³/6 is the plastic modulus of a solid circle of the thread-reduced diameter.
            ctx.PlasticSectionModulus = Math.Pow(ctx.ConnectorDiameterReducedByThread, 3) / 6.0;
            ctx.MomentResistance = ctx.Phi * ctx.PlasticSectionModulus * ctx.Fy;
            // BoltMomentForce is set in GetStandOffProperties only when a base plate contact
            // exists.
            ctx.UnityCheckBending =  ctx.BoltMomentForce / ctx.MomentResistance;
            UnityCheckManager.Update(ctx, ctx.UnityCheckBending, UnityCheckType.Interaction);
        }

        public void InteractionTensionShearCheck()
        {
            // Reads the Max unity checks already stored on the result object. Example: 0.6 and 0.6
            // give 2·0.6^(5/3) ≈ 0.854.
            ctx.InteractionTensionShear = Math.Pow(ctx.UnityCheckTensionMax, 5.0 / 3.0) +
                                          Math.Pow(ctx.UnityCheckShearMax, 5.0 / 3.0);
            UnityCheckManager.Update(ctx, ctx.InteractionTensionShear, UnityCheckType.Interaction);
        }

        public void InteractionTensionShearSteelCheck()
        {
            // Positive force uses the tension resistance, and zero or negative force uses the
            // compression resistance; both add the bending ratio. It needs the stand-off tension,
            // compression and bending checks to have run first.
            ctx.InteractionTensionShearSteel = ctx.BoltTensionForce > 0
                ? ctx.BoltTensionForce / ctx.BoltTensionResistance + ctx.BoltMomentForce / ctx.MomentResistance
                : Math.Abs(ctx.BoltTensionForce) / ctx.CompressionResistance + ctx.BoltMomentForce /
                ctx.MomentResistance;

            UnityCheckManager.Update(ctx, ctx.InteractionTensionShearSteel, UnityCheckType.Interaction);
        }

        public void InteractionTensionShearConcreteCheck()
        {
            // Non-governing checks leave 0, infinite or NaN ratios, which are dropped. Example:
            // {0.4, NaN, 0} gives 0.4.
            var maxUnityCheckTension = GetMaxUnityCheck(new List<double>
            {
                ctx.UnityCheckConeTensionRes,
                ctx.UnityCheckConcretePullOutRes,
                ctx.UnityCheckConcreteEdgefailureRes
            });
            var maxUnityCheckShear = GetMaxUnityCheck(new List<double>
            {
                ctx.UnityCheckConcreteShearBreakOutRes,
                ctx.UnityCheckPryOutfailureResistanceRes
            });
            ctx.InteractionTensionShearConcrete = Math.Pow(maxUnityCheckTension, 5.0 / 3.0) +
                                                  Math.Pow(maxUnityCheckShear, 5.0 / 3.0);

            UnityCheckManager.Update(ctx, ctx.InteractionTensionShearConcrete, UnityCheckType.Interaction);
        }

        /// <summary>
        /// Constant factors used by every check; the steel factors differ for tension (0.8) and
        /// shear (0.75).
        /// </summary>
        private void GetFactors()
        {
            ctx.PhiS = 0.85;
            ctx.PhiC = 0.65;
            ctx.Phi = 0.9;
            ctx.lambdaA = 1.0;
            ctx.ResFactorSteelTension = 0.8;
            ctx.ResFactorSteelShear = 0.75;
            ctx.ResFactorCrtStrength = 1.0;
        }

        /// <summary>
        /// Stores the tension and shear forces.
        /// </summary>
        /// <param name="anchorBoltInternalForcesShearPlanes">The anchor bolt internal forces shear planes.</param>
        private void ExtractTensionShearForces(BoltInternalForcesShearPlanes anchorBoltInternalForcesShearPlanes)
        {
            // The axial force of the first shear plane is taken as the anchor tension; a negative
            // value means compression.
            ctx.BoltTensionForce = anchorBoltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(anchorBoltInternalForcesShearPlanes);
            // The largest shear over all shear planes governs the single-bolt shear checks.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            shearForceVec = CalculatorUtil.CalculateShearForceVec(anchorBoltInternalForcesShearPlanes);
        }

        private void GetStandOffProperties()
        {
            if (fanchorGrid.BasePlateContact != null)
            {
                // Moment from the governing shear acting over the contact thickness, always stored
                // as a positive value.
                ctx.BoltMomentForce = Math.Abs(ctx.BoltShearForce * fanchorGrid.BasePlateContact.Thickness);
            }
        }

        /// <summary>
        /// Gets the anchor material properties.
        /// </summary>
        /// <param name="connector">The connector.</param>
        private void GetAnchorMaterialProperties(IConnector connector)
        {
            // The smallest of a fixed cap, 1.9·fy and fu; fy = 400e6 and fu = 600e6 give 600e6.
            ctx.Futa = (new List<double>
            {
                860 * 1000000,
                1.9 * connector.Properties.fy,
                connector.Properties.fu
            }).Min();
            ctx.Fy = connector.Properties.fy;
            ctx.Fu = connector.Properties.fu;
            ctx.E = connector.Properties.E;
        }

        private void GetAnchorsGeomProperties()
        {
            switch (ctx.AnchorType)
            {
                case AnchorType.NoAnchorPlates:
                    ctx.Abrg = 0;
                    offsetValueAnc0 = 0;
                    break;

                case AnchorType.CircularAnchorPlates:
                    // Annulus between the plate and the bolt. Example: size 0.1 and d = 0.02 give
                    // π·(0.01 − 0.0004)/4 ≈ 0.00754.
                    ctx.Abrg = Math.PI * (Math.Pow(ctx.AnchorTypeSize, 2) - Math.Pow(ctx.ConnectorDiameter, 2)) / 4.0;
                    // Both values are cast to int, which drops their fractional parts before the
                    // minimum is taken.
                    offsetValueAnc0 = Math.Min((int)(ctx.AnchorTypeSize / 2.0), (int)(ctx.ConnectorDiameter + 2.0 * ctx.WasherThickness));
                    break;

                case AnchorType.SquareAnchorPlates:
                    // Square plate area less the area of a bolt-diameter circle.
                    ctx.Abrg = Math.Pow(ctx.AnchorTypeSize, 2) - Math.PI * Math.Pow(ctx.ConnectorDiameter, 2) / 4.0;
                    offsetValueAnc0 = Math.Min((int)(ctx.AnchorTypeSize / 2.0), (int)(ctx.ConnectorDiameter + 2.0 * ctx.WasherThickness));
                    break;

                default:
                    ctx.Abrg = 0;
                    offsetValueAnc0 = 0;
                    break;
            }
            // Diameter of a solid circle whose area equals the tensile area; the stand-off checks
            // use it.
            ctx.ConnectorDiameterReducedByThread =
                                  Math.Sqrt(4 * ctx.ConnectorTensileArea / Math.PI);
        }

        private void GetConcreteBlockProperties()
        {
            ctx.Hc = concreteBlock.Depth;
            ctx.Fc = concreteBlock.Material.Fc;
        }

        private void GetConcreteConditionsModificationFactors(bool isCrackedConcrete)
        {
            if (isCrackedConcrete)
            {
                // Cracked concrete sets all three condition factors to 1.0; uncracked concrete
                // raises cone tension to 1.25 and pull-out and shear to 1.4.
                ctx.PsiCp = ctx.PsiCv = ctx.PsiCn = 1.0;
            }
            else
            {
                ctx.PsiCn = 1.25;
                ctx.PsiCv = ctx.PsiCp = 1.4;
            }
        }

        /// <summary>
        /// Gets the maximum unity check while removing equal to zero, infinity and not-a-number (NaN) checks (anchors not critical for given type of check).
        /// </summary>
        /// <param name="unityChecks">The list of unity check returned from anchors not critical for given type of check is assigned to zero. </param>
        /// <returns>The maximum unity check.</returns>
        private double GetMaxUnityCheck(List<double> unityChecks)
        {
            // RemoveAll changes the list it is given; the callers pass fresh lists. An empty
            // result yields 0.
            unityChecks.RemoveAll(u => u == 0 || double.IsInfinity(u) || double.IsNaN(u));
            return unityChecks.Any() ? unityChecks.Max() : 0;
        }

        public void ExecuteChecks()
        {
            // The factory chooses the anchorage type from the result object, and that type calls
            // the check methods above on this calculator.
            AnchorageTypeFactory.GetAnchorageType(ctx).ExecuteResistanceChecks(this);

            // Runs after every check has reported its ratio.
            UnityCheckManager.SetCheckStatus(ctx);
        }
    }
}
