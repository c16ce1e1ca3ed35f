/*
 * Computes per-segment losses for a tendon stressed from both ends. Segments up to a split index
 * take the beginning's stress, direction and anchorage values, and the remaining segments take the
 * end's. CalculateRelaxationOnly uses the geometry's relaxation-only split index. Calculate uses
 * InxCalculationFromBegin, and when the two indices differ it first redoes the relaxation-only
 * pass for the segments between them, so the previous-state values for those segments are computed
 * in the direction the full pass uses. Both methods walk ListLineInfo in order and write into each
 * segment's ShortTermLosses through FillLossesObject. The CreateInfo methods append a description
 * and the friction and anchorage-set lengths to the procedure's info lists.
 */
namespace GALVENO.Services.Prestress
{
    using System.Collections.Generic;
    using GALVENO.Common.Prestress;

    /// <summary>
    /// Type 2 of alternate losses calculations
    /// </summary>
    internal class LossesCalculationAlternate2 : LossesCalculationAlternate
    {
        /// <summary>
        /// Initializes a new instance of the LossesCalculationAlternate2 class
        /// </summary>
        /// <param name="calcStressingProcedureType">CalculationStressingProcedureType instance</param>
        internal LossesCalculationAlternate2(CalculationStressingProcedureType calcStressingProcedureType) 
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
            // Reused across segments and never cleared. Only friction and the two relaxation
            // fields are assigned below, so the other fields keep their constructed values.
            CalculatedDeltaSigma st = new CalculatedDeltaSigma();

            // Both start stresses are fetched once; each segment picks one according to which side
            // of the split it lies on.
            double sigma0Begin = this.CalculationStressingProcedureType.GetInitialStressBeginRelaxationOnly();
            double sigma0End = this.CalculationStressingProcedureType.GetInitialStressEndRelaxationOnly();

