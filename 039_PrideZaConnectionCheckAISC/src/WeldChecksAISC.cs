using System;
using GALVENO.Services.Setup.Steel.American;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC
{
    /// <summary>
    /// Weld check of AISC 360 J2.4 by LRFD: the design strength of the governing weld element is
    /// phi * Fnw * Awe with phi = 0.75; the base metal (J4.2, shear rupture) phi * 0.6 Fu * ABM,
    /// phi = 0.75.
    /// </summary>
    public class WeldChecksLRFD : IWeldSubcodeChecksAISC
    {
        public void GetCoefficient(WeldCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            ctx.PhiW = 0.75;
        }

        public void WeldCheck(WeldCheckResDataExt ctx)
        {
            ctx.Awe = ctx.WeldElemArea;
            ctx.WeldResistance = ctx.PhiW * ctx.FnWeld * ctx.Awe;
        }

        public void BaseMetalCheck(WeldCheckResDataExt ctx)
        {
            WeldChecksAISC.SetBaseMetalNominal(ctx);
            ctx.BaseMetalResistance = ctx.PhiW * ctx.Fnbm * ctx.Abm;
        }
    }

    /// <summary>
    /// Weld check of AISC 360 J2.4 by ASD: the allowable strength is Fnw * Awe / Omega with
    /// Omega = 2.00; the base metal (J4.2, shear rupture) 0.6 Fu * ABM / Omega, Omega = 2.00.
    /// </summary>
    public class WeldChecksASD : IWeldSubcodeChecksAISC
    {
        public void GetCoefficient(WeldCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            ctx.OmegaW = 2.0;
        }

        public void WeldCheck(WeldCheckResDataExt ctx)
        {
            ctx.Awe = ctx.WeldElemArea;
            ctx.WeldResistance = ctx.FnWeld * ctx.Awe / ctx.OmegaW;
        }

        public void BaseMetalCheck(WeldCheckResDataExt ctx)
        {
            WeldChecksAISC.SetBaseMetalNominal(ctx);
            ctx.BaseMetalResistance = ctx.Fnbm * ctx.Abm / ctx.OmegaW;
        }
    }

    internal static class WeldChecksAISC
    {
        /// <summary>
        /// Nominal stress of the base metal in shear rupture, 0.6 Fu (J4.2), on the fusion face of
        /// the governing element: the leg of an equal-leg fillet (throat * sqrt 2) times the
        /// element's length.
        /// </summary>
        internal static void SetBaseMetalNominal(WeldCheckResDataExt ctx)
        {
            ctx.Fnbm = 0.6 * ctx.FuBaseMetal;
            ctx.Abm = ctx.Thickness * Math.Sqrt(2.0) * ctx.LengthElem;
        }
    }
}
