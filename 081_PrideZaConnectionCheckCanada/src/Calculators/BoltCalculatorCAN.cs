/*
 * Computes the resistances of one bolt in tension, shear, bearing and tear-out for one load case,
 * and stores every input, intermediate value and ratio in the result object ctx. The constructor
 * takes the bolt resistance factor from the Canadian steel setup. Initialize copies the bolt
 * properties and per-plane forces, then sets the factors. ExecuteChecks runs the checks in a fixed
 * order: the unity ratios read the resistances, and the final maximum reads the ratios. Bearing
 * and tear-out loop over the connected plates and pair plate i with bearing force i and edge
 * distance i, so these lists must share one order and length.
 */
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.Canada;
using GALVENO.StructModel.Libraries.Material;
using ConModeler;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckCanada.Calculators
{
    /// <summary>
    /// Class to make Bolt check calculations
    /// </summary>
    public class BoltCalculatorCAN
    {
        /// <summary>
        /// Check result data
        /// </summary>
        private readonly BoltCheckResDataExt ctx;

        /// <summary>
        /// Project setup with partial safety factors
        /// </summary>
        private readonly ISteelSetupCanada steelSetup;

        /// <summary>
        /// Collection of connected plates to the connector
        /// </summary>
        private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="connectionSetup"></param>
        /// <exception cref="InvalidCastException">If connectionSetup.SteelSetup doesnt`t derived from ISteelSetupCanada </exception>
        public BoltCalculatorCAN(BoltCheckResDataExt ctx, IConnectionSetup connectionSetup)
        {
            // A setup that is not the Canadian type makes the cast yield null, which turns into
            // the documented InvalidCastException.
            this.ctx = ctx;

            // get some pie from project setup
            this.steelSetup = connectionSetup.SteelSetup as ISteelSetupCanada ??
                              throw new InvalidCastException();
        }

        /// <summary>
        /// Assign check variables and get the safety factors
        /// </summary>
        public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IMatrix44 boltLCS, IOpenConnectorGrid connectorGrid, IList<double> edgeDistances, IConnectorData connectorData)
        {
            this.AllConnectedPlates = allConnectedPlates;
            ctx.EdgeDistances = edgeDistances;

            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.ConnectorFu = connector.Properties.fu;

            // Only the axial force N of the first shear-plane entry is used as the bolt tension.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;

            // Shear
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = CalculatorUtil.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            // The largest per-plane shear governs the shear check and the interaction.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();

            ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            // A size factor above 1 sets the slotted flag, which lowers the bearing multiplier
            // from 3.0 to 2.4.
            ctx.AreHolesSlotted = connector.Properties.SizeFactor > 1;
            ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
            ctx.IsBoltInBending = CalculatorUtil.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);

            GetFactors();
        }

        /// <summary>
        /// Execute all checks one by one
        /// </summary>
        public void ExecuteChecks()
        {
            this.BoltTensionResistanceCheck();
            this.BoltShearResistanceCheck();
            this.BoltBearingResistanceCheck();
            this.TearOutResistanceCheck();
            this.UnityCheckTensionExt();
            this.UnityCheckShearExt();

            this.InteractionTensionShearExt();
            this.MaxUnityCheckExt();
            this.CheckStatusExt();
        }

        private void GetFactors()
        {
            // The one setup factor serves tension, shear and bearing, while PhiU is fixed at 0.75
            // and is used only in tear-out.
            ctx.PhiBoltTensionShear = this.steelSetup.Bolt_Fib;
            ctx.PhiBearing = this.steelSetup.Bolt_Fib;
            ctx.PhiU = 0.75;

        }

        private void BoltTensionResistanceCheck()
        {
            // Example: phi 0.8, gross area 4.52e-4 m² and fu 8.25e8 Pa give
            // 0.75·0.8·4.52e-4·8.25e8 = 223,740 N.
            ctx.BoltTensionResistance = 0.75 * ctx.PhiBoltTensionShear * ctx.ConnectorGrossArea * ctx.ConnectorFu;
        }

        private void BoltShearResistanceCheck()
        {
            // Threads in the shear plane cut the shear resistance to 70 percent.
            ctx.ShearPlateThreadCoeff = ctx.ShearPlaneThread ? 0.7 : 1.0;
            // Same bolt as the tension example, with threads excluded: 1.0·0.6·0.8·4.52e-4·8.25e8
            // ≈ 178,990 N.
            ctx.BoltShearResistance = ctx.ShearPlateThreadCoeff * 0.6 * ctx.PhiBoltTensionShear * ctx.ConnectorGrossArea * ctx.ConnectorFu;
        }

        private void BoltBearingResistanceCheck()
        {
            double minSafetyCoeff = double.MaxValue;
            double bearingResistanceTemp;

            // The local function reads bearingResistanceTemp at call time, so each call returns
            // the multiplied value for the plate currently in the loop.
            double CalculateDesignBearingStrength()
            {
                if (ctx.AreHolesSlotted)
                {
                    return 2.4 * bearingResistanceTemp;
                }
                else
                {
                    return 3.0 * bearingResistanceTemp;
                }
            }

            // BOLTBTEARREZISTANCE
            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                var plate = AllConnectedPlates[i].Plate;
                var material = plate.Material as IMatSteel;

                bearingResistanceTemp = ctx.PhiBearing * plate.Thickness * ctx.ConnectorDiameter * material.fu;
                ctx.BoltBearingResistancesByPlateID.Add(plate.UniqueId, CalculateDesignBearingStrength());
                // Plates are ranked by the resistance before the 2.4 or 3.0 multiplier, divided by
                // their bearing force. The multiplier is the same for every plate, so the ranking
                // is unchanged, and the stored resistance is the full multiplied value of the
                // plate with the lowest ratio.
                if (bearingResistanceTemp / ctx.BoltBearForces[i] < minSafetyCoeff)
                {
                    minSafetyCoeff = bearingResistanceTemp / ctx.BoltBearForces[i];
                    ctx.BoltBearingForce = ctx.BoltBearForces[i];
                    ctx.BoltBearingResistance = CalculateDesignBearingStrength();
                    ctx.CriticalPlateThickness = plate.Thickness;
                    ctx.CriticalPlateTensileStrength = material.fu;
                }
            }

        }

        private void TearOutResistanceCheck()
        {
            double minSafetyCoeff = double.MaxValue;
            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                var distance = ctx.EdgeDistances[i];
                // A zero edge distance skips the plate. If every distance is zero, no tear-out
                // values are written, and ctx keeps its earlier tear-out force and resistance.
                if (distance == 0) continue;

                // BOLTT TEAROUTRESISTANCE
                double shearArea = 2 * AllConnectedPlates[i].Plate.Thickness * distance;
                var material = AllConnectedPlates[i].Plate.Material as IMatSteel;

                // Above 4.6e8, fy is used as is; otherwise the mean of fy and fu is used. Example:
                // fy 3.5e8 and fu 4.5e8 give 4.0e8.
                double materialFy = material.fy > 4.6e8 ? material.fy : (material.fy + material.fu) / 2.0;
                double tearOutResistanceTemp = ctx.PhiU* 0.6 * shearArea * materialFy;
                // As in bearing, the plate with the smallest resistance-to-force ratio becomes the
                // governing plate, and its resistance, geometry and material values are recorded.
                if (tearOutResistanceTemp / ctx.BoltBearForces[i] < minSafetyCoeff)
                {
                    minSafetyCoeff = tearOutResistanceTemp / ctx.BoltBearForces[i];
                    ctx.TearOutForce = ctx.BoltBearForces[i];
                    ctx.TearOutResistance = tearOutResistanceTemp;
                    ctx.TearOutDistance = distance;
                    ctx.CriticalPlateThicknessTearOut = AllConnectedPlates[i].Plate.Thickness;
                    ctx.ShearAreaTearOut = shearArea;
                    ctx.CriticalPlateYieldStrengthTearOut = material.fy;
                    ctx.CriticalPlateTensileStrengthTearOut = material.fu;
                }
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
            ctx.UnityCheckTearOut = ctx.TearOutForce / ctx.TearOutResistance;
            // Shear, bearing and tear-out are judged together by their largest ratio.
            ctx.UnityCheckShearMax = (new double[] { ctx.UnityCheckShear, ctx.UnityCheckBearing, ctx.UnityCheckTearOut }).Max();
        }

        private void InteractionTensionShearExt()
        {
            // The combined check is the sum of the squared tension and shear ratios. Example:
            // ratios of 0.6 and 0.5 give 0.36 + 0.25 = 0.61. Bearing and tear-out do not enter
            // this sum.
            ctx.InteractionTensionShear = Math.Pow(ctx.BoltTensionForce / ctx.BoltTensionResistance, 2) +
                                                 Math.Pow(ctx.BoltShearForce / ctx.BoltShearResistance, 2);
        }

        private void MaxUnityCheckExt()
        {
            // The bolt passes only if the tension ratio, the governing shear-type ratio and the
            // interaction sum are all at most 1.
            ctx.MaxUnityCheck =
                 (new double[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear })
                .Max();
        }

        private void CheckStatusExt()
        {
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }
    }
}
