/*
 * Validates a tendon's inputs, combines stress parts into coefficients and strains, and reports
 * section values for the loss calculations of LossesCalculationBase. TryApplyResult runs its
 * checks in a fixed order and stops at the first failure. Each check records one error on the
 * target that ErrorTargetResolver gives for the result. The strain and coefficient methods pass
 * summed parts through Relaxation helpers and write their outputs through ref parameters. The four
 * section-value getters choose between two paired tendon values by the tendon's indication.
 */
using GALVENO.BasicTypes;
using GALVENO.Services.Prestress;
using GALVENO.StructModel.CalculationSetting;
using GALVENO.StructModel.Libraries.Prestress;
using PrideZa.Diagnostics;

namespace App.Prestress {
    internal class TendonLossCalculator : LossesCalculationBase
    {
        public TendonLossCalculator(ITendonCalculationData tendonData,
            IPretensionedCalculationData pretensedData,
            ILossesCalculationSetup lossCalcSetup
            )
            : base(tendonData, pretensedData, lossCalcSetup)
        {

        }

        /// <summary>
        /// hasRatio is true for every indication except Bonded, and hasSlipOrProfile for every
        /// indication except No, so an indication that is neither enables both groups of checks.
        /// When HasValidInputs fails, false is returned without recording an error here.
        /// </summary>
        public override bool TryApplyResult(ITendonResult resultsForTendon)
        {
            bool hasRatio= StaticHolder018.Invoke(Tendon)!=TendonIndication.Bonded;
            bool hasSlipOrProfile  = StaticHolder018.Invoke(Tendon) != TendonIndication.No;

            if (!HasValidInputs())
            {
                return false;
            }

            if (hasRatio)
            {
                // A tolerance of 0.001 treats a value of 0.0005 as zero, so the tendon is rejected
                // with ZeroSectionArea.
                if (InstanceHolder025.IsEqual(Marker76.Invoke(Tendon), 0.0, 0.001))
                    {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(resultsForTendon), TypeErrorInfo.ZeroSectionArea); return false;
                    }
            }

            if (hasSlipOrProfile)
            {
                if (InstanceHolder025.IsEqual(SingletonHolder098.Invoke(Tendon), 0.0, 0.001))
                {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(resultsForTendon), TypeErrorInfo.ZeroIdealSectionArea); return false;
                }
            }

