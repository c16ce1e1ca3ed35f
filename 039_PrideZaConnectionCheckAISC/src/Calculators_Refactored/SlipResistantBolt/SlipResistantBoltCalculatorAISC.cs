using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheckAISC.Calculators_Refactored;
using SyneLin.WsLibCssService;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
    /// <summary>
    /// The calculator provides bolts preloaded in slip resistction verification
    /// </summary>
    public class SlipResistantBoltCalculatorAISC
    {
        /// <summary>
        /// Per-bolt input and result record; Initialize fills the inputs and ExecuteChecks writes
        /// the results back into it.
        /// </summary>
        private readonly PreloadedBoltCheckResDataExt ctx;
        private IConnector connector;
        private IList<IOpenConnectorGridPart> allConnectedPlates;
        private ISteelSetupAISC steelSetupAISC;
        private IList<int> fillerPlatesIds;
        private readonly ISlipResistantBoltSubcodeChecksAISC slipResistantBoltSubcodeCalculatorAISC;

        public SlipResistantBoltCalculatorAISC(PreloadedBoltCheckResDataExt ctx, AmericanSubcode designSubcode)
        {
            this.ctx = ctx;
            // The ASD or LRFD rule set is picked once, from the design subcode, and reused for
            // every load case this instance checks.
            slipResistantBoltSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<ISlipResistantBoltSubcodeChecksAISC>(designSubcode);
        }

        public void Initialize(
            IConnector connector, 
            IList<IOpenConnectorGridPart> allConnectedPlates, 
            KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, 
            IOpenConnectorGrid connectorGrid,
            IConnectionSetup connectionAnalysisSetup,
            IList<int> fillerPlatesIds)
        {
            this.connector = connector;
            this.allConnectedPlates = allConnectedPlates;
            // A setup that is not ISteelSetupAISC leaves this null, and the subcode coefficient
            // lookup reads from it.
            this.steelSetupAISC = connectionAnalysisSetup.SteelSetup as ISteelSetupAISC;
            this.fillerPlatesIds = fillerPlatesIds;

            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            // The governing shear is the largest force over all shear planes, not their sum.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.ConnectorFu = connector.Properties.fu;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.SlipResistanceCoeff = connectionAnalysisSetup.FrictionCoefficientPbolt;
            // Each entry of boltInternalForcesShearPlanes is one shear plane, so the list count is
            // the plane count.
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            // Any size factor above 1 sets this flag, so oversized holes (1.50) are flagged as
            // well as slotted ones (1.35).
            ctx.AreHolesSlotted = connector.Properties.SizeFactor > 1;
            ctx.BoltShearType = connectorGrid.ApplyInteractionBolt;
        }

        /// <summary>
        /// Performs the slip resistance checks related to verification of bolts.
        /// </summary>
        public void ExecuteChecks()
        {
            // Order matters. The coefficients and Fnt are read first, Tb must exist before Ksc,
            // and Ksc and Hf must exist before the shear resistance. Both unity checks must be
            // done before the maximum is taken.
            GetSubcodeCoefficient();
            GetMaterialProp();
            // Tb is computed before GetFactorKsc and BoltShearResistanceCheck because both divide
            // by or multiply with it.
            GetTb();
            GetFillersFactorHf();
            GetFactorKsc();

            BoltTensionResistanceCheck();
            BoltShearResistanceCheck();

            UnityCheckTensionExt();
            UnityCheckShearExt();

            // The pass/fail status is derived only from this maximum, so it has to run before
            // CheckStatusExt.
            MaxUnityCheckExt();
            CheckStatusExt();
        }


        /// <summary>
        /// Selects the correct values of solid coefficients depending on the AISC version that is being utilized
        /// </summary>
        private void GetSubcodeCoefficient()
        {
            slipResistantBoltSubcodeCalculatorAISC.GetCoefficients(ctx, steelSetupAISC);
        }


        /// <summary>
        /// Gets bolt material propereties and extended bolt grade.
        /// </summary>
        private void GetMaterialProp()
        {
            // Item1 is the nominal tensile stress. Item2 records whether it came from a table
            // value.
            Tuple<double, bool> stressValue = AISCStressUtil.Fnt(connector);
            ctx.Fnt = stressValue.Item1;
            ctx.IsFntTableValue = stressValue.Item2;
        }


        /// <summary>
        /// Gets the minimum bolt tension.
        /// </summary>
        private void GetTb()
        {
            // Minimum pretension is 70 % of the ultimate force on the tensile area. For example,
            // Fu = 830 and At = 353 give Tb = 0.7 * 830 * 353 = 205,093.
            ctx.Tb = 0.7 * ctx.ConnectorFu * ctx.ConnectorTensileArea;
        }


        /// <summary>
        /// Gets the factor for calculation of filers.
        /// </summary>
        private void GetFillersFactorHf()
        {
            // Only connected plates whose ids appear in the filler list are counted.
            int countFillers = allConnectedPlates.Count(p => fillerPlatesIds.Contains(p.Plate.UniqueId));
            // Two or more fillers reduce the slip resistance to 85 %. Zero or one filler leaves it
            // unchanged.
            ctx.FillersFactorHf = countFillers > 1 ? 0.85 : 1.0;
        }


        /// <summary>
        /// Gets the factor Ksc
        /// </summary>
        private void GetFactorKsc()
        {
            // Du is set here, before the subcode Ksc formula, which divides by it.
            ctx.ConstDu = 1.13;
            slipResistantBoltSubcodeCalculatorAISC.GetFactorKsc(ctx);
        }


        /// <summary>
        /// Check for resistance of bolt against tension
        /// </summary>
        private void BoltTensionResistanceCheck()
        {
            slipResistantBoltSubcodeCalculatorAISC.BoltTensionResistanceCheck(ctx);
        }


        /// <summary>
        /// Check for resistance of bolt against shear.
        /// Note: The design slip resistance is based on the faying surface condition containing the lowest mean slip coefficient for the faying surfaces in the connection.
        ///       For the normal size holes (SF = 1.0), slotted holes (SF = 1.35) and the oversized holes (SF = 1.50).
        /// </summary>
        private void BoltShearResistanceCheck()
        {
            slipResistantBoltSubcodeCalculatorAISC.BoltShearResistanceCheck(ctx);
        }


        /// <summary>
        /// Gets the resultant state of bolt in tension, its inputs and results
        /// </summary>
        private void UnityCheckTensionExt()
        {
            slipResistantBoltSubcodeCalculatorAISC.UnityCheckTensionExt(ctx);
        }

        /// <summary>
        /// Gets the resultant state of bolt in shear, its inputs and results.
        /// </summary>
        private void UnityCheckShearExt()
        {
            slipResistantBoltSubcodeCalculatorAISC.UnityCheckShearExt(ctx);
        }

        /// <summary>
        /// Gets max unity check from all checks
        /// </summary>
        private void MaxUnityCheckExt()
        {
            // InteractionTensionShear is not computed in this class; it contributes whatever value
            // ctx already holds.
            ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShear, ctx.InteractionTensionShear }.Max();
        }

        /// <summary>
        /// Gets the result status of the performed check
        /// </summary>
        private void CheckStatusExt()
        {
            // A utilization of exactly 1.0 passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }
    }
}
