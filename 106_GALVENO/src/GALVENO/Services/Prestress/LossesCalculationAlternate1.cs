/*
 * Computes per-segment prestress losses for a tendon stressed from its beginning only, and writes
 * the report lines for that case. Both calculations walk the geometry's ListLineInfo in order and
 * store each segment's results in its ShortTermLosses through the base FillLossesObject.
 * CalculateRelaxationOnly starts from the relaxation-only initial stress and yields
 * SigmaAfterRelaxation. Calculate starts from the initial stress at the beginning, reads what the
 * segment already holds as its previous state, and yields SigmaTransfer. The CreateInfo methods
 * only append text to the lists owned by the stressing procedure.
 */
namespace GALVENO.Services.Prestress
{
    using System.Collections.Generic;
    using GALVENO.Common.Prestress;

    /// <summary>
    /// Type 1 of alternate losses calculations
    /// </summary>
    internal class LossesCalculationAlternate1 : LossesCalculationAlternate
    {
        /// <summary>
        /// Initializes a new instance of the LossesCalculationAlternate1 class
        /// </summary>
        /// <param name="calcStressingProcedureType">CalculationStressingProcedureType instance</param>
        internal LossesCalculationAlternate1(CalculationStressingProcedureType calcStressingProcedureType) 
            : base(calcStressingProcedureType)
        { 
        }

        /// <summary>
        /// Calculation of losses when only relaxation is considered
        /// </summary>
        /// <returns>Whether calculation was successful</returns>
        public override bool CalculateRelaxationOnly()
        {
            TendonCalculationGeometry tcg = this.CalculationStressingProcedureType.CalculationGeometry;
            IList<LineInfo> listLineInfo = tcg.ListLineInfo;
            FrictionCalculationService frictionService = this.CalculationStressingProcedureType.FrictionService;

            int count = listLineInfo.Count;
            // One CalculatedDeltaSigma is reused for every segment and never cleared, so any field
            // not assigned in an iteration keeps its value from the previous segment, or its
            // constructed value on the first one.
            CalculatedDeltaSigma st = new CalculatedDeltaSigma();
            // The same start stress is used for every segment, because this alternate stresses
            // from the beginning only.
            double sigma0 = this.CalculationStressingProcedureType.GetInitialStressBeginRelaxationOnly(); 
            for (int i = 0; i < count; ++i)
            {
                LineInfo li = listLineInfo[i];
                ShortTermLosses stl = li.ShortTermLosses;

                // Friction ... basic deltaSigma
                st.SigmaFrictionLoss = frictionService.FrictionLossX(CalculationDirection.FromBegin, tcg, sigma0, li.Length + li.TotalLengthBegin, out double angleChange);
                // The friction loss is evaluated with the FromBegin direction at TotalLengthBegin
                // plus Length, and the accumulated angle change the service reports for that point
                // is stored on the segment.
                stl.TotalAngleChange = angleChange;
                // Anchorage-set loss enters the relaxation-only pass only when it is taken on the
                // stressing bed, and then it is a single value that does not depend on the
                // segment's position.
                if (this.CalculationStressingProcedureType.CalculationAnchorageSetLossOnStressingBed())
                {
                    st.SigmaAnchorageSetLoss = this.CalculationStressingProcedureType.GetStressingBedAnchorageSetLoss();
                }

                st.SigmaDeformationStressingBedLoss = this.CalculationStressingProcedureType.GetStressingBedDeformationLoss();

                double sigmaRelaxationLoss = 0;
                double sigmaRelaxationPassed = 0;
                // The third argument sums bed deformation and anchorage-set losses, so both reduce
                // the stress that relaxation is evaluated against. The two ref results start at
                // zero and are filled by the call.
                this.CalculationStressingProcedureType.RelaxationOnly(
                    sigma0,
                    st.SigmaFrictionLoss,
                    st.SigmaDeformationStressingBedLoss + st.SigmaAnchorageSetLoss,
                    ref sigmaRelaxationLoss,
                    ref sigmaRelaxationPassed);

                st.SigmaRelaxationLoss = sigmaRelaxationLoss;
                st.SigmaRelaxationPassed = sigmaRelaxationPassed;

                // The final delta is added to the start stress. Unlike Calculate, this result is
                // not clamped at zero.
                double sigmaTransfer = sigma0 + this.CalculationStressingProcedureType.CalculateFinalDeltaSigmaRelaxationOnly(st);

                // Passing true makes FillLossesObject store the stress as SigmaAfterRelaxation and
                // leave SigmaTransfer and EpsilonTransfer untouched.
                this.FillLossesObject(stl, st, sigmaTransfer, true);
            }

            // Success is always reported; the only way to fail is an exception from a called
            // service.
            return true;
        }

