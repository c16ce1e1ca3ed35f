/*
 * Runs the bolt checks for one connector and one load case, writing every input and result into
 * the shared ctx object. Code-edition-specific steps (coefficients, tension and shear resistance,
 * design bearing resistance and the tension–shear interaction) go to a checks object picked by the
 * design subcode. Initialize must run first: it stores the connected plates, the filler plate ids
 * and a lookup of plates by id, and it derives per-plane shear and bear forces. ExecuteChecks then
 * runs a fixed sequence in which later steps read values that earlier ones stored in ctx. Plate
 * data are matched by index, so the i-th connected plate pairs with the i-th edge distance and
 * bear force.
 */
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using GALVENO.StructModel.Libraries.Material;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheckAISC;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored;
using System;
using System.Collections.Generic;
using System.Linq;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;

namespace PrideZa.ConnectionCheckAISC
{
    public class BoltCalculatorAISC
    {
        #region Fields

        /// <summary>
        /// Result object supplied by the caller; every input and output of the bolt check is stored
        /// here.
        /// </summary>
        private readonly BoltCheckResDataExt ctx;

        /// <summary>
        /// Supplies the DeformationBoltHole and DevelopedFillers flags used by the coefficient and
        /// filler steps.
        /// </summary>
        private readonly IConnectionSetup connectionSetup;

        /// <summary>
        /// AISC steel setup handed to the subcode coefficient step.
        /// </summary>
        private readonly ISteelSetupAISC steelSetupAISC;

        private readonly IBoltSubcodeChecksAISC boltSubcodeCalculatorAISC;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the current connector for which the check is done. Copy of global connector object.
        /// </summary>
        private IConnector Connector { get; set; }

        /// <summary>
        /// Same order as ctx.EdgeDistances and ctx.BoltBearForces; the bearing loop relies on this
        /// alignment.
        /// </summary>
        private IList<IOpenConnectorGridPart> AllConnectedPlates { get; set; }

        /// <summary>
        /// Ids of the filler plates whose thicknesses are summed in the filler reduction.
        /// </summary>
        private IList<int> FillerPlatesIds { get; set; }

        /// <summary>
        /// Dictionary of all connected parts.
        /// </summary>
        private IDictionary<int, IOpenConnectorGridPart> AllConnectedPlatesDict { get; set; }

        #endregion

        #region Initialization

        public BoltCalculatorAISC(BoltCheckResDataExt ctx, IConnectionSetup connectionSetup, AmericanSubcode designSubcode)
        {
            this.ctx = ctx;
            this.connectionSetup = connectionSetup;
            // The steel setup must be the AISC variant; any other type makes construction throw
            // InvalidCastException.
            this.steelSetupAISC = connectionSetup.SteelSetup is ISteelSetupAISC setupAISC ? setupAISC : throw new InvalidCastException();
            boltSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<IBoltSubcodeChecksAISC>(designSubcode);
        }