            for (int i = 0; i < count; ++i)
            {
                LineInfo li = listLineInfo[i];
                ShortTermLosses stl = li.ShortTermLosses;

                // Friction ... basic deltaSigma
                double sigma0 = 0;
                CalculationDirection cd = CalculationDirection.FromBegin;
                // Segments with an index up to and including the relaxation-only split are
                // stressed from the beginning. For example, with a split of 4, segments 0 to 4 use
                // sigma0Begin with FromBegin, and segments 5 onward use sigma0End with FromEnd.
                if (tcg.InxCalculationFromBeginRelaxationOnly >= i)
                {
                    cd = CalculationDirection.FromBegin;
                    sigma0 = sigma0Begin;
                }
                else 
                {
                    cd = CalculationDirection.FromEnd; 
                    sigma0 = sigma0End; 
                }

                // The same position expression, TotalLengthBegin plus Length, is passed whichever
                // direction was chosen.
                st.SigmaFrictionLoss = frictionService.FrictionLossX(cd, tcg, sigma0, li.Length + li.TotalLengthBegin, out double angleChange);
                stl.TotalAngleChange = angleChange;
                double sigmaRelaxationLoss = 0;
                double sigmaRelaxationPassed = 0;
                // Unlike Alternate1, no deformation or anchorage-set loss is passed here; the
                // third argument is zero.
                this.CalculationStressingProcedureType.RelaxationOnly(
                    sigma0,
                    st.SigmaFrictionLoss,
                    0,
                    ref sigmaRelaxationLoss,
                    ref sigmaRelaxationPassed);

                st.SigmaRelaxationLoss = sigmaRelaxationLoss;
                st.SigmaRelaxationPassed = sigmaRelaxationPassed;

                // As in the other relaxation-only passes, the sum is not clamped at zero.
                double sigmaTransfer = sigma0 + this.CalculationStressingProcedureType.CalculateFinalDeltaSigmaRelaxationOnly(st);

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

            // Stresses, anchorage sets and their E-scaled values are computed once for both ends,
            // because they do not depend on the segment.
            double breakingSigmaBegin = this.CalculationStressingProcedureType.GetInitialStressBegin();
            double breakingSigmaEnd = this.CalculationStressingProcedureType.GetInitialStressEnd();

            double anchBegin = this.CalculationStressingProcedureType.GetAnchorageSetBegin();
            double anchEnd = this.CalculationStressingProcedureType.GetAnchorageSetEnd();

            double anchorageSetLengthBegin = anchBegin * this.CalculationStressingProcedureType.RelaxationLoss.E;
            double anchorageSetLengthEnd = anchEnd * this.CalculationStressingProcedureType.RelaxationLoss.E;

            // The relaxation-only pass is redone for segments near the split. These run from
            // the lower of the two split indices to the higher one + 1, inclusive. For
            // example, indices 3 and 5 give segments 3, 4, 5 and 6. The list stays empty if the
            // indices match or relaxation-only is unavailable.
            List<int> listRelaxationOnlyNear = new List<int>();
            // The extra pass also requires CalculationRelaxationOnlyAvailable. The upper bound can
            // exceed the last segment index, but only loop indices are looked up in the list, so
            // those entries never match.
            if (tcg.InxCalculationFromBegin != tcg.InxCalculationFromBeginRelaxationOnly && this.CalculationStressingProcedureType.CalculationRelaxationOnlyAvailable())
            {
                for (int i = System.Math.Min(tcg.InxCalculationFromBegin, tcg.InxCalculationFromBeginRelaxationOnly); i <= System.Math.Max(tcg.InxCalculationFromBegin, tcg.InxCalculationFromBeginRelaxationOnly) + 1; ++i)
                {
                    listRelaxationOnlyNear.Add(i);
                }
            }

            for (int i = 0; i < count; ++i)
            {
                LineInfo li = listLineInfo[i];
                ShortTermLosses stl = li.ShortTermLosses;
                // Clearing and copying must come before this segment's ShortTermLosses is
                // overwritten. SigmaAnchorageSetLoss is not copied here, so stLast keeps whatever
                // Clear leaves in it.
                stLast.Clear();
                stLast.SigmaFrictionLoss = stl.Friction;
                stLast.SigmaRelaxationLoss = stl.Relaxation; 
                stLast.SigmaRelaxationPassed = stl.SigmaRelaxationPassed;
                stLast.EpsilonRelaxationToBePassed = stl.EpsilonRelaxationToBePassed;
                stLast.SigmaDeformationStressingBedLoss = stl.DeforStressingBed;
                stLast.SigmaChangeTemperatureLoss = stl.ChangeTemperature;

                // Friction ... basic deltaSigma
                double breakingSigma = breakingSigmaBegin;
                CalculationDirection calculationDirection = CalculationDirection.FromBegin;
                double anchLength = anchorageSetLengthBegin;
                // In the full pass, any index above InxCalculationFromBegin switches stress,
                // direction and anchorage value to the end. For example, with a split of 3,
                // segment 3 is computed from the beginning and segment 4 from the end.
                if (tcg.InxCalculationFromBegin < i)
                {
                    breakingSigma = breakingSigmaEnd;
                    calculationDirection = CalculationDirection.FromEnd;
                    anchLength = anchorageSetLengthEnd;
                }

                // For segments near the split, the relaxation-only values are recomputed with the
                // direction chosen above, not the one from the relaxation-only split. The fresh
                // friction and relaxation values replace the ones stLast copied from the segment.
                if (listRelaxationOnlyNear.Contains(i))
                {
                    double sigma0 = 0;
                    if (calculationDirection == CalculationDirection.FromBegin)
                    {
                        sigma0 = this.CalculationStressingProcedureType.GetInitialStressBeginRelaxationOnly();
                    }
                    else
                    {
                        sigma0 = this.CalculationStressingProcedureType.GetInitialStressEndRelaxationOnly();
                    }

                    stLast.SigmaFrictionLoss = frictionService.FrictionLossX(calculationDirection, tcg, sigma0, li.Length + li.TotalLengthBegin, out double angleChange);
                    // This angle change is replaced again by the full-pass friction call below.
                    stl.TotalAngleChange = angleChange;
                    double sigmaRelaxationLoss = 0;
                    double sigmaRelaxationPassed = 0;
                    this.CalculationStressingProcedureType.RelaxationOnly(
                        sigma0,
                        stLast.SigmaFrictionLoss,
                        0,
                        ref sigmaRelaxationLoss,
                        ref sigmaRelaxationPassed);

                    stLast.SigmaRelaxationLoss = sigmaRelaxationLoss;
                    stLast.SigmaRelaxationPassed = sigmaRelaxationPassed;
                    double sigmaTransferRelaxationOnly = sigma0 + this.CalculationStressingProcedureType.CalculateFinalDeltaSigmaRelaxationOnly(stLast);
                    // This writes SigmaAfterRelaxation into the segment. The other loss fields it
                    // writes are overwritten by the final FillLossesObject call of this iteration,
                    // but that call does not touch SigmaAfterRelaxation.
                    this.FillLossesObject(stl, stLast, sigmaTransferRelaxationOnly, true);
                }

                // In the full pass, friction and anchorage set are both computed from the selected
                // breaking stress at the same position, using that side's E-scaled anchorage
                // value.
                st.SigmaFrictionLoss = frictionService.FrictionLossX(calculationDirection, tcg, breakingSigma, li.Length + li.TotalLengthBegin, out double angleChange2);
                stl.TotalAngleChange = angleChange2;
                st.SigmaAnchorageSetLoss = frictionService.AnchorageSetLoss(calculationDirection, tcg, breakingSigma, anchLength, li.Length + li.TotalLengthBegin);

                // Relaxation
                double sigmaRelaxationLoss2 = 0;
                double sigmaRelaxationPassed2 = 0;
                double epsilonRelaxationToBePassed = 0;

                // Bed deformation and temperature losses are fetched for every segment, whichever
                // side of the split it lies on.
                st.SigmaDeformationStressingBedLoss = this.CalculationStressingProcedureType.GetStressingBedDeformationLoss();
                st.SigmaChangeTemperatureLoss = this.CalculationStressingProcedureType.GetStressingBedTemperatureLoss();

                // stLast now carries either the values stored in the segment or, near the split,
                // the freshly recomputed relaxation-only values.
                this.CalculationStressingProcedureType.Relaxation(
                    breakingSigma,
                    st.SigmaFrictionLoss,
                    st.SigmaAnchorageSetLoss,
                    st.SigmaDeformationStressingBedLoss + st.SigmaChangeTemperatureLoss,
                    stLast,
                    ref sigmaRelaxationLoss2,
                    ref sigmaRelaxationPassed2,
                    ref epsilonRelaxationToBePassed);

                st.SigmaRelaxationLoss = sigmaRelaxationLoss2;
                st.SigmaRelaxationPassed = sigmaRelaxationPassed2;
                st.EpsilonRelaxationToBePassed = epsilonRelaxationToBePassed;

                // The result is clamped at zero. For example, a breaking stress of 1300 with a
                // final delta of -1350 gives 0.
                double sigmaTransfer = System.Math.Max(breakingSigma + this.CalculationStressingProcedureType.CalculateFinalDeltaSigma(st, stLast), 0);

                this.FillLossesObject(stl, st, sigmaTransfer, false);
            }

            return true;
        }

