/*
 * Checks a concrete block's bearing capacity under the compressive normal force of one load case.
 * Initialize copies the stress area, the supporting area and the concrete strength into the result
 * object and fixes the factors. ExecuteChecks computes strength and ratios only when the stress
 * areas are not zero, but it always sets the pass flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Services.Setup.Steel.RUS;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;

namespace PrideZa.ConnectionCheckSNIP
{
    public class ConcreteBlockCalculatorSNIP
    {
        private ConcreteBlockCheckResDataExt ctx;

        private IConcreteBlock concreteBlock;

        private ConcreteBlockStressData crtStressData;

        private ISteelSetupRUS steelSetup;

        public ConcreteBlockCalculatorSNIP(ConcreteBlockCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, KeyValuePair<int, string> lc, ISteelSetupRUS steelSetup)
        {
            concreteBlock = crtBlock;
            this.crtStressData = crtStressData;

            this.steelSetup = steelSetup;

            ctx.Id = crtBlock.UniqueId;
            ctx.Name = crtBlock.Name;

            ctx.LoadCaseId = lc.Key;
            ctx.LoadCase = lc.Value;

            ctx.Name = crtBlock.Name;

            ctx.Nsd = crtStressData.NormalForceResultant;
            ctx.Aeff = crtStressData.StressArea;
            ctx.Aeff2 = crtStressData.SupportingArea;

            ctx.Fck = crtBlock.Material.Fc;

            GetFactors();
        }

        private void GetFactors()
        {
            ctx.Psi_SNIP = 0.75;
            ctx.GammaB_SNIP = 1.3;

            // The area factor is 0.8 × √(A2/A1), kept within 1 to 2.5. For example, a supporting
            // area four times the stress area gives 0.8 × 2 = 1.6, while equal areas give 0.8,
            // which is raised to 1.
            ctx.PhiB_SNIP = 0.8 * Math.Sqrt(ctx.Aeff2 / ctx.Aeff);
            ctx.PhiB_SNIP = Math.Max(ctx.PhiB_SNIP, 1);
            ctx.PhiB_SNIP = Math.Min(ctx.PhiB_SNIP, 2.5);
        }

        private void CalculateConcreteBlockBearingStrength()
        {
            ctx.FckFactored = ctx.Fck / ctx.GammaB_SNIP;
            ctx.FckExt = ctx.PhiB_SNIP * ctx.FckFactored;
            // For example, Fck = 20 becomes 20 / 1.3 ≈ 15.38, then × 1.6 ≈ 24.6, then × 0.75 ≈
            // 18.5 per unit of stress area.
            ctx.CrtBearingStrength = ctx.Psi_SNIP * ctx.FckExt * ctx.Aeff; // ctx.Aeff stands for ctx.A1 (according to EC)
        }

        private void CalculateConcreteBlockAverageStress()
        {
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        public void ExecuteChecks()
        {
            // When the block has zero stress areas, no strength or ratio is computed. The status
            // below is then judged on whatever MaxUnityCheck the result object already holds.
            bool executeChecks = !ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx);

            if (executeChecks)
            {
                CalculateConcreteBlockBearingStrength();
                CalculateConcreteBlockAverageStress();

                UnityCheckStress();
                MaxUnityCheckExt();
            }

            CheckStatusExt();
        }

        public void UnityCheckStress()
        {
            ctx.UnityCheckStress = ctx.Nsd / ctx.CrtBearingStrength;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        public void CheckStatusExt()
        {
            // A ratio of exactly 1 still passes.
            ctx.CheckStatus = (ctx.MaxUnityCheck <= 1) ? true : false;
        }
    }
}
