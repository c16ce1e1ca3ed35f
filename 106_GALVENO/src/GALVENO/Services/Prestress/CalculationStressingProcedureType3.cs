/*
 * Handles a variant with no separate relaxation-only pass: CalculationRelaxationOnlyAvailable
 * reports false, and the related methods do nothing or return 0. Relaxation therefore computes the
 * keeping-stress relaxation itself and then the long-term relaxation strain from that point.
 * CheckData validates the initial stresses on the sides Indication requires and the keeping-stress
 * duration, stopping at the first failure. The start stresses are the initial stresses, with begin
 * and end swapped for Indication B or BandA.
 */
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.Services.Prestress
{
    /// <summary> Calculation stressing procedure type 3.<br></br>
    /// Both ends between deviators are stressed simultaneously.</summary>
    internal class CalculationStressingProcedureType3 : CalculationStressingProcedureType
    {
        /// <summary> Initializes a new instance of the CalculationStressingProcedureType
        /// class with specified data.</summary>
        public CalculationStressingProcedureType3(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
            : base(tendonCalcData, pretensionedCalculationData, calculationSetup)
        {

        }
        /// <inheritdoc/>
        public override bool CheckData(ITendonResult tendonResult)
        {
            // Indication B skips the begin side and A skips the end side in the checks below.
            bool hasIndBegin = !(TendonCalculationData.Indication == TendonIndication.B);
            bool hasIndEnd = !(TendonCalculationData.Indication == TendonIndication.A);

            if (!BaseCheckData())
                return false;

            // IsLesserOrEqual is used, so zero counts as empty.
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

            // Only DurationOfKeepingStress is validated; the short-term duration and the
            // correcting stresses are not checked here.
            if ((TendonCalculationData.DurationOfKeepingStress).IsLesser(0))
            {
                tendonResult.TypeErrorInfoSTL.Add(TypeErrorInfo.DurationOfKeepingStressIsLessThanZero2);
                return false;
            }

            return true;
        }

        /// <inheritdoc/>
        public override bool CalculationRelaxationOnlyAvailable()
        {
            return false;
        }

        /// <inheritdoc/>
        public override void Relaxation(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, double deltasigmaPreten, CalculatedDeltaSigma deltaSigmaFromRelaxation, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed, ref double epsilonRelaxationToBePassed)
        {
            double sigmaRelax = sigma + deltasigmaFriction;

            double epsilonRelax = 0;
            // The relaxation passed while stress is held is computed over DurationOfKeepingStress
            // from zero, using the stress after friction only, within this method instead of
            // coming from an earlier pass.
            sigmaRelaxationPassed = RelaxationLoss.Calculate(sigmaRelax, TendonCalculationData.DurationOfKeepingStress, (double)0);
            // No stress loss from relaxation is reported, and this zero is the value the sum on
            // the next line adds.
            deltasigmaRelaxation = 0;
            sigmaRelax = sigma + deltasigmaFriction + deltasigmaAnchorageSet + deltasigmaRelaxation + deltasigmaPreten;
            // The full stress is adjusted for the keeping-stress relaxation before the
            // unlimited-duration call, for example 1400 + (-50) + (-20) + 0 + (-10) = 1320
            // entering ModifySigma.
            sigmaRelax = RelaxationLoss.ModifySigma(sigmaRelax, sigmaRelaxationPassed);
            epsilonRelax = RelaxationLoss.Calculate(sigmaRelax, double.PositiveInfinity, sigmaRelaxationPassed);

            // When E is within 0.1 of zero, the caller's epsilonRelaxationToBePassed is left
            // unchanged.
            if (!RelaxationLoss.E.IsZero(0.1))
            {
                epsilonRelaxationToBePassed = epsilonRelax / RelaxationLoss.E;
            }
        }

        /// <inheritdoc/>
        public override void RelaxationOnly(double sigma, double deltasigmaFriction, double deltasigmaAnchorageSet, ref double deltasigmaRelaxation, ref double sigmaRelaxationPassed)
        {
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigmaRelaxationOnly(CalculatedDeltaSigma deltaSigma)
        {
            // Returns 0 because this type has no relaxation-only pass.
            return 0;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation)
        {
            // The final change sums friction, anchorage set, stressing-bed deformation and
            // temperature losses from deltaSigma; deltaSigmaFromRelaxation is not read.
            return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaAnchorageSetLoss + deltaSigma.SigmaDeformationStressingBedLoss + deltaSigma.SigmaChangeTemperatureLoss;
        }

        /// <inheritdoc/>
        public override double GetInitialStressBegin()
        {
            // Indication B or BandA swaps the begin and end initial stresses.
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
            // Relaxation-only start stresses are 0 in this type.
            return 0;
        }

        /// <inheritdoc/>
        public override double GetInitialStressEndRelaxationOnly()
        {
            return 0;
        }

        /// <inheritdoc/>
        public override bool CalculationAnchorageSetLossOnStressingBed()
        {
            return false;
        }
    }
}
