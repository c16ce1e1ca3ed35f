using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckCanada.Calculators
{
    /// <summary>
    /// Concrete bearing under a base plate for one load case.
    /// </summary>
    public class ConcreteBlockCalculatorCAN
    {
        /// <summary>
        /// Check result data
        /// </summary>
        private readonly ConcreteBlockCheckResDataExt ctx;

        private double Fck1 { get; set; }

        private double Fck2 { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ctx"></param>
        public ConcreteBlockCalculatorCAN(ConcreteBlockCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Assign check variables and get the safety factors
        /// </summary>
        /// <param name="crtBlock"></param>
        /// <param name="crtStressData"></param>
        /// <param name="loadCase"></param>
        public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, KeyValuePair<int, string> loadCase)
        {
            ctx.Id = crtBlock.UniqueId;
            ctx.Name = crtBlock.Name;
            ctx.Name = crtBlock.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.Nsd = crtStressData.NormalForceResultant;
            ctx.Aeff = crtStressData.StressArea;
            ctx.Aeff2 = crtStressData.SupportingArea;
            ctx.Fc = crtBlock.Material.Fc; // Characteristic strength

            GetFactors();
        }

        /// <summary>
        /// Get the CAN factor
        /// </summary>
        private void GetFactors()
        {
            // Fixed resistance factor, not taken from the project setup.
            ctx.PhiCrt = 0.65;
        }

        /// <summary>
        /// Calculate concrete bearing strength Fck
        /// </summary>
        public void GetConcreteBlockBearingStrength()
        {
            // The area ratio raises bearing strength, and Fck2 caps it. With Aeff2/Aeff = 4:
            // 0.85*2 = 1.7, so the cap is reached; larger ratios add nothing.
            Fck1 = 0.85 * ctx.PhiCrt * ctx.Fc * Math.Sqrt(ctx.Aeff2 / ctx.Aeff);
            Fck2 = 1.7 * ctx.PhiCrt * ctx.Fc;
            ctx.Fck = Math.Min(Fck1, Fck2);
        }

        /// <summary>
        /// Execute all checks one by one
        /// </summary>
        public void ExecuteChecks()
        {
            // nothing to calculate when the stress area is zero
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                this.GetConcreteBlockBearingStrength();
                this.ConcreteBlockCompressiveResistanceCheck();
                this.UnityCheckStressExt();
                this.MaxUnityCheckExt();
            }

            this.CheckStatusExt();
        }

        public void ConcreteBlockCompressiveResistanceCheck()
        {
            // Average stress over the effective area, e.g. 300 kN over 0.06 m2 = 5 MPa.
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        public void UnityCheckStressExt()
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.Fck;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        public void CheckStatusExt()
        {
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }
    }
}