        /// <summary>
        /// Create Info when CalculationRelaxationOnly
        /// </summary>
        public override void CreateInfoRelaxationOnly()
        {
            TendonCalculationGeometry tcg = this.CalculationStressingProcedureType.CalculationGeometry;
            ITendonCalculationData tcd = this.CalculationStressingProcedureType.TendonCalculationData;
            IList<string> listInfo = this.CalculationStressingProcedureType.ListInfoRelaxationOnly;
            //// Stressing from the beginning
            bool bender = false;
            // Indications B and BandA set bender. bender changes the stressing message and swaps
            // which stored lengths are printed under the fixed "from beginning" and "from end"
            // labels.
            if (tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.B || tcd.Indication == GALVENO.StructModel.Libraries.Prestress.TendonIndication.BandA)
            {
                bender = true;
            }

            double length1 = tcg.FrictionRangeBegin;
            double length2 = tcg.FrictionRangeEnd;
            // For example, FrictionRangeBegin 12.5 and FrictionRangeEnd 8 with bender set print
            // 8.000 under "from beginning" and 12.500 under "from end".
            if (bender)
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at end, and restressed at the beginning.");
                length1 = tcg.FrictionRangeEnd;
                length2 = tcg.FrictionRangeBegin;
            }
            else
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at beginning, and restressed at the end.");
            }

            listInfo.Add("Anchorage set losses disappear along the length of tendon, and do not reach the point of minimum stress (lengths affected by friction from beginning and end).");
            // displayLength only holds each value before it is formatted with three decimals.
            double displayLength = length1;
            listInfo.Add(string.Format("Length affected by friction from beginning:"+" {0:F3}", displayLength));
            displayLength = length2;
            listInfo.Add(string.Format("Length affected by friction from end:"+" {0:F3}", displayLength));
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

            double length1 = tcg.FrictionRangeBegin;
            double length2 = tcg.FrictionRangeEnd;
            // The anchorage-set lengths swap together with the friction ranges when bender is set,
            // so each pair is reported under the same side.
            double length3 = tcg.AnchorageSetLengthBegin;
            double length4 = tcg.AnchorageSetLengthEnd;
            if (bender)
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at end, and restressed at the beginning.");
                length1 = tcg.FrictionRangeEnd;
                length2 = tcg.FrictionRangeBegin;
                length3 = tcg.AnchorageSetLengthEnd;
                length4 = tcg.AnchorageSetLengthBegin;
            }
            else
            {
                listInfo.Add("Tendon stressed from both ends, then anchored at beginning, and restressed at the end.");
            }

            // The four lines alternate friction and anchorage-set lengths: first the beginning
            // pair, then the end pair.
            listInfo.Add("Anchorage set losses disappear along the length of tendon, and do not reach the point of minimum stress (lengths affected by friction from beginning and end).");
            double displayLength = length1;
            listInfo.Add(string.Format("Length affected by friction from beginning:"+" {0:F3}", displayLength));
            displayLength = length3;
            listInfo.Add(string.Format("Length affected by anchorage set loss from beginning:"+" {0:F3}", displayLength));
            displayLength = length2;
            listInfo.Add(string.Format("Length affected by friction from end:"+" {0:F3}", displayLength));
            displayLength = length4;
            listInfo.Add(string.Format("Length affected by anchorage set loss from end:"+" {0:F3}", displayLength));
        }
    }
}