        /// <summary>
        /// Initializes bolt calculator.
        /// </summary>
        /// <param name="connector">Connector</param>
        /// <param name="allConnectedPlates">List of all connected plates</param>
        /// <param name="loadCase">Load case key-value pair</param>
        /// <param name="boltInternalForcesShearPlanes">Internal forces on bolt in shear planes CBFEM sorted GCS</param>
        /// <param name="boltLCS">BoltLCS</param>
        /// <param name="connectorGrid">Connector grid of connected plate</param>
        /// <param name="edgeDistances">Edge distances</param>
        public void Initialize(IConnector connector, IList<IOpenConnectorGridPart> allConnectedPlates, KeyValuePair<int, string> loadCase, 
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IMatrix44 boltLCS, IOpenConnectorGrid connectorGrid, IList<double> edgeDistances, IConnectorData connectorData)
        {
            AllConnectedPlates = allConnectedPlates;
            this.Connector = connector;
            FillerPlatesIds = connectorData.FillerPlates;
            // ToDictionary throws if two connected plates share a UniqueId, so each plate must
            // appear once.
            this.AllConnectedPlatesDict = allConnectedPlates.ToDictionary(x => x.Plate.UniqueId, x => x);
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.ConnectorDiameter = connector.Properties.Diameter;
            // The axial force is taken from the first shear-plane entry only.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.ShearForcesInShearPlanes = CalculatorUtil.GetShearForcesInShearPlanes(boltLCS, boltInternalForcesShearPlanes);
            // The largest per-plane shear force governs the shear check.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.BoltBearForces = CalculatorUtil.CalculateBearForces(boltInternalForcesShearPlanes);
            ctx.EdgeDistances = edgeDistances;
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.ShearPlaneThread = connectorGrid.ShearPlaneThread;
            // Holes count as slotted whenever the size factor exceeds 1, which changes the
            // tear-out and bearing coefficients below.
            ctx.AreHolesSlotted = (connector.Properties.SizeFactor > 1);
            ctx.BoltShearType = connectorGrid.ApplyInteractionBolt;
            // Starts at 1, meaning no reduction; NonDevelopedFillersReduction may lower it during
            // ExecuteChecks.
            ctx.ShearReductionFactor = 1.0;
            ctx.IsBoltInBending = CalculatorUtil.IsConnectorInCollection(connector, connectorData.ConnectorsInBending);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Execute the check of bolt
        /// </summary>
        public void ExecuteChecks()
        {
            // Coefficients, material stresses and shear area come first because the resistance
            // steps read them from ctx. The filler reduction runs before the shear step so the
            // factor is already in ctx.
            GetSubcodeCoefficient();
            GetMaterialProp();
            GetConnectorShearArea();
            BoltTensionResistanceCheck();
            NonDevelopedFillersReduction();
            BoltShearResistanceCheck();
            BoltBearingResistanceCheck();
            // The unity checks and their maximum need every resistance computed above.
            UnityCheckTensionExt();
            UnityCheckShearExt();
            InteractionTensionShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        #endregion

        #region Calculation methods

        private void GetMaterialProp()
        {
            // Fnt and Fnv each come back with a flag saying whether the value is a table value,
            // and the flag is stored next to the stress.
            var ftnum = AISCStressUtil.Fnt(Connector);
            ctx.Fnt = ftnum.Item1;
            ctx.IsFntTableValue = ftnum.Item2;

            // The nominal shear stress depends on whether threads lie in the shear plane, as does
            // the shear area chosen below.
            var fvnum = AISCStressUtil.Fnv(Connector, ctx.ShearPlaneThread);
            ctx.Fnv = fvnum.Item1;
            ctx.IsFnvTableValue = fvnum.Item2;
        }

        private void GetConnectorShearArea()
        {
            ctx.ConnectorShearArea = (ctx.ShearPlaneThread) ? ctx.ConnectorTensileArea : ctx.ConnectorGrossArea;
        }

        /// <summary>
        /// Gets the subcode parameters needed for the calculation.
        /// </summary>
        private void GetSubcodeCoefficient()
        {
            boltSubcodeCalculatorAISC.GetCoefficients(ctx, steelSetupAISC);
        }

        /// <summary>
        /// Calculates the tension resistance of bolt.
        /// </summary>
        private void BoltTensionResistanceCheck()
        {
            boltSubcodeCalculatorAISC.BoltTensionResistanceCheck(ctx);
        }

        private void BoltShearResistanceCheck()
        {
            boltSubcodeCalculatorAISC.BoltShearResistanceCheck(ctx);
        }

        /// <summary>
        /// Calculates the bearing and tear-out resistance of bolt.
        /// </summary>
        private void BoltBearingResistanceCheck()
        {
            // Both coefficients are chosen once per bolt and reused for every connected plate.
            ctx.TearOutCoeff = GetCoefficientForTearoutResistance();
            ctx.BearingCoeff = GetCoefficientForBearingResistance();

            // Tracks the smallest resistance-to-force ratio, so the plate with the least reserve
            // governs, not the plate with the lowest resistance.
            double minQuotient = Double.MaxValue;
            for (int i = 0; i < AllConnectedPlates.Count; i++)
            {
                var edgeDistance = ctx.EdgeDistances[i];

                // A plate whose edge distance is 0 is skipped entirely: it gets no entry in
                // BoltBearingResistancesByPlateID and cannot govern.
                if (edgeDistance == 0)
                {
                    //Bolt bear force do not take in account.
                    continue;
                }

                IOpenPlate connectedPlate = AllConnectedPlates[i].Plate;
                IMatSteel connectedPlateMaterial = connectedPlate.Material as IMatSteel;

                double fu = connectedPlateMaterial.fu;
                double fy = connectedPlateMaterial.fy;
                // When the bolt is flagged as in bending, deformation bearing uses fy instead of
                // fu; tear-out always uses fu.
                double stress = ctx.IsBoltInBending ? fy : fu;
                double bearingResistanceByTearOut = ctx.TearOutCoeff * edgeDistance * connectedPlate.Thickness * fu;
                double bearingResistanceDeformation = ctx.BearingCoeff * Connector.Properties.Diameter * connectedPlate.Thickness * stress;
                // Nominal bearing is the smaller of tear-out and hole deformation. Example:
                // coefficients 1.2 and 2.4, edge distance 0.03, diameter 0.02, thickness 0.01 and
                // fu 400e6 give 144000 by tear-out and 192000 by deformation, so 144000 is kept.
                double bearingResistance = bearingResistanceByTearOut < bearingResistanceDeformation ? bearingResistanceByTearOut : bearingResistanceDeformation;

                // Dictionary.Add throws if the same plate id appears twice in the connected plate
                // list.
                ctx.BoltBearingResistancesByPlateID.Add(connectedPlate.UniqueId, boltSubcodeCalculatorAISC.BoltDesignBearingResistance(ctx, bearingResistance));

                // The comparison uses the nominal resistance. For the governing plate, the design
                // value from the subcode is stored together with that plate's force, edge
                // distance, thickness and strengths.
                if (bearingResistance / ctx.BoltBearForces[i] < minQuotient)
                {
                    minQuotient = bearingResistance / ctx.BoltBearForces[i];
                    ctx.BoltBearingResistance = boltSubcodeCalculatorAISC.BoltDesignBearingResistance(ctx, bearingResistance);
                    ctx.BearingForce = ctx.BoltBearForces[i];
                    ctx.BearingCriticalDist = edgeDistance;
                    ctx.BearingPlateThickness = connectedPlate.Thickness;
                    ctx.BearingPlateFu = fu;
                    ctx.BearingPlateFy = fy;
                }
            }
        }

        #endregion


        #region Helper methods

        private void UnityCheckTensionExt()
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
        }

        private void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
            /// [4] J18.7 BEARING STRENGTH AT BOLT HOLES
            ctx.UnityCheckBearing = ctx.BearingForce / ctx.BoltBearingResistance;

            // Shear and bearing are combined into one shear-side ratio by taking the larger of the
            // two.
            ctx.UnityCheckShearMax = Math.Max(ctx.UnityCheckShear, ctx.UnityCheckBearing);
        }

