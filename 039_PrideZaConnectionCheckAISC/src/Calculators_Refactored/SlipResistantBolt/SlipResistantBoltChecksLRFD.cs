using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
    public class SlipResistantBoltChecksLRFD : ISlipResistantBoltSubcodeChecksAISC
    {
        /// <summary>
        /// Selects the correct values of solid coefficients depending on the AISC version that is being utilized
        /// </summary>
        public void GetCoefficients(PreloadedBoltCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            // LRFD multiplies resistances by these phi factors, in contrast to the ASD omega
            // division.
            ctx.PhiBoltTensionShear = steelSetupAISC.BoltTensileShear_Phi;
            ctx.BoltSlipRes_Phi = steelSetupAISC.BoltSlipRes_Phi;
        }


        /// <summary>
        /// Gets the factor Ksc
        /// </summary>
        public void GetFactorKsc(PreloadedBoltCheckResDataExt ctx)
        {
            // Unlike ASD, the tension is not scaled by 1.5. For example, T = 50, Du = 1.13 and Tb
            // = 200 give 1 - 50 / 226 = 0.779.
            ctx.CoeffKsc = 1 - ctx.BoltTensionForce / ctx.ConstDu / ctx.Tb;
            // Tension above Du * Tb would make Ksc negative, and with it the slip resistance.
            // Clamping to 0 gives zero slip capacity instead.
            if (ctx.CoeffKsc < 0)
            {
                ctx.CoeffKsc = 0;
            }
        }


        /// <summary>
        /// Check for resistance of bolt against tension
        /// </summary>
        public void BoltTensionResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // The tension resistance uses the gross area and Fnt, multiplied by the tensile/shear
            // phi.
            ctx.BoltTensionResistance = ctx.ConnectorGrossArea * ctx.Fnt * ctx.PhiBoltTensionShear;
        }


        /// <summary>
        /// Check for resistance of bolt against shear.
        /// Note: The design slip resistance is based on the faying surface condition containing the lowest mean slip coefficient for the faying surfaces in the connection.
        ///       For the normal size holes (SF = 1.0), slotted holes (SF = 1.35) and the oversized holes (SF = 1.50).
        /// </summary>
        public void BoltShearResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // With Ksc clamped to 0, this resistance is 0 and the shear unity check divides by
            // zero.
            ctx.BoltShearResistance = ctx.CoeffKsc * ctx.SlipResistanceCoeff * ctx.ConstDu * ctx.FillersFactorHf * ctx.Tb * ctx.BoltSlipRes_Phi;
        }


        /// <summary>
        /// Gets the resultant state of bolt in tension, its inputs and results
        /// </summary>
        public void UnityCheckTensionExt(PreloadedBoltCheckResDataExt ctx)
        {
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
        }


        /// <summary>
        /// Gets the resultant state of bolt in shear, its inputs and results.
        /// </summary>
        public void UnityCheckShearExt(PreloadedBoltCheckResDataExt ctx)
        {
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }
    }
}