            // The initial-stress and modulus checks run for every indication.
            if (Marker14.IsEqual(StaticHolder071.Invoke(Tendon), 0.0, 0.001))
            {
                InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(resultsForTendon), TypeErrorInfo.ZeroInitialStress); return false;
            }

            if (Marker14.IsEqual(SingletonHolder79.Invoke(Tendon), 0.0, 0.001))
            {
                InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(resultsForTendon), TypeErrorInfo.ZeroModulusOfElasticity); return false;
            }

            if (hasRatio)
            {
                // The eccentricity checks use the tighter 1.0E-06 tolerance, so 0.0005 passes here
                // even though it would fail an area check.
                if (Marker14.IsEqual(SingletonHolder81.Invoke(Tendon), 0.0, 1.0E-06))
                {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(resultsForTendon), TypeErrorInfo.ZeroEccentricity); return false;
                }
            }

            if (hasSlipOrProfile)
            {
                if (Marker14.IsEqual(SingletonHolder69.Invoke(Tendon), 0.0, 1.0E-06))
                {
                    InstanceHolder52.Invoke(ErrorTargetResolver.Invoke(resultsForTendon), TypeErrorInfo.ZeroIdealEccentricity); return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Always true, so no indication blocks the calculation.
        /// </summary>
        public override bool CanCalculate() {
            return true;
        }

        /// <summary>
        /// The four parts are summed before relaxation is applied. For example, parts 1, 2, 3 and 4
        /// give a sum of 10. coefficient3 is written only when IsEqual does not match
        /// SingletonHolder30's value against 0.1. Otherwise it keeps the value the caller passed
        /// in.
        /// </summary>
        public override void ComputeStressCoefficients(double part1, double part2, double part3, double part4, StressCalculationInput input, ref double coefficient1, ref double coefficient2, ref double coefficient3)
        {
            double sum = part1 + part2 + part3 + part4;
            double relaxed = 0.0;

            // PositiveInfinity is passed as the third argument here, whereas ComputeStrains passes
            // tendon values in that position.
            relaxed = StaticHolder030.Invoke(Relaxation, sum, double.PositiveInfinity, Marker70.Invoke(input));

            coefficient2 = Marker70.Invoke(input);
            if (!SingletonHolder1202.IsEqual(SingletonHolder30.Invoke(Relaxation), 0.1)) {
                coefficient3 = relaxed / SingletonHolder30.Invoke(Relaxation);
            }

            coefficient1 = InstanceHolder15.Invoke(input);
        }

        /// <summary>
        /// strain2 must be computed first, because it is an input both to the reassigned sum and,
        /// when the setup flag is set, to iFriction and cotangent. When the flag is clear, both
        /// stay 0.0.
        /// </summary>
        public override void ComputeStrains(double part1, double part2, double part3, ref double strain1, ref double strain2)
        {
            double sum = part1 + part2;
            strain2 = StaticHolder030.Invoke(Relaxation, sum, SingletonHolder79.Invoke(Tendon), 0.0);
            

            double iFriction = 0.0;
            double cotangent = 0.0;

            sum = SingletonHolder041.Invoke(Relaxation, sum, strain2);

            if (SetupFlagHolder.Invoke(Setup))
            {
                cotangent = strain2;
                iFriction = InstanceHolder22.Invoke(Relaxation, sum, strain2);
            }

            strain1 =  StaticHolder030.Invoke(Relaxation, sum, StaticHolder071.Invoke(Tendon) + iFriction, cotangent);
            // strain2 ends as its first value plus strain1, so it holds the combined strain rather
            // than only the first one.
            strain2 += strain1;
        }

        /// <summary>
        /// Returns the sum of the StaticHolder123 and InstanceHolder15 values of the same input.
        /// </summary>
        public override double GetStressAt(StressCalculationInput input)
        {
            return StaticHolder123.Invoke(input) +
            InstanceHolder15.Invoke(input);

        }

        /// <summary>
        /// Only input is read, and four of its values are summed.
        /// </summary>
        public override double GetStressDifference(StressCalculationInput input, StressCalculationInput otherInput)
        {
            return StaticHolder123.Invoke(input) +
            StaticHolder050.Invoke(input) +
            SingletonHolder009.Invoke(input) +
            InstanceHolder018.Invoke(input);
        }

        /// <summary>
        /// Bonded and BondedWithSelectableLosses return SingletonHolder098, and every other
        /// indication returns Marker76. GetSecondMoment uses the same test with the two values
        /// swapped.
        /// </summary>
        public override double GetEffectiveArea()
        {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Bonded || StaticHolder018.Invoke(Tendon) == TendonIndication.BondedWithSelectableLosses)
                return SingletonHolder098.Invoke(Tendon);
            else
                return Marker76.Invoke(Tendon);
        }


        public override double GetSecondMoment()
        {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Bonded || StaticHolder018.Invoke(Tendon) == TendonIndication.BondedWithSelectableLosses)
                return Marker76.Invoke(Tendon);
            else
                return SingletonHolder098.Invoke(Tendon);
        }


        /// <summary>
        /// The eccentricity getters mirror each other, so SingletonHolder69 and SingletonHolder81
        /// swap between top and bottom depending on the indication.
        /// </summary>
        public override double GetEccentricityTop()
        {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Bonded || StaticHolder018.Invoke(Tendon) == TendonIndication.BondedWithSelectableLosses)
                return SingletonHolder69.Invoke(Tendon);
            else
                return SingletonHolder81.Invoke(Tendon);
        }

        public override double GetEccentricityBottom()
        {
            if (StaticHolder018.Invoke(Tendon) == TendonIndication.Bonded || StaticHolder018.Invoke(Tendon) == TendonIndication.BondedWithSelectableLosses)
                return SingletonHolder81.Invoke(Tendon);
            else
                return SingletonHolder69.Invoke(Tendon);
        }

        /// <summary>
        /// Returns false for every tendon, whatever its indication.
        /// </summary>
        public override bool IsPrestressed()
        {
            return false;
        }
    }
}
