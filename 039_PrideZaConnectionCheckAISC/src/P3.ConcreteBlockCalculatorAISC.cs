/*
 * Checks the bearing stress on a concrete block for one load case, using the shared ctx result
 * object and a checks object chosen by the design subcode. Initialize copies the block strength,
 * the normal force, the stress and supporting areas and the AISC steel setup, and ExecuteChecks
 * must follow it. Unless the stress areas are reported as zero, ExecuteChecks fetches
 * coefficients, computes the nominal bearing strength from concrete strength and the area ratio,
 * lets the subcode factor it, and forms the average stress and its unity check. The pass flag is
 * set in every case.
 */
using System;
using System.Collections.Generic;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionCheckAISC;
using GALVENO.Services.Setup.Steel.American;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// The implementation of American concrete block calculator.
    /// </summary>
    public class ConcreteBlockCalculatorAISC
    {
        #region Fields

        /// <summary>
        /// Result object supplied by the caller; all inputs and results of the check are stored
        /// here.
        /// </summary>
        private readonly ConcreteBlockCheckResDataExt ctx;

        private readonly ICrtBlockSubcodeChecksAISC crtBlockSubcodeCalculatorAISC;

        /// <summary>
        /// Not readonly because it is set in Initialize, so GetSubcodeCoefficient needs Initialize
        /// to have run.
        /// </summary>
        private ISteelSetupAISC steelSetupAISC;
        #endregion

        #region Public methods



        /// <summary>
        /// Initializes American concrete block calculator.
        /// </summary>
        public ConcreteBlockCalculatorAISC(ConcreteBlockCheckResDataExt ctx, AmericanSubcode designSubcode)
        {
            this.ctx = ctx;
            crtBlockSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<ICrtBlockSubcodeChecksAISC>(designSubcode);
        }

        /// <summary>
        /// Initializes calculator.
        /// </summary>
        /// <param name="crtBlock">Concrete block.</param>
        /// <param name="crtStressData">Concrete stress data.</param>
        /// <param name="loadCase">LoadCase.</param>
        public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, KeyValuePair<int, string> loadCase, ISteelSetupAISC steelSetup)
        {
            steelSetupAISC = steelSetup;
            ctx.Id = crtBlock.UniqueId;
            ctx.Name = crtBlock.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.Name = crtBlock.Name;
            // Aeff is the loaded stress area and Aeff2 the supporting area; their ratio drives the
            // confinement term below.
            ctx.Nsd = crtStressData.NormalForceResultant;
            ctx.Aeff = crtStressData.StressArea;
            ctx.Aeff2 = crtStressData.SupportingArea;
            ctx.Fck = crtBlock.Material.Fc;
        }
        #endregion

        #region Calculations

        /// <summary>
        /// Gets the subcode parameters needed for the calculation.
        /// </summary>
        private void GetSubcodeCoefficient()
        {
            crtBlockSubcodeCalculatorAISC.GetCoefficient(ctx, steelSetupAISC);
        }

        public void GetConcreteBlockBearingStrength()
        {
            ctx.FckExt1 = 0.85 * ctx.Fck * Math.Sqrt(ctx.Aeff2 / ctx.Aeff);
            ctx.FckExt2 = 1.7 * ctx.Fck;
            // The square-root term governs until the area ratio reaches 4, where 0.85·√4 equals
            // 1.7. Example: Fck 20, Aeff 0.04 and Aeff2 0.09 give 0.85·20·1.5 = 25.5 against 34,
            // so FckExt is 25.5.
            ctx.FckExt = Math.Min(ctx.FckExt1, ctx.FckExt2);
        }
        public virtual void GetFactoredConcreteBlockBearingStrength()
        {
            crtBlockSubcodeCalculatorAISC.GetFactoredConcreteBlockBearingStrength(ctx);
        }

        public void ExecuteChecks()
        {
            // When the helper reports zero stress areas, all strength and ratio steps are skipped.
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                GetSubcodeCoefficient();
                GetConcreteBlockBearingStrength();
                GetFactoredConcreteBlockBearingStrength();
                ConcreteBlockCompressiveResistanceCheck();
                UnityCheckStressExt();
                MaxUnityCheckExt();
            }
            // Runs either way; in the skipped case it uses whatever MaxUnityCheck ctx already
            // holds.
            CheckStatusExt();
        }

        /// <summary>
        /// Check the concrete block compressive resistance.
        /// </summary>
        public void ConcreteBlockCompressiveResistanceCheck()
        {
            // The average bearing stress is the normal force spread evenly over the effective
            // stress area.
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        /// <summary>
        /// Calculates the max stress unity check.
        /// </summary>
        public void UnityCheckStressExt()
        {
            crtBlockSubcodeCalculatorAISC.UnityCheckStressExt(ctx);
        }

        /// <summary>
        /// Sets the max unity check from the stress unity check.
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1 passes; only values above 1 fail.
            ctx.CheckStatus = !(ctx.MaxUnityCheck > 1);
        }
        #endregion
    }
}
