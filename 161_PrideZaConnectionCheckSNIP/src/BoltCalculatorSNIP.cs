/*
 * Checks one bolt for one load case in tension, shear and bearing on each connected plate, and
 * stores the forces, strengths and ratios in the result object shared with the caller. The
 * constructor requires a RUS steel setup. Initialize copies geometry and forces and then derives
 * the bolt count, accuracy class, strengths and shear factor. ExecuteChecks computes the three
 * resistances before the ratios that divide by them, then the governing ratio, then the pass flag.
 * Detailing errors found during the bearing check make the bolt fail whatever its ratios are.
 */
using GALVENO.Analysis;
using GALVENO.BasicTypes.Math;
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.RUS;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.RUS;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Converters;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckSNIP
{
    public class BoltCalculatorSNIP
    {
        private readonly BoltCheckResDataExt ctx;
        private readonly ISteelSetupRUS steelSetup;
        private IConnector Connector { get; set; }
        private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }
        private IOpenConnectorGrid ConnectorGrid { get; set; }
        private int NumOfBolts { get; set; }
        private AccuracyClassSNIP AccuracyClassSNIP { get; set; }

        public BoltCalculatorSNIP(BoltCheckResDataExt ctx, IConnectionSetup connectionSetup)
        {
            this.ctx = ctx;

            // A setup that is not ISteelSetupRUS throws here, so a calculator can never hold a
            // null steelSetup.
            steelSetup = connectionSetup.SteelSetup as ISteelSetupRUS ?? throw new InvalidCastException();
        }

        public void Initialize(
            IConnector connector,
            IList<IOpenConnectorGridPart> allConnectedPlates,
            KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
            IMatrix44 boltLCS,
            IOpenConnectorGrid connectorGrid,
            IList<double> edgeDistances,
            IList<double> interDistances,
            IConnectorData connectorData)
        {
            Connector = connector;
            AllConnectedPlates = allConnectedPlates;
            ConnectorGrid = connectorGrid;

            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;

            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.EdgeDistances = edgeDistances;
            ctx.InterDistances = interDistances;

            // Tension is taken from the first shear plane only. The governing shear is the largest
            // of the per-plane shear forces.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = CalculatorUtil.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);

            // GammaC becomes a common factor that is multiplied into the tension, shear and
            // bearing resistances alike.
            ctx.PhiBoltTensionShear = steelSetup.GammaC ;
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            ctx.IsBoltInBending = CalculatorUtil.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);

            // GetBoltProperties must run first, because GetFactors reads the accuracy class and
            // bolt count that it sets.
            GetBoltProperties();
            GetFactors();
            GetMaterialProperties();
        }

        public void ExecuteChecks()
        {
            BoltTensionResistanceCheck();
            BoltShearResistanceCheck();
            BoltBearingResistanceCheck();

            UnityCheckTensionExt();
            UnityCheckShearExt();
            InteractionTensionShearExt();

            MaxUnityCheckExt();
            CheckStatusExt();
        }

        private void GetFactors()
        {
            ctx.GammaB_ShearSNIP = UtilSNIP.GetGamaB_Shear(AccuracyClassSNIP, NumOfBolts);
        }

        private void GetBoltProperties()
        {
            NumOfBolts = ConnectorGrid.Fasteners.Count;
            AccuracyClassSNIP = UtilSNIP.GetAccuracyClassSNIP(Connector);
        }

        private void GetMaterialProperties()
        {
            ctx.Rbt_SNIP = UtilSNIP.GetDesignTensileStrength(Connector.Properties.fu);
            ctx.Rbs_SNIP = UtilSNIP.GetDesignShearStrength(Connector.Properties.fy, Connector.Properties.fu);
        }

        private void PurgeBearingValues()
        {
            ctx.BoltBearingResistance = ctx.BoltBearingForce = ctx.CriticalPlateThickness = ctx.CriticalPlateTensileStrength = ctx.GammaB_BearingSNIP = double.NaN;
        }

        private void BoltTensionResistanceCheck()
        {
            // Tension resistance = design tensile strength × tensile (net) area × GammaC.
            ctx.BoltTensionResistance = ctx.Rbt_SNIP * ctx.ConnectorTensileArea * ctx.PhiBoltTensionShear;
        }

        private void BoltShearResistanceCheck()
        {
            // Shear resistance uses the gross area and the joint factor, which depends on accuracy
            // class and bolt count.
            ctx.BoltShearResistance = ctx.Rbs_SNIP * ctx.ConnectorGrossArea * ctx.GammaB_ShearSNIP * ctx.PhiBoltTensionShear;
        }

        private void BoltBearingResistanceCheck()
        {
            // The loop walks the plates in index order, so EdgeDistances and BoltBearForces must
            // have at least one entry for each connected plate. The plate with the lowest
            // resistance-to-force ratio is kept as critical.
            double globallowestRatio = double.MaxValue;
            DetailingChecksBolt detailingChecksBolt = default;

            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                double e1 = ctx.EdgeDistances[i];
                // With no inter-bolt distances, e2 is treated as unlimited. A list shorter than
                // the plate count yields 0 for the missing positions.
                double e2 = ctx.InterDistances.Count != 0 ? ctx.InterDistances.ElementAtOrDefault(i) : double.MaxValue;
                // A plate whose two distances are both zero is skipped entirely.
                if (e1 == 0 && e2 == 0)
                {
                    continue;
                }

                var plate = AllConnectedPlates[i].Plate;
                IMatSteelRUS plateMaterial = plate.Material as IMatSteelRUS ?? throw new InvalidCastException();
                var plateFy = plateMaterial.GetFy(plate.Thickness);
                var plateRpb_Sr = UtilSNIP.GetPlateDesignBearingStrength(plateMaterial.GetFu(plate.Thickness), AccuracyClassSNIP, plateMaterial);
                // Detailing problems found while deriving the bearing factor come back through
                // detailingChecksBolt, which is passed by ref.
                var gammaB_Lt = UtilSNIP.GetGamaB_Bearing(Connector, e1, e2, plateFy, NumOfBolts, AccuracyClassSNIP, ref detailingChecksBolt);

                // When a plate has detailing problems, its errors are collected and tagged with
                // the plate name, and no bearing resistance is computed for it.
                if (detailingChecksBolt.Results.Count != 0)
                {
                    if (ctx.BearingDetailingErrorsSNIP == null)
                    {
                        ctx.BearingDetailingErrorsSNIP = new DetailingChecksBolt(Connector, false);
                    }

                    foreach (var detailingError in detailingChecksBolt.Results)
                    {
                        detailingError.TargetElementName = plate.Name;
                        ctx.BearingDetailingErrorsSNIP?.AppendDetailingCheck(detailingError);
                    }
                }
                else
                {
                    // Bearing resistance = plate bearing strength × bolt diameter × plate
                    // thickness × bearing factor × GammaC.
                    double resultantPlatesBearingResistance = plateRpb_Sr * ctx.ConnectorDiameter * AllConnectedPlates[i].Plate.Thickness * gammaB_Lt * ctx.PhiBoltTensionShear;

                    ctx.BoltBearingResistancesByPlateID.Add(plate.UniqueId, resultantPlatesBearingResistance);

                    // A zero bearing force gives an infinite ratio that never passes this test, so
                    // such a plate cannot become the critical one.
                    if (resultantPlatesBearingResistance / ctx.BoltBearForces[i] < globallowestRatio)
                    {
                        globallowestRatio = resultantPlatesBearingResistance / ctx.BoltBearForces[i];
                        ctx.BoltBearingResistance = resultantPlatesBearingResistance;
                        ctx.BoltBearingForce = ctx.BoltBearForces[i];
                        ctx.CriticalPlateThickness = AllConnectedPlates[i].Plate.Thickness;
                        ctx.Rbp_SNIP = plateRpb_Sr;
                        ctx.GammaB_BearingSNIP = gammaB_Lt;
                    }
                }
            }

            // Once any plate has reported detailing errors, the critical bearing values are set to
            // NaN so that no partial bearing result is shown.
            if (ctx.BearingDetailingErrorsSNIP != null && ctx.BearingDetailingErrorsSNIP.Results.Count != 0)
            {
                PurgeBearingValues();
            }
        }

        private void UnityCheckTensionExt()
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
        }

        private void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
            ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;
            // The bearing ratio is reported together with shear because both describe the bolt's
            // resistance to transverse load.
            ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
        }

        private void InteractionTensionShearExt()
        {
            // Tension and shear ratios are combined as the length of a vector. For example, ratios
            // of 0.6 and 0.8 give √(0.36 + 0.64) = 1.0.
            ctx.InteractionTensionShear = Math.Sqrt(Math.Pow(ctx.BoltTensionForce / ctx.BoltTensionResistance, 2) + Math.Pow(ctx.BoltShearForce / ctx.BoltShearResistance, 2));
        }

        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }.Max();
        }

        private void CheckStatusExt()
        {
            // The bolt passes only when the governing ratio is at most 1 and no bearing detailing
            // errors were recorded.
            ctx.CheckStatus = !(ctx.MaxUnityCheck > 1 ||
                (ctx.BearingDetailingErrorsSNIP != null && ctx.BearingDetailingErrorsSNIP.Results.Count != 0));
        }
    }
}
