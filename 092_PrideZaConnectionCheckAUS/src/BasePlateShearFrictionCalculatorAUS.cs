using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheckAUS
{
    /// <summary>
    /// Shear is resisted only by friction from the normal force on the concrete block.
    /// </summary>
    public class BasePlateShearFrictionCalculatorAUS: BasePlateShearCalculatorAUS
    {
        PrideZa.ConnectionBasicTypes.BasePlateShearCheckResDataExt ctx;

        private IConnectionSetup connSetup { get; set; }

        /// <summary>
        /// Shear force resultant at base plate contact.
        /// </summary>
        private Vector3D basePlateShearForceVector { get; set; }

        public BasePlateShearFrictionCalculatorAUS(PrideZa.ConnectionBasicTypes.BasePlateShearCheckResDataExt ctx) : base(ctx)
        {
            this.ctx = ctx;
        }

        /// <summary>
        /// Initialization of properties for BASE PLATE SHEAR FRICTION calculation.
        /// </summary>
        /// <param name="basePlate"></param>
        /// <param name="lc"></param>
        /// <param name="connSetup"></param>
        /// <param name="concreteStressData"></param>
        /// <param name="basePlateShearForceVector"></param>
        public void Initialize(IOpenPlate basePlate, KeyValuePair<int, string> lc, IConnectionSetup connSetup, ConcreteBlockStressData concreteStressData, Vector3D basePlateShearForceVector)
        {
            // Runs the base initialisation first so the factors, including the friction
            // coefficient, are set before the normal force is read.
            Initialize(basePlate, lc, connSetup);
            this.basePlateShearForceVector = basePlateShearForceVector;

            ctx.Nsd = concreteStressData.NormalForceResultant;
            ctx.Nsd = concreteStressData.NormalForceResultant;
            ctx.ConeBreakoutCheckType = connSetup.ConeBreakoutCheckType;
        }

        /// <summary>
        /// Calculate resultand shear force from shear vector.
        /// </summary>
        protected void GetShearResultant()
        {
            ctx.V = basePlateShearForceVector.Magnitude;
        }

        /// <summary>
        /// Execute calculations.
        /// </summary>
        public override void ExecuteChecks()
        {
            GetShearResultant();
            BasePlateShearResistanceCheck();
            UnityCheckExt();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        /// <summary>
        /// Calculation of base plate shear resistance. 
        /// </summary>
        public void BasePlateShearResistanceCheck()
        {         
            // Friction resistance is PhiC times the friction coefficient times the normal force,
            // e.g. 0.8 * 0.4 * 100 kN = 32 kN.
            ctx.Vr = ctx.PhiC * ctx.FrictionCoefficient * ctx.Nsd;
        }

        public override void UnityCheckExt() 
        {
            // A zero normal force gives zero resistance, so any shear gives an infinite ratio and
            // fails; zero shear over zero resistance gives NaN, which also passes the "> 1" test.
            ctx.UnityCheck = ctx.V / ctx.Vr;
        }
    }
}
