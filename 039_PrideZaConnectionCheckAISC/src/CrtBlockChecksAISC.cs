using GALVENO.Services.Setup.Steel.American;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Concrete bearing of AISC 360 J8 by LRFD: the design bearing stress is phi_c * fp with
    /// phi_c = 0.65.
    /// </summary>
    public class CrtBlockChecksLRFD : ICrtBlockSubcodeChecksAISC
    {
        public void GetCoefficient(ConcreteBlockCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            ctx.PhiCrt = 0.65;
            ctx.PhiC = ctx.PhiCrt;
        }

        public void GetFactoredConcreteBlockBearingStrength(ConcreteBlockCheckResDataExt ctx)
        {
            ctx.FckFactored = ctx.PhiCrt * ctx.FckExt;
            ctx.CrtBearingStrength = ctx.FckFactored * ctx.Aeff;
        }

        public void UnityCheckStressExt(ConcreteBlockCheckResDataExt ctx)
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.FckFactored;
        }
    }

    /// <summary>
    /// Concrete bearing of AISC 360 J8 by ASD: the allowable bearing stress is fp / Omega_c with
    /// Omega_c = 2.31.
    /// </summary>
    public class CrtBlockChecksASD : ICrtBlockSubcodeChecksAISC
    {
        public void GetCoefficient(ConcreteBlockCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            ctx.OmegaCrt = 2.31;
        }

        public void GetFactoredConcreteBlockBearingStrength(ConcreteBlockCheckResDataExt ctx)
        {
            ctx.FckFactored = ctx.FckExt / ctx.OmegaCrt;
            ctx.CrtBearingStrength = ctx.FckFactored * ctx.Aeff;
        }

        public void UnityCheckStressExt(ConcreteBlockCheckResDataExt ctx)
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.FckFactored;
        }
    }
}
