/*
 * Supplies the stressing-procedure variant that validates tendon input and computes relaxation in
 * two steps, using the base class for data access, RelaxationLoss and geometry. CheckData is meant
 * to run first; it stops at the first invalid value and records one error code in the tendon
 * result. RelaxationOnly computes relaxation in two stages (keeping stress, then short term) and
 * reports the cumulative passed relaxation. Relaxation later reads that back through
 * CalculatedDeltaSigma, continues with an unlimited duration and converts the result into a
 * strain. Every getter swaps begin and end values when Indication is B or BandA.
 */
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.Services.Prestress
{
    /// <summary> Calculation stressing procedure type 1.<br></br>
    /// Both ends between deviators are stressed with time difference.<br></br> 
    /// Both ends stressed simultaneously.<br></br></summary>
    internal class CalculationStressingProcedureType1 : CalculationStressingProcedureType
    {
        /// <summary> Initializes a new instance of the CalculationStressingProcedureType
        /// class with specified data.</summary>
        public CalculationStressingProcedureType1(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
            : base(tendonCalcData, pretensionedCalculationData, calculationSetup)
        {

        }
        /// <inheritdoc/>
        public override bool CheckData(ITendonResult tendonResult)
        {
            // Indication B drops the begin-side checks and Indication A drops the end-side checks;
            // any other value, including BandA, checks both sides.
            bool hasIndBegin = !(TendonCalculationData.Indication == TendonIndication.B);
            bool hasIndEnd = !(TendonCalculationData.Indication == TendonIndication.A);

            // A base-level failure returns false without adding an error code here, so the base
            // check has to record its own reason.
            if (!BaseCheckData())
                return false;

            // IsLesserOrEqual is used, so a zero initial stress is reported as empty, not only a
            // negative one.
            if (hasIndBegin && (TendonCalculationData.InitialStressBegin).IsLesserOrEqual(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.InitialStressBeginIsEmpty);
                return false;
            }

            if (hasIndEnd && (TendonCalculationData.InitialStressEnd).IsLesserOrEqual(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.InitialStressEndIsEmpty);
                return false;
            }

            // Durations may be zero; only negative values are rejected, and they are checked
            // whatever the Indication.
            if ((TendonCalculationData.DurationOfShortTermRelaxation).IsLesser(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.DurationOfShortTermRelaxationIsLessThanZero);
                return false;
            }

            if ((TendonCalculationData.DurationOfKeepingStress).IsLesser(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.DurationOfKeepingStressIsLessThanZero);
                return false;
            }

            // These stresses are compared with a 1e-06 tolerance, and unlike the initial stresses
            // a value of zero passes.
            if (hasIndBegin && (TendonCalculationData.StressDuringCorrectingBegin).IsLesser(0, 1e-06))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.StressDuringCorrectionBeginIsLessThanZero);
                return false;
            }

            if (hasIndEnd && (TendonCalculationData.StressDuringCorrectingEnd).IsLesser(0, 1e-06))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.StressDuringCorrectionEndIsLessThanZero);
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override bool CalculationRelaxationOnlyAvailable()
        {
            return true;
        }

        /// <inheritdoc/>
        public override void Relaxation(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, double deltasigmaPreten, CalculatedDeltaSigma deltaSigmaFromRelaxation, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed, ref double epsilonRelaxationToBePassed)
        {
            // Total stress entering relaxation, for example 1400 + (-50) + (-20) + (-10) = 1320
            // before ModifySigma.
            double sigmaRelax = sigma + deltasigmaFriction + deltasigmaAnchorageSet + deltasigmaPreten;

            // The stress is adjusted by the relaxation already passed in the RelaxationOnly stage,
            // so this result depends on SigmaRelaxationPassed having been filled by that stage.
            sigmaRelax = RelaxationLoss.ModifySigma(sigmaRelax, deltaSigmaFromRelaxation.SigmaRelaxationPassed);

            double epsilonRelax = 0;
            // The duration is unlimited, and the calculation starts from the relaxation already
            // passed.
            epsilonRelax = RelaxationLoss.Calculate(sigmaRelax, double.PositiveInfinity, deltaSigmaFromRelaxation.SigmaRelaxationPassed);
            sigmaRelaxationPassed = deltaSigmaFromRelaxation.SigmaRelaxationPassed;
            // The division runs only when E is not within 0.1 of zero; otherwise
            // epsilonRelaxationToBePassed keeps whatever value the caller passed in.
            if (!RelaxationLoss.E.IsZero(0.1))
            {
                epsilonRelaxationToBePassed = epsilonRelax / RelaxationLoss.E;
            }
            // No new stress loss is computed here; the loss found by RelaxationOnly is handed back
            // unchanged.
            deltasigmaRelaxation = deltaSigmaFromRelaxation.SigmaRelaxationLoss;
        }

        /// <inheritdoc/>
        public override void RelaxationOnly(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed)
        {
            double sigmaRelax = sigma + deltasigmaFriction;
            // First stage: relaxation over DurationOfKeepingStress, starting from zero passed
            // relaxation and using the stress after friction only.
            sigmaRelaxationPassed = RelaxationLoss.Calculate(sigmaRelax, TendonCalculationData.DurationOfKeepingStress, (double)0);
            double jj = 0;

            double jjj = 0;
            // ModifySigma needs the first-stage result, so it must run after sigmaRelaxationPassed
            // is set.
            sigmaRelax = RelaxationLoss.ModifySigma(sigmaRelax, sigmaRelaxationPassed);
            // With IsAnnexD, jjj carries the first-stage relaxation and jj a duration from
            // FindRelaxationDuration that is added to the short-term duration, so the second stage
            // continues from the first. Without it both stay 0, and a short-term duration of 0.5,
            // for example, is used alone from a zero start.
            if (CalculationSetup.IsAnnexD)
            {
                jjj = sigmaRelaxationPassed;
                jj = RelaxationLoss.FindRelaxationDuration(sigmaRelax, sigmaRelaxationPassed);
            }

            deltasigmaRelaxation = RelaxationLoss.Calculate(sigmaRelax, TendonCalculationData.DurationOfShortTermRelaxation + jj, jjj);
            // The passed relaxation returned is cumulative, first stage plus second; Relaxation
            // later reads it as SigmaRelaxationPassed.
            sigmaRelaxationPassed = sigmaRelaxationPassed + deltasigmaRelaxation;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigmaRelaxationOnly(CalculatedDeltaSigma deltaSigma)
        {
            // On the relaxation-only path the final change is friction plus relaxation; anchorage
            // set and the other losses are left out.
            return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaRelaxationLoss;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation)
        {
            // Relaxation loss is not part of this sum; only friction, anchorage set, stressing-bed
            // deformation and temperature change are added, all taken from deltaSigma.
            return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaAnchorageSetLoss + deltaSigma.SigmaDeformationStressingBedLoss + deltaSigma.SigmaChangeTemperatureLoss;
        }

        /// <inheritdoc/>
        public override double GetInitialStressBegin()
        {
            // For Indication B or BandA the begin and end values are swapped, so the begin getter
            // returns InitialStressEnd; the getters below follow the same rule.
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                return TendonCalculationData.InitialStressEnd;
            }
            else
            {
                return TendonCalculationData.InitialStressBegin;
            }
        }

        /// <inheritdoc/>
        public override double GetInitialStressEnd()
        {
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                return TendonCalculationData.InitialStressBegin;
            }
            else
            {
                return TendonCalculationData.InitialStressEnd;
            }
        }

        /// <inheritdoc/>
        public override double GetInitialStressBeginRelaxationOnly()
        {
            // The relaxation-only start values are the stresses during correcting, not the initial
            // stresses, with the same swap for B and BandA.
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                return TendonCalculationData.StressDuringCorrectingEnd;
            }
            else
            {
                return TendonCalculationData.StressDuringCorrectingBegin;
            }
        }
        /// <inheritdoc/>
        public override double GetInitialStressEndRelaxationOnly()
        {
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                return TendonCalculationData.StressDuringCorrectingBegin;
            }
            else
            {
                return TendonCalculationData.StressDuringCorrectingEnd;
            }
        }

        /// <inheritdoc/>
        public override bool CalculationAnchorageSetLossOnStressingBed()
        {
            // Type 1 never calculates an anchorage set loss on the stressing bed.
            return false;
        }
    }
}
