using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionCheckAUS.Utility;
using GALVENO.Services.Setup.Steel.AUS;

namespace PrideZa.ConnectionCheckAUS
{
    /// <summary>
    /// Checks an ordinary bolt for tension, shear, bearing on each connected plate and
    /// tension-shear interaction.
    /// </summary>
    public class BoltCalculatorAUS
    {
        private readonly PrideZa.ConnectionBasicTypes.BoltCheckResDataExt ctx;

        private readonly ISteelSetupAUS steelSetup;

        /// <summary>
        /// All base plate or splice plate connected directly to the bolt.
        /// </summary>
        private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }

        /// <summary>
        /// IDs of filler plates.
        /// </summary>
        private IList<int> FillerPlates { get; set; }

      
        public BoltCalculatorAUS(PrideZa.ConnectionBasicTypes.BoltCheckResDataExt ctx, IConnectionSetup connectionSetup)  
        {
            this.ctx = ctx;
            // The setup must be the AUS steel setup; anything else fails here rather than later
            // when the factors are read.
            steelSetup = connectionSetup.SteelSetup as ISteelSetupAUS ?? throw new InvalidCastException();
        }

        /// <summary>
        /// Initialization of properties for the bolt check.
        /// </summary>
        public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
            IMatrix44 boltLCS, IOpenConnectorGrid connectorGrid, IList<double> edgeDistances, IConnectorData connectorData)
        {
            AllConnectedPlates = allConnectedPlates;
            FillerPlates = connectorData.FillerPlates;
            ctx.EdgeDistances = edgeDistances;
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.ConnectorCoreArea = AUSUtil.GetConnectorCoreArea(connector.Properties.ConnectorTensileArea);
            ctx.ConnectorFu = connector.Properties.fu;
            // Tension is taken from the first shear plane only, and an empty plane list yields the
            // default entry.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = CalculatorUtil.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            // Shear uses the most loaded plane; Max throws if the list of shear forces is empty.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            ctx.AreHolesSlotted = connector.Properties.SizeFactor > 1;// In AS/NZ there is only size factor (for slotted holes different than 1)
            ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
            ctx.IsBoltInBending = CalculatorUtil.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
            GetFactors();
        }

        /// <summary>
        /// Execute calculations.
        /// </summary>
        public  void ExecuteChecks()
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

        /// <summary>
        /// Get all factors defined by project specification in GUI.
        /// </summary>
        private void GetFactors()
        {
            ctx.ShearReductionFactor = GetThickFillerPlatesReductionFactor(); // An addition by AUS 12.3.2.3, to general NZ code. (k_1k_2) = 1.00 and K3 = 1.00
            ctx.PhiBoltTensionShear = steelSetup.Bolt_Fib;
            ctx.PhiBearing = steelSetup.Structural_Fi;
        }

        /// <summary>
        /// Reduction factor k1k2 from AS/NZ 4600 12.3.2.3.
        /// </summary>
        /// <returns></returns>
        private double GetThickFillerPlatesReductionFactor()
        {
            // Only filler plates thicker than 6 mm are summed; thinner fillers never reduce the
            // shear capacity.
            double thickPlatesThicknessSum = 0;
            if (FillerPlates != null && FillerPlates.Any())
            {
                foreach (var connectedPlate in AllConnectedPlates)
                {
                    if (FillerPlates.Contains(connectedPlate.Plate.UniqueId))
                    {
                        if (connectedPlate.Plate.Thickness > 0.006)
                        {
                            thickPlatesThicknessSum += connectedPlate.Plate.Thickness;
                        }
                    }
                }
                if (thickPlatesThicknessSum > 0.02)
                {
                    // Above 20 mm of thick fillers the factor stays at this floor.
                    return 0.7844; // (k1 * k2 <= 0.78)
                }
                else if (thickPlatesThicknessSum > 0)
                {
                    // Linear drop from 1 at 6 mm, e.g. 12 mm gives 1 - 15.4 * 0.006 = 0.9076; at
                    // 20 mm it meets the 0.7844 floor.
                    return 1.0 - 15.4 * (thickPlatesThicknessSum - 0.006);
                }
            }
            return 1; 
        }

        private void BoltTensionResistanceCheck()
        {
            ctx.BoltTensionResistance = ctx.PhiBoltTensionShear * ctx.ConnectorTensileArea * ctx.ConnectorFu;
        }

        /// <summary>
        /// AS/NZS4600 Clause 12.3.2.3 (c) and AS4100 12.2.2 (c)
        /// </summary>
        private void BoltShearResistanceCheck()
        {
            // A thread in the shear plane uses the core area, otherwise the gross shank area.
            var Acs = ctx.ShearPlaneThread ? ctx.ConnectorCoreArea : ctx.ConnectorGrossArea;
            // Thread in the shear plane of a bolt with fu of at least 840 MPa applies the extra
            // reduction 0.80/0.96.
            if (ctx.ShearPlaneThread && ctx.ConnectorFu >= 840e6)
            {
                double Ks = (0.80 / 0.96);
                ctx.BoltShearResistance = ctx.PhiBoltTensionShear * ctx.ShearReductionFactor * 0.62 * ctx.ConnectorFu * Acs * Ks;
            }
            else
            {
                ctx.BoltShearResistance = ctx.PhiBoltTensionShear * ctx.ShearReductionFactor * 0.62 * ctx.ConnectorFu * Acs;// 1200N/mm2 cap was applied due to AS4600-2005 so is not in AS4600-2018.
            }
        }
        
        private void BoltBearingResistanceCheck()
        {
            // Temporarly set value to maximum so there is no error while doing the check when edge distance is zero.
            double bearingStrengthCheckRatio = double.MaxValue;
            double bearingResistanceTemp;
            double CalculateDesignBearingStrength()
            {
                return bearingResistanceTemp * ctx.PhiBearing;
            }
            // Loop through all plates with bolt and do the bearing check and choose the most stressed plate.
            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                IOpenPlate plate = AllConnectedPlates[i].Plate;
                // A missing edge distance defaults to infinity so the bolt diameter formula
                // governs for that plate.
                double plateEdgeDistance = CalculatorUtil.GetListValueSafe(ctx.EdgeDistances, i, double.PositiveInfinity);
                // When plateDistane is Zero it would lead to critical state. Plate edge distance is measured from the edge of the hole, not from the bolt axis
                if (plateEdgeDistance != 0)
                {
                    var plateUltTensileStrength = AUSUtil.GetPlateMaterialStrength(plate).Fu;
                    var bearingStrengthFormula_dis = plateEdgeDistance * plate.Thickness * plateUltTensileStrength;
                    var bearingStrengthFormula_bolt = 3.2 * ctx.ConnectorDiameter * plate.Thickness * plateUltTensileStrength;
                    bearingResistanceTemp = Math.Min(bearingStrengthFormula_bolt, bearingStrengthFormula_dis);
                    // Add throws if the same plate id appears twice in the connected plates.
                    ctx.BoltBearingResistancesByPlateID.Add(plate.UniqueId, CalculateDesignBearingStrength());

                    // The lowest ratio shows a situation with highest bearing capactity exceeding ratio is found. 
                    if (bearingResistanceTemp / ctx.BoltBearForces[i] < bearingStrengthCheckRatio)
                    {
                        bearingStrengthCheckRatio = bearingResistanceTemp / ctx.BoltBearForces[i]; // (<= 1 is OK)
                        ctx.BoltBearingResistance = CalculateDesignBearingStrength();
                        ctx.BoltBearingForce = ctx.BoltBearForces[i];
                        ctx.TearOutDistance = plateEdgeDistance;
                        ctx.CriticalPlateThicknessTearOut = plate.Thickness;
                        ctx.CriticalPlateTensileStrengthTearOut = plateUltTensileStrength;
                    }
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
            // If every plate was skipped the bearing resistance is never set, and this ratio
            // depends on what the context held before.
            ctx.UnityCheckBearing = ctx.BoltBearingForce / ctx.BoltBearingResistance;
            ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
        }

        private void InteractionTensionShearExt()
        {
            // AS/NZS4600 Clause 12.3.2.5 or AS4100 Clause 12.2.3.
            ctx.InteractionTensionShear = Math.Pow(ctx.BoltTensionForce / ctx.BoltTensionResistance, 2) +
                Math.Pow(ctx.BoltShearForce / ctx.BoltShearResistance, 2);
        }

        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = (new[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear }).Max();
        }

        private void CheckStatusExt()
        {
            ctx.CheckStatus = ctx.MaxUnityCheck > 1 ? false : true; 
        }
    }
}
