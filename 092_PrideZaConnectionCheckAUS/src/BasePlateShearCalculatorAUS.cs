/*
 * Base plate shear checks for one load case share this base. It fills a shared result object with
 * the plate and load case identity and with resistance factors. It then turns the unity check that
 * a derived class computes into a pass or fail. Initialize must run before ExecuteChecks, because
 * GetFactors reads the stored setup.
 */
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckAUS
{
    public abstract class BasePlateShearCalculatorAUS
    {
        PrideZa.ConnectionBasicTypes.BasePlateShearCheckResDataExt ctx;

        private IConnectionSetup connSetup { get; set; }

        public BasePlateShearCalculatorAUS(PrideZa.ConnectionBasicTypes.BasePlateShearCheckResDataExt ctx) 
        {
            this.ctx = ctx;                
        }

        // ------- Execute Checks -------

        public abstract void ExecuteChecks();

        // ------- Common -------

        public void Initialize(IOpenPlate basePlate, KeyValuePair<int, string> lc, IConnectionSetup connSetup)
        {
            this.connSetup = connSetup;
            ctx.Id = basePlate.UniqueId;
            ctx.Name = basePlate.Name;
            ctx.LoadCaseId = lc.Key;
            ctx.LoadCase = lc.Value;

            GetFactors();
        }

        public void GetFactors()
        {
            ctx.PhiC = 0.8;
            ctx.PhiS = 0.85;
            // SteelSetup must be an ISteelSetupAUS; only the bearing factor comes from it, while
            // PhiC and PhiS are fixed values.
            ctx.PhiBr = (connSetup.SteelSetup as GALVENO.Services.Setup.Steel.AUS.ISteelSetupAUS).CrtBearing;
            ctx.FrictionCoefficient = connSetup.FrictionCoefficient;
        }

        public abstract void UnityCheckExt();

        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck;
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1 still passes; only values above 1 fail.
            ctx.CheckStatus = ctx.MaxUnityCheck > 1 ? false : true;                
        }
    }
}
