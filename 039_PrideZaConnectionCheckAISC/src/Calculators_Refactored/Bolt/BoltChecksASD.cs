using System.Linq;
using GALVENO.BasicTypes;
using GALVENO.Services.Setup.Steel.American;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Bolt
{
    public class BoltChecksASD : IBoltSubcodeChecksAISC
    {
        /// <summary>
        /// Selects the correct values of solid coefficients depending on the AISC version that is being utilized
        /// </summary>
        public void GetCoefficients(BoltCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            // ASD uses three separate safety factors: plain tension/shear, combined interaction,
            // and bearing.
            ctx.OmegaTensileShear = steelSetupAISC.BoltTensileShear_Omega;
            ctx.OmegaTensileShearCombined = steelSetupAISC.BoltTensileShearCombined_Omega;
            ctx.OmegaBearing = steelSetupAISC.BoltBearing_Omega;
        }


        /// <summary>
        /// Check for resistance of bolt against tension
        /// </summary>
        public void BoltTensionResistanceCheck(BoltCheckResDataExt ctx)
        {
            // Note: Factor 0.75 is defined already in Fnt.
            ctx.BoltTensionResistance = ctx.ConnectorGrossArea * ctx.Fnt / ctx.OmegaTensileShear;
        }


        /// <summary>
        /// Checks for resistance of bolt against shear.
        /// </summary>
        public void BoltShearResistanceCheck(BoltCheckResDataExt ctx)
        {
            // Note: tension stress is already included
            ctx.BoltShearResistance = ctx.ConnectorGrossArea * ctx.Fnv / ctx.OmegaTensileShear * ctx.ShearReductionFactor;
        }


        /// <summary>
        /// Gets the design bearing resistance of the bolted connection.
        /// </summary>
        public double BoltDesignBearingResistance(BoltCheckResDataExt ctx, double bearingResistanceBase)
        {
            // Only the safety factor is applied here; the caller supplies the nominal bearing
            // value.
            return bearingResistanceBase / ctx.OmegaBearing;
        }


        /// <summary>
        /// Checks the interaction between tension and shear of bolts for ASD.
        /// </summary>
        public void InteractionTensionShear(BoltCheckResDataExt ctx)
        {
            // The interaction ratio is reset first, so a skipped or failed interaction reports 0
            // to the maximum unity check.
            ctx.InteractionTensionShear = 0;
            // The required shear stress is based on the gross area, the same area used for the
            // resistances.
            ctx.Frv = ctx.BoltShearForce / ctx.ConnectorGrossArea;

            // Skip the interaction check if at least one unity check is below 0.3
            if (0.3 > ctx.UnityCheckTension)
            {
                ctx.InteractionCheckOutcome = CheckOutcome.SkipInteraction;
                return;
            }
            if (0.3 > ctx.UnityCheckShear)
            {
                ctx.InteractionCheckOutcome = CheckOutcome.SkipInteraction;
                return;
            }

            // Check for interaction of tension and shear
            if (ctx.Frv > 1.3 * ctx.Fnv / ctx.OmegaTensileShearCombined)
            {
                ctx.InteractionCheckOutcome = CheckOutcome.InteractionShearError;
                return;
            }

            // The reduced tensile stress is capped at Fnt. For example, Fnt = 620, Fnv = 372,
            // Omega = 2 and Frv = 100 give 806 - 100 * 620 * 2 / 372 = 472.6.
            ctx.TensileStressInInteraction = System.Math.Min(1.3 * ctx.Fnt - ctx.Frv * ctx.Fnt * ctx.OmegaTensileShearCombined / ctx.Fnv, ctx.Fnt);
            ctx.ResidualTensileResistance = ctx.TensileStressInInteraction * ctx.ConnectorGrossArea / ctx.OmegaTensileShearCombined;
            // The tension force is divided by the tension resistance reduced for the shear
            // present.
            ctx.InteractionTensionShear = ctx.BoltTensionForce / ctx.ResidualTensileResistance;
            ctx.InteractionCheckOutcome = CheckOutcome.CheckOk;
        }
    }
}
