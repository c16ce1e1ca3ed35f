/*
 * Runs the bearing-stress check of one concrete block for one load case, and stores its inputs and
 * results in the ctx object given at construction. Initialize must run first: it copies the block
 * identity, the concrete strength, and the resultant force, stressed area and extra bearing width
 * from the stress data. ExecuteChecks computes the design bearing strength, the average stress and
 * their ratio, then sets the pass flag.
 */
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using static SyneLin.ConnectionCalculator.CalculatorConcreteBlock;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    public class ConcreteBlockCalculatorEN
    {
        private ConcreteBlockCheckResDataExt ctx;
        private IConnectionSetup connectionAnalysisSetup;
        private ConcreteBlockStressData concreteBlockStressData;

        public ConcreteBlockCalculatorEN(ConcreteBlockCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IConcreteBlock concreteBlock, IConnectionSetup connectionAnalysisSetup, ConcreteBlockStressData concreteBlockStressData, KeyValuePair<int, string> loadCase)
        {
            ctx.Id = concreteBlock.UniqueId;
            ctx.Name = concreteBlock.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            this.connectionAnalysisSetup = connectionAnalysisSetup;
            this.concreteBlockStressData = concreteBlockStressData;
            ctx.Nsd = this.concreteBlockStressData.NormalForceResultant;
            ctx.Aeff = this.concreteBlockStressData.StressArea;
            ctx.Fck = concreteBlock.Material.Fc;
            ctx.AddBearingWidth = this.concreteBlockStressData.AdditionalBearingWidth;
        }

        public void ExecuteChecks()
        {
            // When the helper reports zero stress areas, these steps are skipped. MaxUnityCheck
            // then keeps whatever value ctx already held when CheckStatusExt reads it.
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                ConcreteBlockCompressiveResistance();
                AverageStressInConcreteBlock();
                UnityCheckStressExt();
                MaxUnityCheckExt();
            }
            CheckStatusExt();
        }

        private void ConcreteBlockCompressiveResistance()
        {
            ctx.Betaj = this.connectionAnalysisSetup.JointBetaFactor;
            ctx.GammaC = this.connectionAnalysisSetup.GammaC;
            ctx.AlphaCC = this.connectionAnalysisSetup.AlphaCC;
            // kj compares the effective stressed area with the supporting area.
            ctx.Kj = ConcentrationFactor(ctx.Aeff, concreteBlockStressData.SupportingArea);
            ctx.Fjd = CalculatorConcreteBlock.ConcreteBlockCompressiveResistance(ctx.AlphaCC, ctx.Betaj, ctx.Kj, ctx.Fck, ctx.GammaC);
        }

        private void AverageStressInConcreteBlock()
        {
            // Example: Nsd = 200 kN over Aeff = 0.04 m² gives 5 MPa; with fjd = 10 MPa the unity
            // check below is 0.5.
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        private void UnityCheckStressExt()
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.Fjd;
        }

        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        private void CheckStatusExt()
        {
            // The limit is inclusive, so a ratio of exactly 1.0 passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }
    }
}
