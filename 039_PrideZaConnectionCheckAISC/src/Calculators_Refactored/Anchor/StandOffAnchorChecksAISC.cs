using System;
using GALVENO.Services.Setup.Steel.American;
using PrideZa.ConnectionBasicTypes;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Anchor
{
    /// <summary>
    /// Stand-off anchor rod by LRFD: each nominal strength times phi = 0.9.
    /// </summary>
    public class StandOffAnchorChecksLRFD : StandOffAnchorChecksAISC
    {
        public override void GetCoefficients(AnchorCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            base.GetCoefficients(ctx, steelSetupAISC);
            ctx.PhiLRFD = 0.9;
        }

        protected override double Design(AnchorCheckResDataExt ctx, double nominal)
        {
            return ctx.PhiLRFD * nominal;
        }
    }

    /// <summary>
    /// Stand-off anchor rod by ASD: each nominal strength over Omega = 1.67.
    /// </summary>
    public class StandOffAnchorChecksASD : StandOffAnchorChecksAISC
    {
        public override void GetCoefficients(AnchorCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            base.GetCoefficients(ctx, steelSetupAISC);
            ctx.Omega = 1.67;
        }

        protected override double Design(AnchorCheckResDataExt ctx, double nominal)
        {
            return nominal / ctx.Omega;
        }
    }

    /// <summary>
    /// Nominal strengths of a stand-off anchor rod, a solid round bar fixed in the concrete and
    /// free at the base plate (a cantilever of the stand-off gap, K = 2), by AISC 360: tensile
    /// yielding D2 (Fy * A), flexural buckling E3, shear G (0.6 Fy * Av), flexure F11 (Mp = Fy * Z
    /// at most 1.6 Fy * S). The area is the rod's tensile area.
    /// </summary>
    public abstract class StandOffAnchorChecksAISC : IStandOffAnchorSubcodeChecksAISC
    {
        protected abstract double Design(AnchorCheckResDataExt ctx, double nominal);

        public virtual void GetCoefficients(AnchorCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            ctx.Fy = ctx.ConnectorFy;
            ctx.Fu = ctx.ConnectorFu;
            ctx.E = ctx.ConnectorE;
        }

        public void StandOffTensileCapacityCheck(AnchorCheckResDataExt ctx)
        {
            ctx.BoltTensionResistance = Design(ctx, ctx.Fy * ctx.ConnectorTensileArea);
        }

        public void StandOffCompressionCapacity(AnchorCheckResDataExt ctx)
        {
            double d = ctx.ConnectorDiameter;
            ctx.Is = Math.PI * Math.Pow(d, 4.0) / 64.0;
            ctx.r = d / 4.0;
            ctx.le = 2.0 * ctx.StandOffGap;
            ctx.LambdaSlenderness = ctx.le / ctx.r;
            ctx.Fe = Math.PI * Math.PI * ctx.E / Math.Pow(ctx.LambdaSlenderness, 2.0);
            // E3-2 while Fy/Fe <= 2.25 (inelastic buckling), else E3-3.
            ctx.FcrStandOffFstEq = ctx.Fy / ctx.Fe <= 2.25;
            ctx.Fcr = ctx.FcrStandOffFstEq ? Math.Pow(0.658, ctx.Fy / ctx.Fe) * ctx.Fy : 0.877 * ctx.Fe;
            ctx.CompressionResistance = Design(ctx, ctx.Fcr * ctx.ConnectorTensileArea);
        }

        public void StandOffShearCapacityCheck(AnchorCheckResDataExt ctx)
        {
            ctx.Av = ctx.ConnectorTensileArea;
            ctx.BoltShearResistanceAnchor = Design(ctx, 0.6 * ctx.Fy * ctx.Av);
        }

        public void StandOffBendingCapacityCheck(AnchorCheckResDataExt ctx)
        {
            double d = ctx.ConnectorDiameter;
            ctx.Z = Math.Pow(d, 3.0) / 6.0;
            ctx.S = Math.PI * Math.Pow(d, 3.0) / 32.0;
            ctx.PlasticSectionModulus = ctx.Z;
            ctx.ElasticSectionModulus = ctx.S;
            double mp = ctx.Fy * ctx.Z;
            double limit = 1.6 * ctx.Fy * ctx.S;
            ctx.BendingResistanceLimitReached = mp > limit;
            ctx.MomentResistance = Design(ctx, Math.Min(mp, limit));
        }
    }
}
