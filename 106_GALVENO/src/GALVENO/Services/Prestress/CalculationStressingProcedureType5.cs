/*
 * Supplies a variant whose relaxation-only pass is a single short-term stage and whose main start
 * stresses are the initial stresses increased by the short-term relaxation stored on the first or
 * last geometry line. RelaxationOnly computes that stage from zero. Relaxation then reuses the
 * friction loss, relaxation loss and passed relaxation from the CalculatedDeltaSigma it receives
 * to compute the long-term strain, and CalculateFinalDeltaSigma also takes friction from that
 * result. CheckData requires positive initial stresses on the sides Indication selects and a
 * non-negative short-term duration. Begin and end values swap for Indication B or BandA.
 */
using System.Linq;
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.Services.Prestress
{
    /// <summary> Calculation stressing procedure type 5.<br></br>
    /// Both ends between deviators are with one end fixed and other end stressed.</summary>
    internal class CalculationStressingProcedureType5 : CalculationStressingProcedureType
    {
        /// <summary> Initializes a new instance of the CalculationStressingProcedureType
        /// class with specified data.</summary>
        public CalculationStressingProcedureType5(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
            : base(tendonCalcData, pretensionedCalculationData, calculationSetup)
        {

        }
        /// <inheritdoc/>
        public override bool CheckData(ITendonResult tendonResult)
        {
            // Indication B excludes the begin-side checks and A the end-side checks.
            bool hasIndBegin = !(TendonCalculationData.Indication == TendonIndication.B);
            bool hasIndEnd = !(TendonCalculationData.Indication == TendonIndication.A);

            if (!BaseCheckData())
                return false;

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

            // Only the short-term duration is checked, with the error code ending in 2;
            // DurationOfKeepingStress is not validated here.
            if ((TendonCalculationData.DurationOfShortTermRelaxation).IsLesser(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.DurationOfShortTermRelaxationIsLessThanZero2);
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
            // Friction and relaxation losses come from the relaxation-only result rather than the
            // parameters, for example 1400 + (-40) + (-20) + (-14) + 0 = 1326 before ModifySigma.
            double sigmaRelax = sigma + deltaSigmaFromRelaxation.SigmaFrictionLoss + deltasigmaAnchorageSet + deltaSigmaFromRelaxation.SigmaRelaxationLoss + deltasigmaPreten;

            double epsilonRelax = 0;
            // The relaxation passed in the short-term stage adjusts the stress, and the
            // unlimited-duration call continues from it.
            sigmaRelax = RelaxationLoss.ModifySigma(sigmaRelax, deltaSigmaFromRelaxation.SigmaRelaxationPassed);
            epsilonRelax = RelaxationLoss.Calculate(sigmaRelax, double.PositiveInfinity, deltaSigmaFromRelaxation.SigmaRelaxationPassed);

            sigmaRelaxationPassed = deltaSigmaFromRelaxation.SigmaRelaxationPassed;
            // Skipped when E is within 0.1 of zero, which leaves the caller's strain value in
            // place.
            if (!RelaxationLoss.E.IsZero(0.1))
            {
                epsilonRelaxationToBePassed = epsilonRelax / RelaxationLoss.E;
            }
            // The short-term loss is returned unchanged.
            deltasigmaRelaxation = deltaSigmaFromRelaxation.SigmaRelaxationLoss;
        }

        /// <inheritdoc/>
        public override void RelaxationOnly(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed)
        {
            // No keeping-stress stage is computed; relaxation starts from zero.
            sigmaRelaxationPassed = 0;

            double sigmaRelax = sigma + deltasigmaFriction;
            // A single stage runs over DurationOfShortTermRelaxation with the stress after
            // friction only.
            deltasigmaRelaxation = RelaxationLoss.Calculate(sigmaRelax, TendonCalculationData.DurationOfShortTermRelaxation, sigmaRelaxationPassed);
            // Because the start was 0, the passed relaxation equals the loss just computed; a loss
            // of 14 gives 14.
            sigmaRelaxationPassed = sigmaRelaxationPassed + deltasigmaRelaxation;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigmaRelaxationOnly(CalculatedDeltaSigma deltaSigma)
        {
            // The relaxation-only final change is friction plus relaxation.
            return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaRelaxationLoss;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation)
        {
            // Friction comes from deltaSigmaFromRelaxation and the other losses from deltaSigma;
            // relaxation loss is not included.
            return deltaSigmaFromRelaxation.SigmaFrictionLoss + deltaSigma.SigmaAnchorageSetLoss + deltaSigma.SigmaDeformationStressingBedLoss + deltaSigma.SigmaChangeTemperatureLoss;
        }

        /// <inheritdoc/>
        public override double GetInitialStressBegin()
        {
            double initialStress = 0;
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                initialStress = TendonCalculationData.InitialStressEnd;
            }
            else
            {
                initialStress = TendonCalculationData.InitialStressBegin;
            }
            // A positive initial stress (checked with a 1e-08 tolerance) gets the first line's
            // short-term relaxation added, for example 1400 + 15 = 1415; a zero stress stays 0.
            if (initialStress.IsGreater(0, 1e-08))
            {
                double valueToAdd = 0;
                // With an empty ListLineInfo nothing is added.
                if (CalculationGeometry.ListLineInfo.Any())
                    valueToAdd = CalculationGeometry.ListLineInfo[0].ShortTermLosses.Relaxation;

                return initialStress + valueToAdd;
            }
            else
            {
                return initialStress;
            }
        }

        /// <inheritdoc/>
        public override double GetInitialStressEnd()
        {
            double initialStress = 0;
            if (TendonCalculationData.Indication == TendonIndication.B || TendonCalculationData.Indication == TendonIndication.BandA)
            {
                initialStress = TendonCalculationData.InitialStressBegin;
            }
            else
            {
                initialStress = TendonCalculationData.InitialStressEnd;
            }
            if (initialStress.IsGreater(0, 1e-08))
            {
                double valueToAdd = 0;
                // The end side adds the last line's relaxation.
                if (CalculationGeometry.ListLineInfo.Any())
                    valueToAdd = CalculationGeometry.ListLineInfo[CalculationGeometry.ListLineInfo.Count - 1].ShortTermLosses.Relaxation;

                return initialStress + valueToAdd;
            }
            else
            {
                return initialStress;
            }
        }

        /// <inheritdoc/>
        public override double GetInitialStressBeginRelaxationOnly()
        {
            // The relaxation-only start values are the plain initial stresses with no relaxation
            // added, and the same B and BandA swap applies.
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
            // No anchorage set loss on the stressing bed is calculated for type 5.
            return false;
        }
    }
}
