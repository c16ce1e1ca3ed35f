namespace GALVENO.Services.Prestress
{
    using GALVENO.Common.Prestress;

    /// <summary>
    /// Class corresponding to Losses Calculation alternative, abstract
    /// </summary>
    internal abstract class LossesCalculationAlternate
    {
        /// <summary>
        /// CalculationStressingProcedureType instance belonging to this object
        /// </summary>
        private readonly CalculationStressingProcedureType calculationStressingProcedureType = null;

        /// <summary>
        /// Calculation of losses when only relaxation is considered
        /// </summary>
        /// <returns>Whether calculation was successful</returns>
        public abstract bool CalculateRelaxationOnly();

        /// <summary>
        /// Calculation of short-term losses
        /// </summary>
        /// <returns>Whether calculation was successful</returns>
        public abstract bool Calculate();

        /// <summary>
        /// Create Info when CalculationRelaxationOnly
        /// </summary>
        public abstract void CreateInfoRelaxationOnly();

        /// <summary>
        /// Create Info
        /// </summary>
        public abstract void CreateInfo();

        /// <summary>
        /// Initializes a new instance of the LossesCalculationAlternate class
        /// </summary>
        /// <param name="calcStressingProcedureType">CalculationStressingProcedureType instance</param>
        protected LossesCalculationAlternate(CalculationStressingProcedureType calcStressingProcedureType) 
        { 
            // The procedure object is shared with the caller and is never replaced. All inputs and
            // result lists the subclasses use are read through it.
            this.calculationStressingProcedureType = calcStressingProcedureType;
        }

        /// <summary>
        /// Gets CalculationStressingProcedureType instance belonging to this object
        /// </summary>
        public CalculationStressingProcedureType CalculationStressingProcedureType
        {
            get { return this.calculationStressingProcedureType; }
        }

        /// <summary>
        /// Create object
        /// </summary>
        /// <param name="alternateType">Type of losses calculations</param>
        /// <param name="calcStressingProcedureType">CalculationStressingProcedureType instance</param>
        /// <returns>LossesCalculationAlternate object</returns>
        public static LossesCalculationAlternate CreateAlternate(LossesCalculationAlternateType alternateType, CalculationStressingProcedureType calcStressingProcedureType)
        {
            // Factory that maps each alternate type to its subclass. Any enum value without a case
            // here, including one added later, throws.
            LossesCalculationAlternate result;
            switch (alternateType)
            {
                case LossesCalculationAlternateType.Alternate1:
                    result = new LossesCalculationAlternate1(calcStressingProcedureType);
                    break;

                case LossesCalculationAlternateType.Alternate2:
                    result = new LossesCalculationAlternate2(calcStressingProcedureType);
                    break;

                case LossesCalculationAlternateType.Alternate3:
                    result = new LossesCalculationAlternate3(calcStressingProcedureType);
                    break;

                case LossesCalculationAlternateType.Alternate4:
                    result = new LossesCalculationAlternate4(calcStressingProcedureType);
                    break;

                case LossesCalculationAlternateType.AlternateNotDetermined:
                    result = new LossesCalculationAlternateNotDetermined(calcStressingProcedureType);
                    break;

                default:
                    throw new System.NotImplementedException("alternateType is unexpected type");
            }

            return result;
        }

        /// <summary>
        /// Fill object values
        /// </summary>
        /// <param name="stl">ShortTermLosses object</param>
        /// <param name="deltaSigma">CalculatedDeltaSigma</param>
        /// <param name="sigmaTransfer">Stress in tendon</param>
        /// <param name="relaxationOnly">Whether only relaxation is calculated</param>
        protected void FillLossesObject(
            ShortTermLosses stl,
            CalculatedDeltaSigma deltaSigma,
            double sigmaTransfer,
            bool relaxationOnly)
        {
            // The five loss components are copied as they are in both modes. Only the stress field
            // written below depends on the mode.
            stl.Friction = deltaSigma.SigmaFrictionLoss;
            stl.AnchorageSet = deltaSigma.SigmaAnchorageSetLoss;
            stl.Relaxation = deltaSigma.SigmaRelaxationLoss;
            stl.DeforStressingBed = deltaSigma.SigmaDeformationStressingBedLoss;
            stl.ChangeTemperature = deltaSigma.SigmaChangeTemperatureLoss;
            // The relaxation-only pass writes SigmaAfterRelaxation and leaves SigmaTransfer
            // untouched. A later full pass can therefore read the relaxation-only results from the
            // same object.
            if (relaxationOnly)
            {
                stl.SigmaAfterRelaxation = sigmaTransfer;
            }
            else
            {
                stl.SigmaTransfer = sigmaTransfer;
                // The strain is derived only when E is not zero within 0.1. Otherwise
                // EpsilonTransfer keeps whatever value it already held.
                if (!this.CalculationStressingProcedureType.RelaxationLoss.E.IsZero(0.1))
                {
                    stl.EpsilonTransfer = stl.SigmaTransfer / this.CalculationStressingProcedureType.RelaxationLoss.E;
                }
            }

            stl.SigmaRelaxationPassed = deltaSigma.SigmaRelaxationPassed;
            stl.EpsilonRelaxationToBePassed = deltaSigma.EpsilonRelaxationToBePassed;
            // The stress is rebuilt from the strain with the same E. For example, a strain of
            // 0.002 with E = 195000 gives 390.
            stl.SigmaRelaxationToBePassed = deltaSigma.EpsilonRelaxationToBePassed * this.CalculationStressingProcedureType.RelaxationLoss.E;
        }
    }
}
