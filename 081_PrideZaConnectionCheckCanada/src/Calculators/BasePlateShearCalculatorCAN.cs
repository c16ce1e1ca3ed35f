/*
 * Checks whether friction under a base plate can carry its shear for one load case, and writes
 * every input and result to the result object ctx. Initialize stores the stress data, shear vector
 * and setup, copies the plate name, load case, shear-iron flag and compression resultant into ctx,
 * and sets the factors. ExecuteChecks must come after Initialize, because it reads those stored
 * values. The friction resistance and unity ratios are computed only when no shear iron is
 * applied, but the pass flag is set on every run.
 */
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckCanada.Calculators
{
    public class BasePlateShearCalculatorCAN
    {
        private readonly BasePlateShearCheckResDataExt ctx;
        private IConnectionSetup connSetup { get; set; }
        private ConcreteBlockStressData concreteStressData { get; set; }
        private Vector3D basePlateShearForceVector { get; set; }

        public BasePlateShearCalculatorCAN(BasePlateShearCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(IOpenPlate basePlate, ConcreteBlockStressData concreteStressData, Vector3D basePlateShearForceVector, IConnectionSetup connSetup, bool isShearIron, KeyValuePair<int, string> loadCase)
        {
            this.concreteStressData = concreteStressData;
            this.basePlateShearForceVector = basePlateShearForceVector;
            this.connSetup = connSetup;

            ctx.Name = basePlate.Name;
            ctx.ShearIronApplied = isShearIron;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            ctx.CompForce = concreteStressData.NormalForceResultant;

            GetFactors();
        }


        public void GetFactors()
        {
            // The fixed resistance factor is not read from the setup, while the friction
            // coefficient is.
            ctx.PhiC = 0.65;
            ctx.FrictionCoefficient = connSetup.FrictionCoefficient;
        }

        private void GetShearResultant()
        {
            ctx.V = basePlateShearForceVector.Magnitude;
        }

        public virtual void ExecuteChecks()
        {
            GetShearResultant();
            // With a shear iron, Vr, UnityCheck and MaxUnityCheck are left as ctx already holds
            // them, so CheckStatusExt judges whatever MaxUnityCheck was before.
            if (!ctx.ShearIronApplied)
            {
                BasePlateShearResistanceCheck();
                UnityCheckExt();
                MaxUnityCheckExt();
            }

            CheckStatusExt();
        }

        public void BasePlateShearResistanceCheck()
        {
            // Example: friction 0.45, compression 200 kN, phi 0.65 gives Vr = 58.5 kN. Zero
            // compression gives Vr = 0, and the ratio below becomes infinity unless there is no shear.
            ctx.Vr = ctx.FrictionCoefficient * concreteStressData.NormalForceResultant * ctx.PhiC;
        }

        public virtual void UnityCheckExt()
        {
            // Zero shear gives a ratio of 0 even when Vr is also 0, so the 0/0 case cannot produce
            // NaN.
            ctx.UnityCheck = ctx.V == 0 ? 0 : ctx.V / ctx.Vr;
        }

        public virtual void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck;
        }


        public void CheckStatusExt()
        {
            // A ratio of exactly 1 still passes.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }
    }
}
