/*
 * Checks a preloaded (slip-resistant) bolt's shear against slip resistance for one load case and
 * stores the results in the shared result object. Initialize copies the forces, the bolt geometry,
 * the joint factor supplied by the caller, GammaC and the slip coefficient, then derives the
 * tightening factor from the hole clearance. ExecuteChecks builds the preload and the slip
 * resistance, lowering it when the bolt also carries tension, and then compares the governing
 * shear against it.
 */
using GALVENO.BasicTypes.Math;
using GALVENO.Services.Setup.Steel.RUS;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckSNIP
{
    public class PreBoltCalculatorSNIP
    {
        private PreloadedBoltCheckResDataExt ctx;
        private PreloadedBoltsLoadTypeSNIP preloadedBoltsLoadTypeSNIP;

        public PreBoltCalculatorSNIP(PreloadedBoltCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IConnector connector,
            KeyValuePair<int, string> loadCase,
            BoltInternalForcesShearPlanes boltInternalForcesShearPlanes,
            IOpenConnectorGrid connectorGrid,
            IConnectionSetup connectionSetup,
            double gammaB_SNIP)
        {
            this.preloadedBoltsLoadTypeSNIP = connectionSetup.PreloadedBoltsLoadTypeSNIP;

            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;

            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;

            // Tension comes from the first shear plane, and the governing shear is the largest
            // force across all planes.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;
            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.BoltShearForce = ctx.BoltShearForces.Max();

            ctx.ConnectorFu = connector.Properties.fu;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorBoreHole = connector.Properties.BoreHole;
            ctx.ConnectorDiameter = connector.Properties.Diameter;

            ctx.SlipGammaB_SNIP = gammaB_SNIP;
            // This is a direct cast, so a steel setup that is not RUS throws InvalidCastException.
            ctx.PhiBoltTensionShear = ((ISteelSetupRUS)connectionSetup.SteelSetup).GammaC;
            ctx.SlipResistanceCoeff = connectionSetup.FrictionCoefficientPbolt;
            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;

            GetFactors();
        }

        private void GetFactors()
        {
            // The tightening factor depends on the clearance (bore hole minus bolt diameter), the
            // load type and the slip coefficient.
            ctx.SlipGammaH_SNIP = UtilSNIP.GetBoltTighteningCoeff(ctx.ConnectorBoreHole - ctx.ConnectorDiameter, preloadedBoltsLoadTypeSNIP, ctx.SlipResistanceCoeff);
        }

        public void ExecuteChecks()
        {
            BoltShearResistanceCheck();
            UnityCheckShearExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        public void BoltShearResistanceCheck()
        {
            ctx.DesignPreloadStrength = CalculatorGeneral.GetPreloadedForce(ctx.ConnectorFu, 1);
            // Preload force = design preload strength × tensile area. It is the reference against
            // which tension lowers slip resistance.
            ctx.BoltPreloadedForce = ctx.DesignPreloadStrength * ctx.ConnectorTensileArea;
            // Slip resistance of one bolt per friction surface = preload × slip coefficient /
            // tightening factor.
            ctx.Qbh = ctx.DesignPreloadStrength * ctx.ConnectorTensileArea * ctx.SlipResistanceCoeff / ctx.SlipGammaH_SNIP;

            if (ctx.BoltTensionForce > 0)
            {
                // Tension lowers the joint factor linearly, with a floor of zero. For example, a
                // tension of half the preload halves it, and a tension at or above the preload
                // leaves zero resistance.
                ctx.SlipGammaBtens_SNIP = Math.Max(ctx.SlipGammaB_SNIP * (1 - ctx.BoltTensionForce / ctx.BoltPreloadedForce), 0.0);
                ctx.BoltShearResistance = ctx.Qbh * ctx.SlipGammaBtens_SNIP * ctx.PhiBoltTensionShear;
            }
            else
            {
                ctx.BoltShearResistance = ctx.Qbh * ctx.SlipGammaB_SNIP * ctx.PhiBoltTensionShear;
            }
        }

        public void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckShear;
        }

        public void CheckStatusExt()
        {
            // This uses strict less-than, so a ratio of exactly 1 fails here. A zero resistance
            // gives an infinite or NaN ratio, and that also fails.
            ctx.CheckStatus = ctx.MaxUnityCheck < 1 ? true : false;
        }
    }
}
