using System.Linq;
using GALVENO.BasicTypes;
using GALVENO.Services.Setup.Steel.American;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionCheckAISC.Calculators_Refactored.Bolt
{
    public class BoltChecksLRFD : IBoltSubcodeChecksAISC
    {
        /// <summary>
        /// Selects the correct values of solid coefficients depending on the AISC version that is being utilized
        /// </summary>
        public void GetCoefficients(BoltCheckResDataExt ctx, ISteelSetupAISC steelSetupAISC)
        {
            // LRFD phi factors: plain tension/shear, combined interaction, and bearing.
            ctx.PhiBoltTensionShear = steelSetupAISC.BoltTensileShear_Phi;
            ctx.PhiTensileShearCombined = steelSetupAISC.BoltTensileShearCombined_Phi;
            ctx.PhiBearing = steelSetupAISC.BoltBearing_Phi;
        }

        /// <summary>
        /// Checks bolt tension resistance
        /// </summary>
        public void BoltTensionResistanceCheck(BoltCheckResDataExt ctx)
        {
            // Note: Factor 0.75 is defined already in Fnt.
            ctx.BoltTensionResistance = ctx.ConnectorGrossArea * ctx.Fnt * ctx.PhiBoltTensionShear;
        }

        /// <summary>
        /// Checks bolt shear resistance
        /// </summary>
        public void BoltShearResistanceCheck(BoltCheckResDataExt ctx)
        {
            // From J3.6: (0.75 * 1) * Fnv (m = 1 since where threads are excluded from shear planes)
            // Note: tension stress is already included
            ctx.BoltShearResistance = ctx.ConnectorGrossArea * ctx.Fnv * ctx.PhiBoltTensionShear * ctx.ShearReductionFactor;
        }


        /// <summary>
        /// Gets the design bearing resistance of the bolted connection.
        /// </summary>
        public double BoltDesignBearingResistance(BoltCheckResDataExt ctx, double bearingResistanceBase)
        {
            // The phi factor scales the nominal bearing value supplied by the caller.
            return bearingResistanceBase * ctx.PhiBearing;
        }


        /// <summary>
        /// Checks the interaction between tension and shear of bolts for LRFD.
        /// </summary>
        public void InteractionTensionShear(BoltCheckResDataExt ctx)
        {
            // The interaction ratio is reset, so the skip and error paths leave 0 for the maximum
            // unity check.
            ctx.InteractionTensionShear = 0;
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
            if (ctx.Frv > 1.3 * ctx.Fnv * ctx.PhiTensileShearCombined)
            {
                ctx.InteractionCheckOutcome = CheckOutcome.InteractionShearError;
                return;
            }

            // For example, Fnt = 620, Fnv = 372, phi = 0.75 and Frv = 200 give 806 - 124000 / 279
            // = 361.6, which is below Fnt and so is used.
            ctx.TensileStressInInteraction = System.Math.Min(1.3 * ctx.Fnt - ctx.Frv * ctx.Fnt / (ctx.PhiTensileShearCombined * ctx.Fnv), ctx.Fnt);
            // The phi factor is applied once more here, on the area, after it was already used
            // inside the stress formula.
            ctx.ResidualTensileResistance = ctx.TensileStressInInteraction * (ctx.ConnectorGrossArea * ctx.PhiTensileShearCombined);
            ctx.InteractionTensionShear = ctx.BoltTensionForce / ctx.ResidualTensileResistance;

            ctx.InteractionCheckOutcome = CheckOutcome.CheckOk;
        }
    }
}
