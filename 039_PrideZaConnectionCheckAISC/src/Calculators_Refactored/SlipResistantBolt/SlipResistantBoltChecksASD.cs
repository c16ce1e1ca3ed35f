using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt
{
    public class SlipResistantBoltChecksASD : ISlipResistantBoltSubcodeChecksAISC
    {
        /// <summary>
        /// Selects the correct values of solid coefficients depending on the AISC version that is being utilized
        /// </summary>
        public void GetCoefficients(PreloadedBoltCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            // ASD divides resistances by these safety factors. Tension and slip use separate
            // factors.
            ctx.OmegaTensileShear = steelSetupAISC.BoltTensileShear_Omega;
            ctx.OmegaSlipRes = steelSetupAISC.BoltSlipRes_Omega;
        }


        /// <summary>
        /// Gets the factor Ksc
        /// </summary>
        public void GetFactorKsc(PreloadedBoltCheckResDataExt ctx)
        {
            // In this formula the service tension is scaled by 1.5. For example, T = 50, Du = 1.13
            // and Tb = 200 give 1 - 75 / 226 = 0.668.
            ctx.CoeffKsc = System.Math.Max(0.0, 1 - ((1.5 * ctx.BoltTensionForce) / ctx.ConstDu / ctx.Tb));
        }


        /// <summary>
        /// Check for resistance of bolt against tension
        /// </summary>
        public void BoltTensionResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // The tension resistance uses the gross area and Fnt, divided by the tensile/shear
            // safety factor.
            ctx.BoltTensionResistance = ctx.ConnectorGrossArea * ctx.Fnt / ctx.OmegaTensileShear;
        }


        /// <summary>
        /// Check for resistance of bolt against shear.
        /// Note: The design slip resistance is based on the faying surface condition containing the lowest mean slip coefficient for the faying surfaces in the connection.
        ///       For the normal size holes (SF = 1.0), slotted holes (SF = 1.35) and the oversized holes (SF = 1.50).
        /// </summary>
        public void BoltShearResistanceCheck(PreloadedBoltCheckResDataExt ctx)
        {
            // The slip capacity is the product of Ksc, the friction coefficient, Du, Hf and Tb,
            // divided by the slip safety factor. It scales linearly with Ksc.
            ctx.BoltShearResistance = ctx.CoeffKsc * ctx.SlipResistanceCoeff * ctx.ConstDu * ctx.FillersFactorHf * ctx.Tb / ctx.OmegaSlipRes;
        }


        /// <summary>
        /// Gets the resultant state of bolt in tension, its inputs and results
        /// </summary>
        public void UnityCheckTensionExt(PreloadedBoltCheckResDataExt ctx)
        {
            // This ratio is greater than 1 when the applied tension exceeds the allowable tension.
            ctx.UnityCheckTension = ctx.BoltTensionForce / ctx.BoltTensionResistance;
        }

        /// <summary>
        /// Gets the resultant state of bolt in shear, its inputs and results.
        /// </summary>
        public void UnityCheckShearExt(PreloadedBoltCheckResDataExt ctx)
        {
            // The largest plane shear force is compared against the slip capacity of one bolt.
            ctx.UnityCheckShear = ctx.BoltShearForce / ctx.BoltShearResistance;
        }
    }
}
