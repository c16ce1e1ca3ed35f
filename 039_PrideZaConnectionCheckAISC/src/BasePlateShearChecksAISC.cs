using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Shear transfer of a base plate by friction by LRFD: phi * mu * N with phi = 0.75, mu the
    /// setup's friction coefficient and N the compression resultant under the plate.
    /// </summary>
    public class BasePlateShearChecksLRFD : IBasePlateShearSubcodeChecksAISC
    {
        public void GetCoefficient(BasePlateShearCheckResDataExt ctx, IConnectionSetup connectionSetup)
        {
            ctx.Asd = false;
            ctx.PhiOmega = 0.75;
            ctx.FrictionCoefficient = connectionSetup.FrictionCoefficient;
        }

        public void BasePlateShearResistanceCheck(BasePlateShearCheckResDataExt ctx)
        {
            ctx.Vr = ctx.PhiOmega * ctx.FrictionCoefficient * ctx.Nsd;
            ctx.Vrdx = ctx.Vr;
            ctx.Vrdy = ctx.Vr;
        }
    }

    /// <summary>
    /// Shear transfer of a base plate by friction by ASD: mu * N / Omega with Omega = 2.00.
    /// </summary>
    public class BasePlateShearChecksASD : IBasePlateShearSubcodeChecksAISC
    {
        public void GetCoefficient(BasePlateShearCheckResDataExt ctx, IConnectionSetup connectionSetup)
        {
            ctx.Asd = true;
            ctx.PhiOmega = 2.0;
            ctx.FrictionCoefficient = connectionSetup.FrictionCoefficient;
        }

        public void BasePlateShearResistanceCheck(BasePlateShearCheckResDataExt ctx)
        {
            ctx.Vr = ctx.FrictionCoefficient * ctx.Nsd / ctx.PhiOmega;
            ctx.Vrdx = ctx.Vr;
            ctx.Vrdy = ctx.Vr;
        }
    }
}
