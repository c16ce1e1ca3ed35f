/*
 * Computes the resistances and unity checks of one bolt for one load case, and writes every input
 * and result into the shared ctx object given at construction. Initialize must run before
 * ExecuteChecks. It stores the connector, the connected plates, the bearing geometry and the tying
 * flag, and fills ctx with bolt properties, internal forces and partial factors. ExecuteChecks
 * then computes the tension, shear, bearing and punching resistances and the thin-plate validity,
 * derives unity checks from those ctx values and sets a pass flag. Thin connected plates can add
 * further conditions to that pass flag.
 */
using GALVENO.Analysis;
using GALVENO.Services.Setup.Steel.ECEN;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using static SyneLin.ConnectionCalculator.CalculatorGeneral;
using static GALVENO.Extension;
using System;
using GALVENO.Geometry3D;
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.ConnectionCheckEN.Calculators;

public class BoltCalculatorEN
{
    /// <summary>
    /// Each check step reads its inputs from this object and writes its results back to it, so
    /// later steps depend on earlier ones having filled it.
    /// </summary>
    private readonly BoltCheckResDataExt ctx;
    private readonly IConnectionSetup connectionSetup;
    private readonly ISteelSetupECEN steelSetup;
    private IList<BearingGeometryDataEN> BearingGeometryDatas { get; set; }
    private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }
    private IConnector Connector { get; set; }
    private bool IsHorizontalTying { get; set; }

    public BoltCalculatorEN(BoltCheckResDataExt ctx, IConnectionSetup connectionSetup)
    {
        this.ctx = ctx;
        this.connectionSetup = connectionSetup;

        // The gamma factors read later come from the ECEN steel setup, so a setup of any other
        // kind is rejected here.
        steelSetup = connectionSetup.SteelSetup as ISteelSetupECEN ?? throw new InvalidCastException();
    }

    public void Initialize(
        IConnector connector,
        IList<IOpenConnectorGridPart> allConnectedPlates,
        KeyValuePair<int, string> loadCase,
        BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
        IMatrix44 boltLCS,
        IOpenConnectorGrid connectorGrid,
        IList<BearingGeometryDataEN> bearingGeometryDatasEN,
        bool isHorizontalTying,
        IConnectorData connectorData
    )
    {
        this.Connector = connector;
        this.AllConnectedPlates = allConnectedPlates;
        this.BearingGeometryDatas = bearingGeometryDatasEN;
        this.IsHorizontalTying = isHorizontalTying;
        // This flag later chooses between the full bearing calculation and the simplified one.
        ctx.ApplyBearingCheck = connectionSetup.ApplyBearingCheck;

        ctx.Id = connector.UniqueId;
        ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
        ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
        ctx.LoadCaseId = loadCase.Key;
        ctx.LoadCase = loadCase.Value;
        ctx.ConnectorDiameter = connector.Properties.Diameter;
        ctx.BoreHoleDiameter = connector.Properties.BoreHole;
        ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
        ctx.ConnectorFu = connector.Properties.fu;
        ctx.BoltHeadOrNutDimension = GetHeadDiameter(connector.Properties);

        // Only the first shear-plane record supplies the tension force; the shear and bearing
        // forces are taken per plane below.
        ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
        ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
        ctx.ShearForcesInShearPlanes = CalculatorUtil.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
        // The largest shear force of all the shear planes governs the shear check.
        ctx.BoltShearForce = ctx.BoltShearForces.Max();
        ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);
        ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
        ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
        ctx.Beta_p_EN = GetFactorBetaP(connector, connectorGrid, connectorData);
        ctx.K2_EN = GetFactorK2();
        // Horizontal tying uses GammaMu instead of GammaM2, and every resistance below is divided
        // by this factor.
        ctx.Gamma_M2_EN = Gamma();
        ctx.GammaMfi = steelSetup.GammaMfi;

        // Cleared here; CheckStatusExt sets it again when any connected plate is thinner than 3
        // mm.
        ctx.IsAnyThinPlateInConnectedPlates = false;

        // Bolt in bending
        ctx.IsBoltInBending = CalculatorUtil.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
    }

    /// <summary>
    /// Resistances must come first, because the unity-check steps divide forces by them.
    /// ThinPlatesRangeOfValidityCheck must run before CheckStatusExt, which reads the validity list
    /// it builds.
    /// </summary>
    public void ExecuteChecks()
    {
        BoltTensionResistanceCheck();

        BoltShearResistanceCheck();
        BoltBearingResistanceCheck();
        BoltPunchingResistanceCheck();
        ThinPlatesRangeOfValidityCheck();

        UnityCheckTensionExt();
        UnityCheckShearExt();
        InteractionTensionShearExt();
        MaxUnityCheckExt();
        CheckStatusExt();
    }
    private void BoltShearResistanceCheck()
    {
        ctx.ConnectorGrossArea = Connector.Properties.ConnectorGrossArea;
        // The thread position in the shear plane decides both alpha_v and whether the tensile area
        // or the gross area is used.
        ctx.Alpha_v_EN = GetAlphaV(Connector.Properties.GradeName, ctx.ShearPlaneThread);
        ctx.ConnectorShearArea = GetShearArea(ctx.ConnectorTensileArea, ctx.ConnectorGrossArea, ctx.ShearPlaneThread);
        ctx.BoltShearResistance = BoltShearResistance(ctx.ConnectorTensileArea, ctx.ConnectorGrossArea, ctx.ConnectorFu, ctx.Gamma_M2_EN, ctx.ShearPlaneThread, Connector.Properties.GradeName, ctx.Beta_p_EN);
    }

    public void BoltTensionResistanceCheck()
    {
        ctx.BoltTensionResistance = BoltTensionResistance(ctx.K2_EN, ctx.ConnectorFu, ctx.ConnectorTensileArea, ctx.Gamma_M2_EN, double.NaN);
    }

    /// <summary>
    /// Only the first and last plates in the list are checked. The weaker one governs, and its
    /// thickness and fu are kept for the report. A plate whose material isn't steel counts with fu
    /// = 0.
    /// </summary>
    public void BoltPunchingResistanceCheck()
    {
        IOpenPlate plate1 = AllConnectedPlates.First().Plate;
        IOpenPlate plate2 = AllConnectedPlates.Last().Plate;

        double fup1 = (plate1.Material as IMatSteel)?.fu ?? 0;
        double fup2 = (plate2.Material as IMatSteel)?.fu ?? 0;

        double bPunching1 = BoltPunchingResistance(ctx.BoltHeadOrNutDimension, plate1.Thickness, fup1, ctx.Gamma_M2_EN);
        double bPunching2 = BoltPunchingResistance(ctx.BoltHeadOrNutDimension, plate2.Thickness, fup2, ctx.Gamma_M2_EN);

        // The comparison is strict, so on equal resistances the last plate's values are recorded.
        bool isBP1Smaller = bPunching1 < bPunching2;

        ctx.BoltPunchingResistance = isBP1Smaller ? bPunching1 : bPunching2;
        ctx.PlateThicknessForPunching = isBP1Smaller ? plate1.Thickness : plate2.Thickness;
        ctx.PlateFuForPunching = isBP1Smaller ? fup1 : fup2;
    }

    private void BoltBearingResistanceCheck()
    {
        if (ctx.ApplyBearingCheck)
        {
            BoltBearingResistanceCheckWithCalculationOfAlphaB();
        }
        else
        {
            BoltBearingResistanceCheckWithoutCalculationOfAlphaB();
        }
    }

    /// <summary>
    /// Checks each plate that has bearing geometry and stores its resistance by plate id. The plate
    /// with the lowest resistance-to-force ratio becomes the governing one.
    /// </summary>
    private void BoltBearingResistanceCheckWithCalculationOfAlphaB()
    {
        double unityChecksRatio = double.MaxValue;

        for (int i = 0; i < AllConnectedPlates.Count; i++)
        {
            IOpenPlate currentPlate = AllConnectedPlates[i].Plate;
            var matchingPlate = BearingGeometryDatas.FirstOrDefault(b => b.RelatedPlate.UniqueId == currentPlate.UniqueId);
            if (matchingPlate == null) continue;

            double MpFur = (currentPlate.Material as IMatSteel)?.fu ?? 0;

            double edgeDist_e1 = matchingPlate.BoltEdgeDist_e1;
            double interDist_p1 = matchingPlate.BoltInterDist_p1;

            // Example: d0 = 18 mm, e1 = 30 mm, p1 = 60 mm, fub = 800 MPa, fu = 360 MPa give
            // min(2.22, 0.556, 0.861, 1.0) = 0.556, so the end distance governs.
            double alpha_bC = (new double[] { 
            ctx.ConnectorFu / MpFur,
            edgeDist_e1 / 3 / ctx.BoreHoleDiameter,
            interDist_p1 / 3 / ctx.BoreHoleDiameter - 0.25,
            1.0 }).Min();

            double edgeDist_e2 = matchingPlate.BoltEdgeDist_e2;
            double interDist_p2 = matchingPlate.BoltInterDist_p2;

            // Example: e2 = 30 mm and p2 = 60 mm with d0 = 18 mm both give 2.97, so the cap of 2.5
            // governs.
            double k1 = (new double[] { 2.8 * edgeDist_e2 / ctx.BoreHoleDiameter - 1.7,
                1.4 * interDist_p2 / ctx.BoreHoleDiameter - 1.7,
                2.5 }).Min();

            // Bolts in thin plates
            double kt = 1.0;
            double platethickness = currentPlate.Thickness;
            if (IsThinPlate(platethickness))
            {
                // The thickness is converted to mm for this formula. For example, t = 1 mm gives
                // kt = (0.8 + 1.5) / 2.5 = 0.92. Thin plates between 1.25 mm and 3 mm keep kt =
                // 1.0, but k1 is still fixed at 2.5.
                if (platethickness <= 0.00125)
                {
                    kt = (0.8 * (platethickness * 1000) + 1.5) / 2.5;
                }

                k1 = 2.5;
            }

            double br = BoltBearingResistance(ctx.ConnectorDiameter, MpFur, platethickness, ctx.Gamma_M2_EN, alpha_bC, k1, kt, AreHolesSlotted(i));
            ctx.BoltBearingResistancesByPlateID.Add(currentPlate.UniqueId, br);

            // BoltBearForces is indexed by the same position as AllConnectedPlates. A zero force
            // gives an infinite ratio, which never beats the starting value, so such a plate is
            // never picked as governing.
            if (br / ctx.BoltBearForces[i] < unityChecksRatio)
            {
                unityChecksRatio = br / ctx.BoltBearForces[i];
                ctx.BoltBearingResistance = br;
                ctx.BoltBearingForce = ctx.BoltBearForces[i];
                ctx.Alpha_b_EN = alpha_bC;
                ctx.K1_EN = k1;
                ctx.Kt_EN = kt;
                ctx.BearingPlateFu = MpFur;
                ctx.BearingPlateThickness = platethickness;
                ctx.Distance_e1_EN = edgeDist_e1;
                ctx.Distance_e2_EN = edgeDist_e2;
                ctx.Spacing_p1_EN = interDist_p1;
                ctx.Spacing_p2_EN = interDist_p2;
                ctx.AreHolesSlotted = AreHolesSlotted(i);
            }
        }
    }

    /// <summary>
    /// Used when the bearing check is off. alpha_b comes only from fub/fu capped at 1.0, with k1 =
    /// 2.5 and kt = 1.0, and no edge distances or spacings are read. Every plate is included, and
    /// the e and p fields in ctx are left unset.
    /// </summary>
    private void BoltBearingResistanceCheckWithoutCalculationOfAlphaB()
    {
        double unityChecksRatio = double.MaxValue;

        for (int i = 0; i < AllConnectedPlates.Count; i++)
        {
            IOpenPlate currentPlate = AllConnectedPlates[i].Plate;

            double MpFur = (currentPlate.Material as IMatSteel)?.fu ?? 0;

            double alpha_bC = (new double[] {
                ctx.ConnectorFu / MpFur,
                1.0 }).Min();

            double k1 = 2.5;
            double br = BoltBearingResistance(ctx.ConnectorDiameter, MpFur, currentPlate.Thickness, ctx.Gamma_M2_EN, alpha_bC, k1, 1.0, AreHolesSlotted(i));
            ctx.BoltBearingResistancesByPlateID.Add(currentPlate.UniqueId, br);

            if (br / ctx.BoltBearForces[i] < unityChecksRatio)
            {
                unityChecksRatio = br / ctx.BoltBearForces[i];
                ctx.BoltBearingResistance = br;
                ctx.BoltBearingForce = ctx.BoltBearForces[i];
                ctx.Alpha_b_EN = alpha_bC;
                ctx.K1_EN = k1;
                ctx.BearingPlateFu = MpFur;
                ctx.BearingPlateThickness = currentPlate.Thickness;
                ctx.AreHolesSlotted = AreHolesSlotted(i);
            }
        }
    }

    /// <summary>
    /// For each plate under 3 mm, compares e1, e2, p1 and p2 with 1.0, 1.5, 3.0 and 3.0 times d0,
    /// the thickness with 0.75 mm, and fu with 550 MPa. The string arguments are LaTeX labels for
    /// the report.
    /// </summary>
    private void ThinPlatesRangeOfValidityCheck()
    {
        ctx.ThinPlatesValidityEN = new List<ThinPlateValidity>();

        foreach (var plate in this.AllConnectedPlates)
        {
            if(IsThinPlate(plate.Plate.Thickness))
            {
                var matchingPlate = BearingGeometryDatas.FirstOrDefault(x => x.RelatedPlate.UniqueId == plate.Plate.UniqueId);
                var thinPlateValidity = new ThinPlateValidity(plate.Plate.Name);
                thinPlateValidity.AddValidityCriterion(new ThinPlateValidityDistance(@$"e_1", @$"1.0 \cdot d_0", (double)matchingPlate!.BoltEdgeDist_e1, 1.0 * ctx.BoreHoleDiameter));
                thinPlateValidity.AddValidityCriterion(new ThinPlateValidityDistance(@$"e_2", @$"1.5 \cdot d_0", (double)matchingPlate!.BoltEdgeDist_e2, 1.5 * ctx.BoreHoleDiameter));
                thinPlateValidity.AddValidityCriterion(new ThinPlateValidityDistance(@$"p_1", @$"3.0 \cdot d_0", (double)matchingPlate!.BoltInterDist_p1, 3 * ctx.BoreHoleDiameter));
                thinPlateValidity.AddValidityCriterion(new ThinPlateValidityDistance(@$"p_2", @$"3.0 \cdot d_0", (double)matchingPlate!.BoltInterDist_p2, 3 * ctx.BoreHoleDiameter));
                thinPlateValidity.AddValidityCriterion(new ThinPlateValidityThickness("t", plate.Plate.Thickness, 0.75e-3));
                thinPlateValidity.AddValidityCriterion(new ThinPlateValidityStrength(@$"f_u", ((IMatSteel)plate.Plate.Material).fu, 550e6));
                ctx.ThinPlatesValidityEN.Add(thinPlateValidity);
            }
        }
    }

    private void UnityCheckTensionExt()
    {
        // Tension utilisation is measured against the lower of bolt tension resistance and
        // punching resistance.
        ctx.UnityCheckTension = ctx.BoltTensionForce / Math.Min(ctx.BoltTensionResistance, ctx.BoltPunchingResistance);
    }

    private void UnityCheckShearExt()
    {
        ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;
        ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
    }

    private void InteractionTensionShearExt()
    {
        // Example: a shear ratio of 0.5 plus Ft = 70 kN over 1.4 × 100 kN = 0.5 gives 1.0, which
        // still passes because the limit is inclusive.
        ctx.InteractionTensionShear = ctx.BoltShearForce / ctx.BoltShearResistance + ctx.BoltTensionForce / (1.4 * ctx.BoltTensionResistance);
    }

    private void MaxUnityCheckExt()
    {
        // The worst of tension, shear-or-bearing and interaction decides the result.
        ctx.MaxUnityCheck = (new double[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }).Max();
    }

    private void CheckStatusExt()
    {
        ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;

        if (AllConnectedPlates.Any(x => IsThinPlate(x.Plate.Thickness)))
        {
            ctx.IsAnyThinPlateInConnectedPlates = true;

            UpdateCheckStatusForThinPlates();
        }
    }

    private void UpdateCheckStatusForThinPlates()
    {
        // Thin plates also require a bolt diameter of at least 6 mm, a bolt fu of at most 1000
        // MPa, and every thin plate to meet all its criteria.
        ctx.CheckStatus = ctx.CheckStatus && IsBoltInThinPlatesValid() && AreThinPlatesValid();
    }

    private bool AreHolesSlotted(int indexPlate)
    {
        // Only the first plate in the list counts as slotted, and only when the size factor
        // exceeds 1.
        return Connector.Properties.SizeFactor > 1 && indexPlate == 0;
    }

    private double Gamma()
    {
        return IsHorizontalTying ? steelSetup.GammaMu : steelSetup.GammaM2;
    }

    private bool IsThinPlate(double thickness)
    {
        // Thickness is in metres; exactly 3 mm does not count as thin.
        return thickness < 3e-3;
    }

    private bool IsBoltInThinPlatesValid()
    {
        bool d_0 = ctx.ConnectorDiameter.IsGreaterOrEqual(6e-3);
        bool fu = ctx.ConnectorFu.IsLesserOrEqual(1000e6);
        return d_0 & fu;
    }

    private bool AreThinPlatesValid()
    {
        return ctx.ThinPlatesValidityEN.TrueForAll(x => x.AreAllCriteriaValid());
    }

    private double GetFactorBetaP(IConnector connector, IOpenConnectorGrid connectorGrid, IConnectorData connectorData)
    {
        // When the influence is disabled, beta_p is 1 and so leaves the shear resistance
        // unchanged; otherwise it depends on the filler plates.
        return this.connectionSetup.ApplyBetapInfluence ? 
            CalculatorGeneral.GetFactorBetaP(connector.Properties, connectorGrid, connectorData.FillerPlates) : 1;
    }
}
