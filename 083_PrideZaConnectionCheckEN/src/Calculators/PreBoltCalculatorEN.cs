/*
 * Computes checks for a preloaded bolt for one load case and stores the results in the object
 * given to the constructor. Initialize gathers forces, bolt properties and setup factors, and
 * keeps the ordinary bolt result passed to it. The tension and punching values are later copied
 * from that result rather than recomputed, so it must already hold calculated values.
 * ExecuteChecks then computes the friction-based shear resistance, the two ratios, their maximum
 * and the pass flag, in that order.
 */
using System;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using System.Linq;
using SyneLin.ConnectionCalculator;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    public class PreBoltCalculatorEN
    {
        private PreloadedBoltCheckResDataExt ctx;
        /// <summary>
        /// Ordinary bolt results for the same connector, the source of the tension, punching and
        /// safety-factor values.
        /// </summary>
        private BoltCheckResDataExt boltCheckResDataExt;
        /// <summary>
        /// Kept between Initialize and the shear step, where it scales the preload force.
        /// </summary>
        private double pretensionForceFactor;

        public PreBoltCalculatorEN(PreloadedBoltCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IConnectionSetup connectionSetup, IBaseCheckResData boltCheckResDataExt)
        {
            // If the object passed in is not a BoltCheckResDataExt, this field becomes null and
            // the Gamma_M2_EN read below throws.
            this.boltCheckResDataExt = boltCheckResDataExt as BoltCheckResDataExt;

            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            // The tension force is taken from the first shear-plane entry only, while shear uses
            // the largest value across all planes.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.BoltShearForce = ctx.BoltShearForces.Max();
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;

            ctx.ConnectorFu = connector.Properties.fu;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            pretensionForceFactor = connectionSetup.FactorPreloadBolt;
            ctx.SlipResistanceCoeff = connectionSetup.FrictionCoefficientPbolt;
            ctx.Gamma_M2_EN = this.boltCheckResDataExt.Gamma_M2_EN;
            ctx.Gamma_M3_EN = connectionSetup.GammaM3;
            // Holes count as slotted only when the size factor exceeds 1.0: 1.0 gives false, 1.2
            // gives true.
            ctx.AreHolesSlotted = connector.Properties.SizeFactor > 1.0;
        }

        public void ExecuteChecks()
        {
            BoltTensionResistanceCheck();
            BoltPunchingResistanceCheck();
            PreloadedBoltShearResistanceCheck();

            UnityCheckTensionExt();
            UnityCheckShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        public void BoltTensionResistanceCheck()
        {
            ctx.K2_EN = boltCheckResDataExt.K2_EN;
            ctx.BoltTensionResistance = boltCheckResDataExt.BoltTensionResistance;
        }

        public void BoltPunchingResistanceCheck()
        {
            ctx.BoltHeadOrNutDimension = boltCheckResDataExt.BoltHeadOrNutDimension;
            ctx.BoltPunchingResistance = boltCheckResDataExt.BoltPunchingResistance;
            ctx.PlateThicknessForPunching = boltCheckResDataExt.PlateThicknessForPunching;
            ctx.PlateFuForPunching = boltCheckResDataExt.PlateFuForPunching;
            ctx.BoltPunchingResistance = boltCheckResDataExt.BoltPunchingResistance;
        }

        public void PreloadedBoltShearResistanceCheck()
        {
            // The number of friction surfaces is fixed at 1, whatever the number of shear planes
            // counted during initialization.
            ctx.Ks_EN = CalculatorGeneral.GetFactorKs(ctx.AreHolesSlotted);
            ctx.NumberOfFrictionSurfaces = 1;
            ctx.BoltPreloadingForce = CalculatorGeneral.PreloadedBoltPretensionForce(pretensionForceFactor, ctx.ConnectorFu, ctx.ConnectorTensileArea);
            // The applied tension force is passed in together with the preload force and the slip
            // coefficient, so the shear resistance depends on the load case.
            ctx.BoltShearResistance = CalculatorGeneral.PreloadedBoltShearResistance(
                ctx.AreHolesSlotted,
                ctx.NumberOfFrictionSurfaces,
                ctx.SlipResistanceCoeff,
                ctx.BoltPreloadingForce,
                ctx.BoltTensionForce,
                ctx.Gamma_M3_EN);
        }

        public void UnityCheckTensionExt()
        {
            // The governing tension resistance is the smaller of tension and punching; for example
            // a force of 100 with resistances 150 and 120 gives 100/120 ≈ 0.83.
            ctx.UnityCheckTension = ctx.BoltTensionForce / Math.Min(ctx.BoltTensionResistance, ctx.BoltPunchingResistance);
        }

        public void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = new[] { ctx.UnityCheckTension, ctx.UnityCheckShear }.Max();
        }

        public void CheckStatusExt()
        {
            // Passes when the larger ratio is at most 1, inclusive.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }
    }
}