        /// <summary>
        /// Calculation of short-term losses
        /// </summary>
        /// <returns>Whether calculation was successful</returns>
        public override bool Calculate()
        {
            TendonCalculationGeometry tcg = this.CalculationStressingProcedureType.CalculationGeometry;
            IList<LineInfo> listLineInfo = tcg.ListLineInfo;
            FrictionCalculationService frictionService = this.CalculationStressingProcedureType.FrictionService;

            int count = listLineInfo.Count;
            CalculatedDeltaSigma st = new CalculatedDeltaSigma();
            // stLast holds the segment's state before this pass, read from the ShortTermLosses
            // fields that an earlier FillLossesObject call left there, for example the one made by
            // the relaxation-only pass.
            CalculatedDeltaSigma stLast = new CalculatedDeltaSigma();
            double breakingSigma = this.CalculationStressingProcedureType.GetInitialStressBegin();
            // The anchorage set at the beginning is multiplied by the relaxation modulus E and
            // passed to AnchorageSetLoss as its length argument. It is computed once because it
            // does not depend on the segment.
            double anchorageSetLength = this.CalculationStressingProcedureType.GetAnchorageSetBegin() * this.CalculationStressingProcedureType.RelaxationLoss.E;
            for (int i = 0; i < count; ++i)
            {
                LineInfo li = listLineInfo[i];
                ShortTermLosses stl = li.ShortTermLosses;
                // Clearing first stops values from the previous segment leaking into fields that
                // are not copied. The copies must run before FillLossesObject overwrites the same
                // ShortTermLosses fields at the end of this iteration.
                stLast.Clear();
                stLast.SigmaFrictionLoss = stl.Friction; 
                stLast.SigmaRelaxationLoss = stl.Relaxation; 
                stLast.SigmaRelaxationPassed = stl.SigmaRelaxationPassed;
                stLast.EpsilonRelaxationToBePassed = stl.EpsilonRelaxationToBePassed;
                stLast.SigmaDeformationStressingBedLoss = stl.DeforStressingBed;
                stLast.SigmaChangeTemperatureLoss = stl.ChangeTemperature;
                stLast.SigmaAnchorageSetLoss = stl.AnchorageSet;

                // Friction ... basic deltaSigma
                st.SigmaFrictionLoss = frictionService.FrictionLossX(CalculationDirection.FromBegin, tcg, breakingSigma, li.Length + li.TotalLengthBegin, out double angleChange);
                stl.TotalAngleChange = angleChange;
                // When the anchorage set is not taken on the stressing bed, its loss is computed
                // from the breaking stress at this segment's position and the bed deformation loss
                // is fetched again. Otherwise both are carried over unchanged from what the
                // segment already holds.
                if (!this.CalculationStressingProcedureType.CalculationAnchorageSetLossOnStressingBed())
                {
                    st.SigmaAnchorageSetLoss = frictionService.AnchorageSetLoss(CalculationDirection.FromBegin, tcg, breakingSigma, anchorageSetLength, li.Length + li.TotalLengthBegin);

                    // StressingBedDeformation ... DeformStressingBed                    
                    st.SigmaDeformationStressingBedLoss = this.CalculationStressingProcedureType.GetStressingBedDeformationLoss();
                }
                else
                {
                    // These stored values are what CalculateRelaxationOnly writes from
                    // GetStressingBedAnchorageSetLoss and GetStressingBedDeformationLoss, if it
                    // ran on this geometry first.
                    st.SigmaAnchorageSetLoss = stLast.SigmaAnchorageSetLoss;
                    st.SigmaDeformationStressingBedLoss = stLast.SigmaDeformationStressingBedLoss;
                }

                // Relaxation
                double sigmaRelaxationLoss = 0;
                double sigmaRelaxationPassed = 0;
                double epsilonRelaxationToBePassed = 0;

                // The temperature loss is added to the deformation loss in the Relaxation call
                // below. Friction and anchorage set are passed separately, and stLast is passed
                // with them.
                st.SigmaChangeTemperatureLoss = this.CalculationStressingProcedureType.GetStressingBedTemperatureLoss();

                this.CalculationStressingProcedureType.Relaxation(
                    breakingSigma,
                    st.SigmaFrictionLoss,
                    st.SigmaAnchorageSetLoss,
                    st.SigmaDeformationStressingBedLoss + st.SigmaChangeTemperatureLoss,
                    stLast,
                    ref sigmaRelaxationLoss,
                    ref sigmaRelaxationPassed,
                    ref epsilonRelaxationToBePassed);

                st.SigmaRelaxationLoss = sigmaRelaxationLoss;
                st.SigmaRelaxationPassed = sigmaRelaxationPassed;
                st.EpsilonRelaxationToBePassed = epsilonRelaxationToBePassed;

                // Negative results are clamped. For example, a breaking stress of 1400 with a
                // final delta of -1450 gives 0 rather than -50.
                double sigmaTransfer = System.Math.Max(breakingSigma + this.CalculationStressingProcedureType.CalculateFinalDeltaSigma(st, stLast), 0);

                // Passing false sets SigmaTransfer and, when E is not near zero, sets
                // EpsilonTransfer to SigmaTransfer / E.
                this.FillLossesObject(stl, st, sigmaTransfer, false);
            }

            return true;
        }

