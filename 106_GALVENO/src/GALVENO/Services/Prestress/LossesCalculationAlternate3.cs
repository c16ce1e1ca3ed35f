/*
 * Computes per-segment losses for a tendon stressed from both ends when the stressing at one end
 * is ignored. Every segment is computed in the FromEnd direction with the end's start stress and
 * anchorage set, and the beginning values are never read. The calculations walk ListLineInfo in
 * order and store results in each segment's ShortTermLosses through FillLossesObject.
 * CreateRelaxationOnly and CreateInfo describe which stressing is ignored. CreateInfo also reports
 * whether the remaining anchorage-set loss fades out within the tendon.
 */
namespace GALVENO.Services.Prestress
{
    using System.Collections.Generic;
    using GALVENO.Common.Prestress;

    /// <summary>
    /// Type 3 of alternate losses calculations
    /// </summary>
    internal class LossesCalculationAlternate3 : LossesCalculationAlternate
    {
        /// <summary>
        /// Initializes a new instance of the LossesCalculationAlternate3 class
        /// </summary>
        /// <param name="calcStressingProcedureType">CalculationStressingProcedureType instance</param>
        internal LossesCalculationAlternate3(CalculationStressingProcedureType calcStressingProcedureType) 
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
            // Reused and never cleared. Only friction and the relaxation fields are assigned
            // below, so the other fields keep their constructed values.
            CalculatedDeltaSigma st = new CalculatedDeltaSigma();
            // A single start stress serves all segments, because there is no split between ends in
            // this alternate.
            double sigma0End = this.CalculationStressingProcedureType.GetInitialStressEndRelaxationOnly();
            for (int i = 0; i < count; ++i)
            {
                LineInfo li = listLineInfo[i];
                ShortTermLosses stl = li.ShortTermLosses;

                // Friction ... basic deltaSigma
                st.SigmaFrictionLoss = frictionService.FrictionLossX(CalculationDirection.FromEnd, tcg, sigma0End, li.Length + li.TotalLengthBegin, out double angleChange);
                // The angle change reported for TotalLengthBegin plus Length, measured FromEnd, is
                // stored on the segment.
                stl.TotalAngleChange = angleChange;

                double sigmaRelaxationLoss = 0;
                double sigmaRelaxationPassed = 0;
                // No deformation or anchorage-set loss is passed; the third argument is zero.
                this.CalculationStressingProcedureType.RelaxationOnly(
                    sigma0End,
                    st.SigmaFrictionLoss,
                    0,
                    ref sigmaRelaxationLoss,
                    ref sigmaRelaxationPassed);

                st.SigmaRelaxationLoss = sigmaRelaxationLoss;
                st.SigmaRelaxationPassed = sigmaRelaxationPassed;

                // The relaxation-only sum is not clamped at zero, unlike the one in Calculate.
                double sigmaTransfer = sigma0End + this.CalculationStressingProcedureType.CalculateFinalDeltaSigmaRelaxationOnly(st);

                // Passing true stores the stress as SigmaAfterRelaxation and leaves SigmaTransfer
                // and EpsilonTransfer as they were.
                this.FillLossesObject(stl, st, sigmaTransfer, true);
            }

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
            CalculatedDeltaSigma stLast = new CalculatedDeltaSigma();
            // The end's start stress and its anchorage set scaled by E are computed once and used
            // for every segment.
            double breakingSigma = this.CalculationStressingProcedureType.GetInitialStressEnd();
            double anchorageSetLength = this.CalculationStressingProcedureType.GetAnchorageSetEnd() * this.CalculationStressingProcedureType.RelaxationLoss.E;
            for (int i = 0; i < count; ++i)
            {
                LineInfo li = listLineInfo[i];
                ShortTermLosses stl = li.ShortTermLosses;
                // The segment's stored values must be copied into stLast before FillLossesObject
                // overwrites them below. SigmaAnchorageSetLoss is not copied, so it stays as Clear
                // leaves it.
                stLast.Clear();
                stLast.SigmaFrictionLoss = stl.Friction; 
                stLast.SigmaRelaxationLoss = stl.Relaxation;
                stLast.SigmaRelaxationPassed = stl.SigmaRelaxationPassed;
                stLast.EpsilonRelaxationToBePassed = stl.EpsilonRelaxationToBePassed;
                stLast.SigmaDeformationStressingBedLoss = stl.DeforStressingBed;
                stLast.SigmaChangeTemperatureLoss = stl.ChangeTemperature;

                // Friction ... basic deltaSigma
                st.SigmaFrictionLoss = frictionService.FrictionLossX(CalculationDirection.FromEnd, tcg, breakingSigma, li.Length + li.TotalLengthBegin, out double angleChange);
                // The same position is used for the anchorage-set loss below, so both losses refer
                // to one point.
                stl.TotalAngleChange = angleChange;

                // Anchorage set
                st.SigmaAnchorageSetLoss = frictionService.AnchorageSetLoss(CalculationDirection.FromEnd, tcg, breakingSigma, anchorageSetLength, li.Length + li.TotalLengthBegin);

                // Relaxation
                double sigmaRelaxationLoss = 0;
                double sigmaRelaxationPassed = 0;
                double epsilonRelaxationToBePassed = 0;

                // Bed deformation and temperature losses are fetched for each segment and summed
                // into a single argument of the Relaxation call.
                st.SigmaDeformationStressingBedLoss = this.CalculationStressingProcedureType.GetStressingBedDeformationLoss();
                st.SigmaChangeTemperatureLoss = this.CalculationStressingProcedureType.GetStressingBedTemperatureLoss();

                // Friction and anchorage set are passed separately, together with stLast. The
                // three ref outputs start at zero.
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

                // The result is clamped at zero. For example, a breaking stress of 1200 with a
                // final delta of -1250 stores 0 as SigmaTransfer.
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
            //// Stressing from the beginning
            bool bender = false;
            // Indications B and BandA set bender, which selects which end the messages name as
            // ignored.
            if (tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.B || tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.BandA)
            {
                bender = true;
            }

            if (bender)
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at end, and restressed at the beginning.");
                listInfo.Add("Anchorage set loss at the end reach the point of minimum stress and the loss appears along the whole length of tendon. The stressing at the end is therefore ignored.");
            }
            else
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at beginning, and restressed at the end.");
                listInfo.Add("Anchorage set loss at the beginning reach the point of minimum stress and the loss appears along the whole length of tendon. The stressing at the beginning is therefore ignored.");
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
            //// Stressing from the beginning
            bool bender = false;
            if (tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.B || tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.BandA)
            {
                bender = true;
            }

