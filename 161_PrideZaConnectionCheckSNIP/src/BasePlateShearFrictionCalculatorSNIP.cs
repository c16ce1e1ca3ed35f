/*
 * Checks a base plate's shear against friction for one load case and writes every input and result
 * into the result object passed to the constructor. Initialize fills that object; ExecuteChecks
 * then computes shear, resistance, ratio and pass flag, each step reading what the one before it
 * wrote.
 */
using System.Collections.Generic;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckSNIP
{
    public class BasePlateShearFrictionCalculatorSNIP
    {
        private BasePlateShearCheckResDataExt ctx;
        private IConnectionSetup connSetup { get; set; }

        private Vector3D basePlateShearForceVector { get; set; }

        public BasePlateShearFrictionCalculatorSNIP(BasePlateShearCheckResDataExt ctx)
        {
            this.ctx = ctx;
        }

        public void Initialize(
            IOpenPlate basePlate,
            KeyValuePair<int, string> lc,
            IConnectionSetup connSetup,
            ConcreteBlockStressData concreteStressData, 
            Vector3D basePlateShearForceVector)
        {
            ctx.Id = basePlate.UniqueId;
            ctx.Name = basePlate.Name;

            ctx.LoadCaseId = lc.Key;
            ctx.LoadCase = lc.Value;

            this.connSetup = connSetup;
            // This must come after connSetup is assigned, because GetFactors reads the friction
            // coefficient from it.
            GetFactors();

            this.basePlateShearForceVector = basePlateShearForceVector;
            ctx.Nsd = concreteStressData.NormalForceResultant;

        }

        public void GetFactors()
        {
            ctx.FrictionCoefficient = connSetup.FrictionCoefficient;
        }

        protected void GetShearResultant()
        {
            // The shear used is the length of the full shear vector, so its components are
            // combined rather than checked one by one.
            ctx.V = basePlateShearForceVector.Magnitude;
        }

        public void ExecuteChecks()
        {
            GetShearResultant();
            BasePlateShearResistanceCheck();
            UnityCheckExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        public void BasePlateShearResistanceCheck()
        {
            // Resistance is the friction coefficient times the normal force. For example, 0.2 ×
            // 500 = 100, so a shear of 80 gives a unity check of 0.8.
            ctx.Vr = ctx.FrictionCoefficient*ctx.Nsd;
        }

        public void UnityCheckExt()
        {
            ctx.UnityCheck = ctx.V/ctx.Vr;
        }

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck;
        }

        public void CheckStatusExt()
        {
            // A zero resistance makes the ratio infinite, or NaN when the shear is also zero, and
            // either result fails this comparison.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }
    }
}
