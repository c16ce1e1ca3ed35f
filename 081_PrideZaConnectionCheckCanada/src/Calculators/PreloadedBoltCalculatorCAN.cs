/*
 * Checks one pretensioned bolt for one load case: tension resistance, slip resistance in shear,
 * and a linear tension–shear interaction, with every value stored in ctx. Initialize copies the
 * bolt properties and forces, reads the slip coefficient and bolt factor from the setup, and
 * classifies the grade from its name. ExecuteChecks must follow Initialize, because the
 * slip-factor lookup needs both the coefficient and the grade. BoltShearResistanceCheck picks the
 * slip factor itself, so it must run before the shear and interaction ratios.
 */
using GALVENO.Analysis;
using GALVENO.Services.Setup.Steel.Canada;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckCanada.Calculators
{



    public class PreloadedBoltCalculatorCAN
    {
        /// <summary>
        /// Check result data
        /// </summary>
        private readonly PreloadedBoltCheckResDataExt ctx;

        /// <summary>
        /// These are the grade buckets for the slip-factor table; a name matching neither text
        /// falls into FXXX.
        /// </summary>
        private enum PreloadedBoltGrade
        {
            A325,
            A490,
            FXXX
        }

        private IConnectionSetup connectionSetup;

        private PreloadedBoltGrade preloadedBoltGrade { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctx"></param>
        public PreloadedBoltCalculatorCAN(PreloadedBoltCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Assign check variables and get the safety factors
        /// </summary>
        public void Initialize(IConnector connector, KeyValuePair<int, string> loadCase, BoltInternalForcesShearPlanes boltInternalForcesShearPlanes, IConnectionSetup connectionSetup)
        {
            this.connectionSetup = connectionSetup;
            ctx.Id = connector.UniqueId;
            ctx.Name = ConnectionBasicConstants.BoltLabel + connector.UniqueId;
            ctx.BoltAssemblyName = connector.Properties.BoltAssemblyName;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.ConnectorTensileArea = connector.Properties.ConnectorTensileArea;
            ctx.ConnectorGrossArea = connector.Properties.ConnectorGrossArea;
            ctx.ConnectorFu = connector.Properties.fu;

            // Only the axial force N of the first shear-plane entry is used as the bolt tension.
            ctx.BoltTensionForce = boltInternalForcesShearPlanes.FirstOrDefault().N;

            // Shear

            ctx.BoltShearForces = CalculatorUtil.CalculateShearForces(boltInternalForcesShearPlanes);
            ctx.BoltShearForce = ctx.BoltShearForces.Max();

            ctx.NumberOfShearPlanes = boltInternalForcesShearPlanes.Count;
            // A size factor above 1 later applies the 0.75 reduction to the slip resistance.
            ctx.AreHolesSlotted = connector.Properties.SizeFactor > 1;

            GetFactors();
            GetPreloadedBoltGrade(connector.Properties.GradeName);
        }

        /// <summary>
        /// Get the CAN slip coefficients factors.
        /// </summary>
        private void GetFactors()
        {
            ctx.SlipCoeffKs = this.connectionSetup.FrictionCoefficientPbolt;
            var cSteelSetup = connectionSetup.SteelSetup as ISteelSetupCanada;
            ctx.PhiBoltTensionShear = cSteelSetup.Bolt_Fib;
        }

        private void GetPreloadedBoltGrade(string gradeName)
        {
            // Contains is case-sensitive, and A325 is tested first, so a name holding both texts
            // maps to A325.
            if (gradeName.Contains("A325"))
            {
                preloadedBoltGrade = PreloadedBoltGrade.A325;
            }
            else if (gradeName.Contains("A490"))
            {
                preloadedBoltGrade = PreloadedBoltGrade.A490;
            }
            else
            {
                preloadedBoltGrade = PreloadedBoltGrade.FXXX;
            }
        }
        private void GetSlipResistantFactorCs()
        {
            // A slip coefficient below 0.52 selects the lower factor set, and 0.52 or above
            // selects the higher set. Example: ks 0.35 with an A490 name gives Cs 0.92, and ks
            // 0.52 gives 0.96.
            if (ctx.SlipCoeffKs < 0.52)
            {
                switch (preloadedBoltGrade)
                {
                    case PreloadedBoltGrade.A325:
                        ctx.SlipFactorCs = 1.0;
                        break;
                    case PreloadedBoltGrade.A490:
                        ctx.SlipFactorCs = 0.92;
                        break;
                    case PreloadedBoltGrade.FXXX:
                        ctx.SlipFactorCs = 0.78;
                        break;
                }
            }
            else
            {
                switch (preloadedBoltGrade)
                {
                    case PreloadedBoltGrade.A325:
                        ctx.SlipFactorCs = 1.04;
                        break;
                    case PreloadedBoltGrade.A490:
                        ctx.SlipFactorCs = 0.96;
                        break;
                    case PreloadedBoltGrade.FXXX:
                        ctx.SlipFactorCs = 0.81;
                        break;
                }
            }
        }

        /// <summary>
        /// Execute all checks one by one
        /// </summary>
        public void ExecuteChecks()
        {
            this.BoltTensionResistanceCheck();
            this.BoltShearResistanceCheck();
            this.UnityCheckTensionExt();
            this.UnityCheckShearExt();

            this.InteractionTensionShearExt();
            this.MaxUnityCheckExt();
            this.CheckStatusExt();
        }




        /// <summary>
        /// Checks the bolt in tension
        /// </summary>
        public void BoltTensionResistanceCheck()
        {
            // This is the same tension resistance formula as for non-preloaded bolts, using the
            // gross area rather than the tensile area.
            ctx.BoltTensionResistance = 0.75 * ctx.PhiBoltTensionShear * ctx.ConnectorGrossArea * ctx.ConnectorFu;
        }

        /// <summary>
        /// Calculates the slip resistance of the bolt in shear.
        /// </summary>
        public void BoltShearResistanceCheck()
        {
            this.GetSlipResistantFactorCs();
            // Example: Cs 1.0, ks 0.35, gross area 4.52e-4 and fu 8.25e8 give
            // 0.53·1.0·0.35·4.52e-4·8.25e8 ≈ 69,170. Slotted holes reduce this to about 51,880.
            ctx.BoltShearResistance = 0.53 * ctx.SlipFactorCs * ctx.SlipCoeffKs *  ctx.ConnectorGrossArea * ctx.ConnectorFu;
            if (ctx.AreHolesSlotted)
            {
                ctx.BoltShearResistance *= 0.75;
            }
        }

        public void InteractionTensionShearExt()
        {
            // The tension term uses gross area times fu with a 1.9 multiplier instead of the
            // tension resistance. Example: shear ratio 0.5, tension 50,000, area 4.52e-4 and fu
            // 8.25e8 give 0.5 + 1.9·50,000/372,900 ≈ 0.755.
            ctx.InteractionTensionShear = ctx.BoltShearForce / ctx.BoltShearResistance + 1.9 * ctx.BoltTensionForce /
                                                 ctx.ConnectorGrossArea / ctx.ConnectorFu;

        }

        public void UnityCheckTensionExt()
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
        }

        /// <summary>
        ///  Method checks the bolt shear. ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance
        /// </summary>
        public void UnityCheckShearExt()
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }


        public void MaxUnityCheckExt()
        {
            // The largest of the tension, slip and interaction ratios decides the result.
            ctx.MaxUnityCheck =
                 (new double[] { ctx.UnityCheckTension, ctx.UnityCheckShear, ctx.InteractionTensionShear })
                .Max();
        }

        public void CheckStatusExt()
        {
            // A governing ratio of exactly 1.0 still passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }
    }
}