            if (bender)
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at end, and restressed at the beginning.");
                listInfo.Add("Anchorage set loss at the end reach the point of minimum stress and the loss appears along the whole length of tendon. The stressing at the end is therefore ignored.");
            }
            else
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at beginning, and restressed at the end.");
                listInfo.Add("Anchorage set loss at the beginning reach the point of minimum stress and the loss appears along the whole length of tendon. The stressing at the beginning is therefore ignored.");
            }

            // Only AnchorageSetDisappearingEnd is checked, and the length always comes from
            // AnchorageSetLengthEnd. bender only changes which end the wording names. For example,
            // 6.25 prints as 6.250.
            if (tcg.AnchorageSetDisappearingEnd)
            {
                if (bender)
                {
                    listInfo.Add("Anchorage set loss at the beginning disappears along the length of tendon.");
                    double anchSetLength = tcg.AnchorageSetLengthEnd;
                    listInfo.Add(string.Format("Length affected by anchorage set loss from beginning:"+" {0:F3}", anchSetLength));
                }
                else
                {
                    listInfo.Add("Anchorage set loss at the end disappears along the length of tendon.");
                    double anchSetLength = tcg.AnchorageSetLengthEnd;
                    listInfo.Add(string.Format("Length affected by anchorage set loss from end:"+" {0:F3}", anchSetLength));
                }
            }
            else
            {
                // When the loss does not fade out, no length is reported; only the message naming
                // the end changes with bender.
                if (bender)
                {
                    listInfo.Add("Anchorage set loss at the beginning appears over the whole length of tendon.");
                }
                else
                {
                    listInfo.Add("Anchorage set loss at the end appears over the whole length of tendon.");
                }
            }
        }
    }
}
