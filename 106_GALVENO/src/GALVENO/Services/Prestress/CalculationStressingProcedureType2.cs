/*
 * Supplies a variant that builds its main start stresses from the stresses during correcting, each
 * increased by the short-term relaxation stored on the first or last geometry line. The initial
 * stresses serve as start values for the relaxation-only path. CheckData validates only the
 * durations and the correcting stresses, and it records one error and stops at the first failure.
 * RelaxationOnly computes relaxation in two stages. Relaxation then reuses the friction loss,
 * relaxation loss and passed relaxation from the CalculatedDeltaSigma it receives, so those values
 * must already be filled. CalculateFinalDeltaSigma also takes friction from that earlier result.
 */
using System.Linq;
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.Services.Prestress
{
    /// <summary>  Calculation stressing procedure type 2.<br></br>
    /// Both ends between deviators are stressed with time difference.<br></br> 
    /// Both ends stressed subsequently.<br></br></summary>
    internal class CalculationStressingProcedureType2 : CalculationStressingProcedureType
    {
        /// <summary> Initializes a new instance of the CalculationStressingProcedureType
        /// class with specified data.</summary>
        public CalculationStressingProcedureType2(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
            : base(tendonCalcData, pretensionedCalculationData, calculationSetup)
        {

        }
        /// <inheritdoc/>
        public override bool CheckData(ITendonResult tendonResult)
        {
            // hasIndBegin is false only for Indication B and hasIndEnd only for Indication A, so
            // BandA and other values check both sides of the correcting stress.
            bool hasIndBegin = !(TendonCalculationData.Indication == TendonIndication.B);
            bool hasIndEnd = !(TendonCalculationData.Indication == TendonIndication.A);

            // Initial stresses are not checked in this type; after the base check only the
            // durations and correcting stresses are validated.
            if (!BaseCheckData())
                return false;

            // This type records the error codes ending in 2 for negative durations; zero durations
            // pass.
            if ((TendonCalculationData.DurationOfShortTermRelaxation).IsLesser(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.DurationOfShortTermRelaxationIsLessThanZero2);
                return false;
            }

            if ((TendonCalculationData.DurationOfKeepingStress).IsLesser(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.DurationOfKeepingStressIsLessThanZero2);
                return false;
            }

            // The comparison uses a 1e-06 tolerance, and zero passes, so a side with no correcting
            // stress stays valid and GetInitialStressBegin later returns that zero unchanged.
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
            // Friction and relaxation loss come from the relaxation-only result, not from
            // deltasigmaFriction, while anchorage set and pretension come from the parameters, for
            // example 1400 + (-40) + (-15) + (-12) + 0 = 1333.
            double sigmaRelax = sigma + deltaSigmaFromRelaxation.SigmaFrictionLoss + deltasigmaAnchorageSet + deltaSigmaFromRelaxation.SigmaRelaxationLoss + deltasigmaPreten;

            double epsilonRelax = 0;
            // The stress is adjusted for the relaxation already passed, and the unlimited-duration
            // calculation continues from that point.
            sigmaRelax = RelaxationLoss.ModifySigma(sigmaRelax, deltaSigmaFromRelaxation.SigmaRelaxationPassed);
            epsilonRelax = RelaxationLoss.Calculate(sigmaRelax, double.PositiveInfinity, deltaSigmaFromRelaxation.SigmaRelaxationPassed);
            sigmaRelaxationPassed = deltaSigmaFromRelaxation.SigmaRelaxationPassed;
            // If E is within 0.1 of zero, the strain output is left as the caller supplied it.
            if (!RelaxationLoss.E.IsZero(0.1))
            {
                epsilonRelaxationToBePassed = epsilonRelax / RelaxationLoss.E;
            }
            // The stress loss is not recalculated; the relaxation-only loss is returned.
            deltasigmaRelaxation = deltaSigmaFromRelaxation.SigmaRelaxationLoss;
        }

        /// <inheritdoc/>
        public override void RelaxationOnly(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed)
        {
            double sigmaRelax = sigma + deltasigmaFriction;
            // Stage one covers DurationOfKeepingStress, starting from zero passed relaxation and
            // using the stress after friction only.
            sigmaRelaxationPassed = RelaxationLoss.Calculate(sigmaRelax, TendonCalculationData.DurationOfKeepingStress, (double)0);
            double jj = 0;

            double jjj = 0;
            sigmaRelax = RelaxationLoss.ModifySigma(sigmaRelax, sigmaRelaxationPassed);
            // When IsAnnexD is set, jj becomes a duration from FindRelaxationDuration and jjj the
            // stage-one relaxation, so stage two continues from stage one. Otherwise both stay 0,
            // and stage two is evaluated on its own over DurationOfShortTermRelaxation.
            if (CalculationSetup.IsAnnexD)
            {
                jjj = sigmaRelaxationPassed;
                jj = RelaxationLoss.FindRelaxationDuration(sigmaRelax, sigmaRelaxationPassed);
            }

            deltasigmaRelaxation = RelaxationLoss.Calculate(sigmaRelax, TendonCalculationData.DurationOfShortTermRelaxation + jj, jjj);
            // This is the cumulative passed relaxation of both stages, which Relaxation later
            // reads back.
            sigmaRelaxationPassed = sigmaRelaxationPassed + deltasigmaRelaxation;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigmaRelaxationOnly(CalculatedDeltaSigma deltaSigma)
        {
            return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaRelaxationLoss;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation)
        {
            // Friction comes from deltaSigmaFromRelaxation, the relaxation-only result, while
            // anchorage set, stressing-bed deformation and temperature losses come from
            // deltaSigma.
            return deltaSigmaFromRelaxation.SigmaFrictionLoss + deltaSigma.SigmaAnchorageSetLoss + deltaSigma.SigmaDeformationStressingBedLoss + deltaSigma.SigmaChangeTemperatureLoss;
        }

        /// <inheritdoc/>
        public override double GetInitialStressBegin()
        {
            // The begin-side start value is the stress during correcting, taken from the end value
            // when Indication is B or BandA.
            double relaxState_stressDuringStressing = 0;
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                relaxState_stressDuringStressing = TendonCalculationData.StressDuringCorrectingEnd;
            }
            else
            {
                relaxState_stressDuringStressing = TendonCalculationData.StressDuringCorrectingBegin;
            }
            // Only a value the 1e-08 tolerance check puts above zero gets the first line's
            // short-term relaxation added; for example, 1300 with a stored 20 gives 1320, while a
            // side with no correcting stress keeps 0.
            if (relaxState_stressDuringStressing.IsGreater(0, 1e-08))
            {
                double valueToAdd = 0;
                // With an empty ListLineInfo nothing is added and the correcting stress is
                // returned alone.
                if (CalculationGeometry.ListLineInfo.Any())
                    valueToAdd = CalculationGeometry.ListLineInfo[0].ShortTermLosses.Relaxation;

                return relaxState_stressDuringStressing + valueToAdd;
            }
            else
            {
                return relaxState_stressDuringStressing;
            }
        }

        /// <inheritdoc/>
        public override double GetInitialStressEnd()
        {
            double relaxState_stressDuringStressing = 0;
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                relaxState_stressDuringStressing = TendonCalculationData.StressDuringCorrectingBegin;
            }
            else
            {
                relaxState_stressDuringStressing = TendonCalculationData.StressDuringCorrectingEnd;
            }
            if (relaxState_stressDuringStressing.IsGreater(0, 1e-08))
            {
                double valueToAdd = 0;
                if (CalculationGeometry.ListLineInfo.Any())
                    valueToAdd = CalculationGeometry.ListLineInfo[CalculationGeometry.ListLineInfo.Count - 1].ShortTermLosses.Relaxation;

                return relaxState_stressDuringStressing + valueToAdd;
            }
            else
            {
                return relaxState_stressDuringStressing;
            }
        }

        /// <inheritdoc/>
        public override double GetInitialStressBeginRelaxationOnly()
        {
            // On the relaxation-only path the initial stresses are the start values, swapped for
            // Indication B or BandA.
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
        public override double GetInitialStressEndRelaxationOnly()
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
        public override bool CalculationAnchorageSetLossOnStressingBed()
        {
            // No anchorage set loss on the stressing bed is calculated for type 2.
            return false;
        }
    }
}