        /// <summary>
        /// Create Info when CalculationRelaxationOnly
        /// </summary>
        public override void CreateInfoRelaxationOnly()
        {
            ITendonCalculationData tcd = this.CalculationStressingProcedureType.TendonCalculationData;
            IList<string> listInfo = this.CalculationStressingProcedureType.ListInfoRelaxationOnly;
            // Indications A and AandB count as stressing from the beginning; every other
            // indication gets the end message.
            if (tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.A || tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.AandB)
            {
                listInfo.Add("Tendon stressed from it's beginning");
            }
            else
            {
                listInfo.Add("Tendon stressed from it's end");
            }
        }

        /// <summary>
        /// Create Info
        /// </summary>
        public override void CreateInfo()
        {
            // A result that was already set is kept; only a notCalculated result is promoted to
            // OK.
            if (this.CalculationStressingProcedureType.Result == GALVENO.Results.Checks.CheckResult.notCalculated)
            {
                this.CalculationStressingProcedureType.Result = GALVENO.Results.Checks.CheckResult.OK;
            }

            TendonCalculationGeometry tcg = this.CalculationStressingProcedureType.CalculationGeometry;
            ITendonCalculationData tcd = this.CalculationStressingProcedureType.TendonCalculationData;
            IList<string> listInfo = this.CalculationStressingProcedureType.ListInfo;
            if (tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.A || tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.AandB)
            {
                listInfo.Add("Tendon stressed from it's beginning");
            }
            else
            {
                listInfo.Add("Tendon stressed from it's end");
            }

            // The affected length is reported only when the anchorage-set loss fades out within
            // the tendon, and it is formatted with three decimals.
            if (tcg.AnchorageSetDisappearingBegin)
            {
                listInfo.Add("Anchorage set loss disappears along the length of tendon");
                double anchSetLength = tcg.AnchorageSetLengthBegin;
                listInfo.Add(string.Format("Length affected:"+" {0:F3}", anchSetLength));
            }
            else
            {
                listInfo.Add("Anchorage set loss appears over the whole length of tendon");
            }
        }
    }
}