        private void InteractionTensionShearExt()
        {
            boltSubcodeCalculatorAISC.InteractionTensionShear(ctx);
        }

        private void MaxUnityCheckExt()
        {
            // The governing ratio is the largest of tension, combined shear/bearing, interaction
            // and tear-out. UnityCheckTearOut is not written in this class, so it enters with the
            // value ctx already holds.
            ctx.MaxUnityCheck = (new[] { ctx.UnityCheckTension, ctx.UnityCheckShearMax, ctx.InteractionTensionShear, ctx.UnityCheckTearOut }).Max();
        }

        private void CheckStatusExt()
        {
            // A value of exactly 1 passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }

        private void NonDevelopedFillersReduction()
        {
            // The reduction applies only when fillers are not marked as developed in the
            // connection setup.
            if (!connectionSetup.DevelopedFillers)
            {
                double packPlatesTh = 0;
                foreach (var plateID in FillerPlatesIds)
                {
                    IOpenConnectorGridPart plate;
                    // Filler ids that match none of the connected plates are ignored.
                    if (AllConnectedPlatesDict.TryGetValue(plateID, out plate))
                    {
                        packPlatesTh += plate.Plate.Thickness;
                    }
                }

                if (packPlatesTh > 0.00635) //Th > 0.25in - developed fillers
                {
                    // Above the threshold, the factor falls linearly with the excess pack
                    // thickness and never drops below 0.85. Example: a pack of 0.01 gives 1 −
                    // 15.748·0.00365 ≈ 0.943, and the 0.85 floor is reached once the pack reaches
                    // about 0.015875.
                    ctx.ShearReductionFactor = Math.Max(0.85, 1.0 - 15.748031496062994 * (packPlatesTh - 0.00635));
                    // The pack thickness is recorded only when a reduction was applied.
                    ctx.FillerPlatesPackTh = packPlatesTh;
                }
            }
        }


        /// <summary>
        /// Depends on the set subcode and the set values by the users according to the requirements of the subcode.
        /// </summary>
        private double GetCoefficientForTearoutResistance()
        {
            // Slotted holes take 1 whatever the setup says; otherwise DeformationBoltHole chooses
            // 1.2 when set and 1.5 when not.
            if (ctx.AreHolesSlotted)
            {
                return 1;
            }

            return connectionSetup.DeformationBoltHole ? 1.2 : 1.5;
        }


        /// <summary>
        /// Depends on the set subcode and the set values by the users according to the requirements of the subcode.
        /// </summary>
        private double GetCoefficientForBearingResistance()
        {
            // The order of tests matters: the bending flag wins over slotted holes, and slotted
            // holes win over the DeformationBoltHole choice between 2.4 and 3.0.
            if (ctx.IsBoltInBending)
            {
                return 1.8;
            }

            if (ctx.AreHolesSlotted)
            {
                return 2.0;
            }

            return connectionSetup.DeformationBoltHole ? 2.4 : 3.0;
        }

        #endregion

        #region

        #endregion
    }
}
