/*
 * Checks a preloaded bolt against slip for one load case. Initialize copies the bolt identity and
 * load case into the shared result object and reads the slip coefficient and capacity factor. It
 * also takes the tension and per-plane shear forces, the minimum pretension Nti and the hole-type
 * factor Kh. ExecuteChecks then computes the slip resistance, the shear ratio and a linear
 * tension–shear interaction, and keeps the larger of the two ratios for the pass or fail status.
 */
using GALVENO.Services.Setup.Steel.AUS;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionCheck;
using PrideZa.ConnectionCheckAUS.Utility;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAUS
{
    public class PreBoltCalculatorAUS
    {
        /// <summary>
        /// Shared result container; every method writes its values here and callers read the
        /// results from it.
        /// </summary>
        PrideZa.ConnectionBasicTypes.PreloadedBoltCheckResDataExt ctx;

        IConnectionSetup connectionSetup;

        public PreBoltCalculatorAUS(PrideZa.ConnectionBasicTypes.PreloadedBoltCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Initialization of properties for the preloaded bolt check.
        /// </summary>
        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IConnectionSetup connectionSetup, IOpenConnectorGrid connectorGrid)
        {
            // Must be stored before GetFactors runs below, since GetFactors reads the slip
            // coefficient and steel setup from it.
            this.connectionSetup = connectionSetup;
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;

            GetFactors();

            // Tension is read only from the first shear-plane entry.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            // The governing shear is the largest over all planes; for example, planes carrying 10
            // and 14 give 14.
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;

            // Required minimum bolt pretension
            ctx.Nti = AUSUtil.GetMinimumPreBoltTension(connector);
            // Factor for different hole types eg. horizontal slotted Kh = 0.88 
            ctx.CoeffKh = AUSUtil.GetFactorForDifferentHoleTypes(connector);
        }
   
        private void GetFactors()
        {           
            ctx.SlipCoeff = connectionSetup.FrictionCoefficientPbolt;
            // SteelSetup must be an ISteelSetupAUS for Bolt_Fip to be read.
            var steelSetup = connectionSetup.SteelSetup as ISteelSetupAUS;
            ctx.PhiBoltTensionShear = steelSetup.Bolt_Fip;
        }

        /// <summary>
        /// Execute all calculations
        /// </summary>
        public  void ExecuteChecks()
        {
            BoltShearResistanceCheck();
            UnityCheckShearExt();
            InteractionTensionShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        /// <summary>
        /// Resistance of the bolt to shear for preload calculation
        /// </summary>
        public void BoltShearResistanceCheck()
        {
            // Slip resistance is capacity factor * slip coefficient * pretension * hole factor.
            // For example, 0.7 * 0.35 * 100 * 1.0 = 24.5.
            ctx.BoltShearResistance = ctx.PhiBoltTensionShear * ctx.SlipCoeff * ctx.Nti * ctx.CoeffKh;
        }

        /// <summary>
        /// Set values for unityCheckShear cotainer in ctx
        /// </summary>
        public void UnityCheckShearExt()
        {
            // Uses the same maximum plane shear that Initialize stored in BoltShearForce.
            ctx.UnityCheckShear = ctx.BoltShearForces.Max() / ctx.BoltShearResistance;
        }

        /// <summary>
        /// IEC 8.7.1 (5).
        /// </summary>
        public void InteractionTensionShearExt()
        {
            // Linear interaction: tension over the factored pretension plus shear over the slip
            // resistance. For example, N = 35 with 0.7 and Nti = 100 gives 0.5, and shear 12.25
            // over 24.5 gives 0.5. The sum of 1.0 still passes.
            ctx.InteractionTensionShear = ctx.BoltTensionForce / ctx.PhiBoltTensionShear / ctx.Nti + ctx.BoltShearForces.Max() / ctx.BoltShearResistance; 
        }

        /// <summary>
        /// Set max unity check to ctx.MaxUnityCheck
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = (new[] { ctx.UnityCheckShear, ctx.InteractionTensionShear }).Max(); 
        }

        /// <summary>
        /// Set checkstatus based on maxunitycheck.
        /// </summary>
        public void CheckStatusExt()
        {
            // Only a maximum above 1 fails; exactly 1 passes.
            ctx.CheckStatus = ctx.MaxUnityCheck > 1 ? false : true; 
        }
    }
}
