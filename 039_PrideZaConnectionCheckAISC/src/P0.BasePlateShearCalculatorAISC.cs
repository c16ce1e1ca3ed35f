/*
 * Computes the base plate shear check for one load case by filling the shared ctx result object
 * and handing the code-specific steps to a checks object chosen from the design subcode.
 * Initialize copies the plate name, load case, shear magnitude and normal force into ctx and then
 * asks the subcode object for its coefficients, so Initialize must run before ExecuteChecks.
 * ExecuteChecks runs the resistance step, the V/Vr ratio and the pass flag in a fixed order, and
 * each step reads what the step before it left in ctx.
 */
using System.Collections.Generic;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionCheckAISC;
using GALVENO.Geometry3D;
using AmericanSubcode = GALVENO.StructModel.CodeEditions.AmericanSubcode;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Contains methods and properties for performing the check of the base plate shear resistance.
    /// </summary>
    public class BasePlateShearCalculatorAISC
    {
        #region Fields

        /// <summary>
        /// Result object supplied by the caller; all inputs and results of the check are written
        /// here.
        /// </summary>
        private readonly BasePlateShearCheckResDataExt ctx;

        private readonly IBasePlateShearSubcodeChecksAISC baseShearPlateSubcodeCalculatorAISC;

        #endregion

        #region Properties

        /// <summary>
        /// Kept from Initialize so the coefficient step can pass it to the subcode object.
        /// </summary>
        private IConnectionSetup connSetup { get; set; }

        #endregion

        #region

        public BasePlateShearCalculatorAISC(BasePlateShearCheckResDataExt ctx, AmericanSubcode designSubcode)
        {
            this.ctx = ctx;
            baseShearPlateSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<IBasePlateShearSubcodeChecksAISC>(designSubcode);
        }

        public void Initialize(IOpenPlate basePlate, ConcreteBlockStressData concreteStressData, Vector3D basePlateShearForceVector, IConnectionSetup connSetup, KeyValuePair<int, string> loadCase)
        {
            ctx.Name = basePlate.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            // Only the magnitude of the shear vector is kept, so its direction has no effect on
            // the check.
            ctx.V = basePlateShearForceVector.Magnitude;
            ctx.Nsd = concreteStressData.NormalForceResultant;
            this.connSetup = connSetup;

            // Coefficients are fetched as soon as the inputs are in ctx, which is why
            // ExecuteChecks needs no separate coefficient step.
            GetSetupCoefficients();
        }
        #region Setup coefficients

        public void GetSetupCoefficients()
        {
            baseShearPlateSubcodeCalculatorAISC.GetCoefficient(ctx, connSetup);
        }

        #endregion

        public void ExecuteChecks()
        {
            BasePlateShearResistanceCheck();
            UnityCheckBasePlate();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        public void BasePlateShearResistanceCheck()
        {
            baseShearPlateSubcodeCalculatorAISC.BasePlateShearResistanceCheck(ctx);
        }

        public virtual void UnityCheckBasePlate()
        {
            // Reads whatever the subcode resistance step left in ctx.Vr, which is why
            // ExecuteChecks runs that step first.
            ctx.UnityCheck = ctx.V / ctx.Vr;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck;
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1 passes; only values above 1 fail.
            ctx.CheckStatus = !(ctx.MaxUnityCheck > 1);
        }
        #endregion
    }
}
