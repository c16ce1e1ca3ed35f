/*
 * Implements a variant with no relaxation-only pass and no carried relaxation history. Relaxation
 * resets the passed relaxation to zero and turns a relaxation computed over an unlimited duration
 * into a strain. CheckData only requires positive initial stresses on the sides Indication
 * selects. The start stresses are the initial stresses, swapped for Indication B or BandA, and
 * each relaxation-only member returns 0 or false or does nothing.
 */
using System;
using GALVENO.StructModel.Libraries.Prestress;

namespace GALVENO.Services.Prestress
{
    /// <summary> Calculation stressing procedure type 4.<br></br>
    /// Single one end stressed.</summary>
    internal class CalculationStressingProcedureType4 : CalculationStressingProcedureType
    {
        /// <summary> Initializes a new instance of the CalculationStressingProcedureType
        /// class with specified data.</summary>
        public CalculationStressingProcedureType4(ITendonCalculationData tendonCalcData, IPretensionedCalculationData pretensionedCalculationData, ILossesCalculationSetup calculationSetup)
            : base(tendonCalcData, pretensionedCalculationData, calculationSetup)
        {

        }
        /// <inheritdoc/>
        public override bool CheckData(ITendonResult tendonResult)
        {
            // The begin side is checked unless Indication is B, and the end side unless it is A.
            bool hasIndBegin = !(TendonCalculationData.Indication == TendonIndication.B);
            bool hasIndEnd = !(TendonCalculationData.Indication == TendonIndication.A);

            // A base failure returns false with no error code added here.
            if (!BaseCheckData())
                return false;

            // Initial stresses must be above zero; durations and correcting stresses are not
            // checked by this type.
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
            // The passed relaxation is reset to 0 for the caller, and the relaxation below starts
            // from that zero without going through ModifySigma.
            sigmaRelaxationPassed = 0;
            // For example, 1400 + (-50) + (-20) + (-10) = 1320 is relaxed over an unlimited
            // duration.
            double sigmaRelax = sigma + deltasigmaFriction + deltasigmaAnchorageSet + deltasigmaPreten;
            double epsilonRelax = RelaxationLoss.Calculate(sigmaRelax, double.PositiveInfinity, sigmaRelaxationPassed);

            // The strain is written only when E is not within 0.1 of zero; otherwise the caller's
            // value stays.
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
            // With no relaxation-only pass, its final change is 0.
            return 0;
        }

        /// <inheritdoc/>
        public override double CalculateFinalDeltaSigma(CalculatedDeltaSigma deltaSigma, CalculatedDeltaSigma deltaSigmaFromRelaxation)
        {
            // The final change is friction, anchorage set, stressing-bed deformation and
            // temperature losses, all from deltaSigma.
            return deltaSigma.SigmaFrictionLoss + deltaSigma.SigmaAnchorageSetLoss + deltaSigma.SigmaDeformationStressingBedLoss + deltaSigma.SigmaChangeTemperatureLoss;
        }

        /// <inheritdoc/>
        public override double GetInitialStressBegin()
        {
            // Indication B or BandA swaps begin and end, so this returns InitialStressEnd.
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
