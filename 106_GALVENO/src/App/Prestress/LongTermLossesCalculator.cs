/*
 * Defines the base for prestress loss calculators, each built around a shared
 * LossesCalculationBase context that is fixed when the object is constructed. The static Create
 * factory chooses the concrete subclass from a LossesCalculationAlternateType value. Subclasses
 * report whether short-term and long-term steps are needed and perform them. They can use
 * ApplyLosses to copy final stress results into a ShortTermLosses object.
 */
using GALVENO.Common.Prestress;
using GALVENO.Services.Prestress;
using System;

namespace App.Prestress
{
    internal abstract class LongTermLossesCalculator
    {
        /// <summary>
        /// Assigned only in the constructor and exposed read-only through Context, so every
        /// subclass method sees the same context.
        /// </summary>
        private LossesCalculationBase mContext;

        public abstract bool IsShortTermRequired();
        public abstract bool IsLongTermRequired();
        public abstract void CalculateShortTermLosses();
        public abstract void CalculateLongTermLosses();

        protected LongTermLossesCalculator(LossesCalculationBase context)
        {
            mContext = context;
        }
        public LossesCalculationBase Context { get { return mContext; } }

        /// <summary>
        /// Each listed enum value maps to exactly one subclass. Any other value throws
        /// InvalidOperationException with a resource message.
        /// </summary>
        public static LongTermLossesCalculator Create(LossesCalculationAlternateType alternate, LossesCalculationBase context)
        {
            switch (alternate)
            {
                case LossesCalculationAlternateType.Alternate1:
                    return new PrestressTendonCheck(context);
                case LossesCalculationAlternateType.Alternate2:
                    return new PrestressLossCalculation(context);
                case LossesCalculationAlternateType.Alternate3:
                    return new ShortTermLossStep(context);
                case LossesCalculationAlternateType.Alternate4:
                    return new NullLossStep(context);
                case LossesCalculationAlternateType.AlternateNotDetermined:
                    return new PretensionedCheck(context);
                default:
                    throw new InvalidOperationException(Res.NoLossesCalculationAlternativeFound);
            }
        }

        /// <summary>
        /// Copies the final stresses and strains from finalDetailedValues. The flag decides whether
        /// fnm is stored as AdditionalStress or as Fnm.
        /// </summary>
        protected void ApplyLosses(ShortTermLosses shortTermLosses, StressCalculationInput finalDetailedValues, double fnm, bool iscrClosingForAlternate2Or4)
        {
            shortTermLosses.X = finalDetailedValues.dx;
            shortTermLosses.Epsilon_cv = finalDetailedValues.eps_cv;
            shortTermLosses.Sigma_cv = finalDetailedValues.sigma_cv;
            shortTermLosses.Sigma_sv = finalDetailedValues.sigma_sv;
            shortTermLosses.Epsilon_sv = finalDetailedValues.eps_sv;
            if (iscrClosingForAlternate2Or4)
            {
                shortTermLosses.AdditionalStress = fnm;
            }
            else
            {
                shortTermLosses.Fnm = fnm;
                // The ratio is computed only when IsZero, given tolerance argument 0.1, does not
                // report the coefficient as zero. This avoids dividing by a near-zero value. It
                // reads TensionLoss already on the object, so TensionLoss must be set before this
                // call.
                if (!GALVENO.Math.Utilities.IsZero(Context.Relaxation.Coefficient, 0.1))
                {
                    shortTermLosses.RelaxationRatio = shortTermLosses.TensionLoss / Context.Relaxation.Coefficient;
                }
            }
            shortTermLosses.Sigma_p = finalDetailedValues.sigma_p;
            shortTermLosses.Sigma_pd = finalDetailedValues.sigma_pd;
            // Computed on both branches, for example sigma_pd 100 with coefficient 0.5 gives
            // Delta_p 50.
            shortTermLosses.Delta_p = finalDetailedValues.sigma_pd * Context.Relaxation.Coefficient;
        }
    }
}
