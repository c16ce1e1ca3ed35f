/*
 * Checks concrete bearing under a base plate for one load case. Initialize copies the block
 * identity, normal force, stressed area, supporting area and concrete strength into the shared
 * result object, and reads the bearing factor. ExecuteChecks then derives an enhanced bearing
 * strength and the average stress, and divides the stress by the strength to get the unity check.
 * The calculations are skipped when the helper reports zero stress areas, but the status is always
 * set.
 */
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAUS
{
    public class ConcreteBlockCalculatorAUS 
    {
        PrideZa.ConnectionBasicTypes.ConcreteBlockCheckResDataExt ctx;

        private IConcreteBlock concreteBlock;

        private ConcreteBlockStressData crtStressData;

        private GALVENO.Services.Setup.Steel.AUS.ISteelSetupAUS steelSetup;

        public ConcreteBlockCalculatorAUS(PrideZa.ConnectionBasicTypes.ConcreteBlockCheckResDataExt ctx) 
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Must be called before ExecuteChecks; steelSetup is kept only so GetFactors can read the
        /// bearing factor.
        /// </summary>
        public void Initialize(IConcreteBlock crtBlock, ConcreteBlockStressData crtStressData, KeyValuePair<int, string> lc, GALVENO.Services.Setup.Steel.AUS.ISteelSetupAUS steelSetup)
        {           
            this.concreteBlock = crtBlock;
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
            ctx.PhiCrt = steelSetup.CrtBearing;
        }

        /// <summary>
        /// Calculation of concrete block bearing strength.  
        /// </summary>
        private void CalculateConcreteBlockBearingStrength()
        {
            // Enhancement grows with the square root of the supporting-to-stressed area ratio. A
            // ratio of 4 gives 0.9 * 2 = 1.8 * Fck, equal to the cap below, so any ratio above 4
            // is governed by FckExt2.
            ctx.FckExt1 = 0.9 * ctx.Fck * Math.Sqrt(ctx.Aeff2 / ctx.Aeff);
            ctx.FckExt2 = 1.8 * ctx.Fck;
            ctx.FckExt = Math.Min(ctx.FckExt1, ctx.FckExt2);
            ctx.CrtBearingStrength = ctx.PhiCrt * ctx.FckExt;
        }

        /// <summary>
        /// Calculation of concrete block average stress.
        /// </summary>
        private void CalculateConcreteBlockAverageStress()
        {
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        /// <summary>
        /// Execute calculations.
        /// </summary>
        public  void ExecuteChecks()
        {
            // Aeff and Aeff2 are divisors further down. When the helper reports zero stress areas,
            // no unity check is written and CheckStatusExt judges whatever MaxUnityCheck the
            // context already holds.
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                CalculateConcreteBlockBearingStrength();
                CalculateConcreteBlockAverageStress();
                UnityCheckStress();
                MaxUnityCheckExt();
            }
            CheckStatusExt();
        }

        /// <summary>
        /// Calculate concerete bearing unity check.
        /// </summary>
        public void UnityCheckStress()
        {
            // Example: an average stress of 10 against a design bearing strength of 20 gives 0.5.
            ctx.UnityCheckStress = ctx.AverageStress / ctx.CrtBearingStrength;
        }

        /// <summary>
        /// Set max unity check to ctx.MaxUnityCheck.
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        /// <summary>
        /// Set checkstatus based on maxunitycheck.
        /// </summary>
        public void CheckStatusExt()
        {
            ctx.CheckStatus = ctx.MaxUnityCheck > 1 ? false : true;
        }
    }
}
