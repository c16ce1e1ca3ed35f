/*
 * Reports a stressing variant as not effective: the tendon is stressed from both ends, anchored at
 * one end and restressed at the other. Calculate does no numeric work and always returns true, and
 * CalculateRelaxationOnly always returns false, so all output comes from CreateInfo. CreateInfo
 * works on the shared CalculationStressingProcedureType. It clears a Failed result to OK and picks
 * the anchoring end from the tendon indication. It then appends four messages and four formatted
 * lengths to ListInfo and writes a matching ErrorInfo text and TypeErrorInfo code.
 */
using System.Linq;
using System.Collections.Generic;

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Class for alternate loss calculation 4
    /// </summary>
    class LossesCalculationAlternate4 : LossesCalculationAlternate
    {
        /// <summary>
        /// All state lives in the passed procedure object, which the base class exposes as
        /// CalculationStressingProcedureType; nothing is copied here.
        /// </summary>
        internal LossesCalculationAlternate4(CalculationStressingProcedureType calcStressingProcedureType)
                    : base(calcStressingProcedureType)
        {
        }

        /// <summary>
        /// Check if only re-calculation is possible
        /// </summary>
        /// <returns>True if re-calculation is possible</returns>
        public override bool CalculateRelaxationOnly()
        {
            return false;
        }

        /// <summary>
        /// Create Info when CalculationRelaxationOnly; the relaxation-only pass never gives this
        /// variant (it is Alternate1 or Alternate2), so there is nothing to report.
        /// </summary>
        public override void CreateInfoRelaxationOnly()
        {
        }

        /// <summary>
        /// Calculate alternative loss
        /// </summary>
        /// <returns>Flag that it is done</returns>
        public override bool Calculate()
        {
            return true;
        }

        /// <summary>
        /// Create information messages
        /// </summary>
        public override void CreateInfo()
        {
            // A Failed result becomes OK, so this variant is reported through ErrorInfo and
            // ListInfo rather than through a failed check; any other result is left as it is.
            if (CalculationStressingProcedureType.Result == GALVENO.Results.Checks.CheckResult.Failed)
            {
                CalculationStressingProcedureType.Result = GALVENO.Results.Checks.CheckResult.OK;
            }
            TendonCalculationGeometry geometry = CalculationStressingProcedureType.CalculationGeometry;
            ITendonCalculationData tendonCalculationData = CalculationStressingProcedureType.TendonCalculationData;
            IList<string> listInfo = CalculationStressingProcedureType.ListInfo;

            string description;
            bool beginning = false;

            // Indication B or BandA selects the branch that reports anchoring at the end and
            // restressing at the beginning; every other indication takes the opposite branch.
            if (tendonCalculationData.Indication == StructModel.Libraries.Prestress.TendonIndication.B
                    || tendonCalculationData.Indication == StructModel.Libraries.Prestress.TendonIndication.BandA)
            {
                beginning = true;
            }

            double frictionRangeBegin = geometry.FrictionRangeBegin;
            double frictionRangeEnd = geometry.FrictionRangeEnd;
            double anchorageSetLengthBegin = geometry.AnchorageSetLengthBegin;
            double anchorageSetLengthEnd = geometry.AnchorageSetLengthEnd;
            // Each branch adds its four messages in a fixed order: the procedure text, the
            // unreached minimum stress, the not-effective note and the recommendation. The length
            // lines are always appended after them.
            if (beginning)
            {
                description = "Tendon stressed from both ends, then anchored at end, and restressed at the beginning.";
                listInfo.Add(description);

                description = Properties.Resources.AnchorageSetLossEndDoesNotReachMinStress;
                listInfo.Add(description);

                description = Properties.Resources.VariantIsNotEffective;
                listInfo.Add(description);

                description = Properties.Resources.RecommendedDecreaseAnchorageSetLossBeginning;
                listInfo.Add(description);

                // In this branch the geometry's begin and end values are swapped, so the lines
                // labelled "from beginning" print the geometry's end values and the reverse.
                frictionRangeBegin = geometry.FrictionRangeEnd;
                frictionRangeEnd = geometry.FrictionRangeBegin;
                anchorageSetLengthBegin = geometry.AnchorageSetLengthEnd;
                anchorageSetLengthEnd = geometry.AnchorageSetLengthBegin;

                // ErrorInfo repeats the three resource messages in one string, joined by single
                // spaces, and TypeErrorInfo carries the matching code for the same case.
                CalculationStressingProcedureType.ErrorInfo = Properties.Resources.AnchorageSetLossEndDoesNotReachMinStress;
                CalculationStressingProcedureType.ErrorInfo += " ";
                CalculationStressingProcedureType.ErrorInfo += Properties.Resources.VariantIsNotEffective;
                CalculationStressingProcedureType.ErrorInfo += " ";
                CalculationStressingProcedureType.ErrorInfo += Properties.Resources.RecommendedDecreaseAnchorageSetLossBeginning;
                CalculationStressingProcedureType.TypeErrorInfo = TypeErrorInfo.AnchorageSetLossEndDoesNotReachMinStress;
            }
            else
            {
                description = "Tendon stressed from both ends, then anchored at beginning, and restressed at the end.";
                listInfo.Add(description);

                description = Properties.Resources.AnchorageSetLossBeginningDoesNotReachMinStress;
                listInfo.Add(description);

                description = Properties.Resources.VariantIsNotEffective;
                listInfo.Add(description);

                description = Properties.Resources.RecommendedDecreaseAnchorageSetLossEnd;
                listInfo.Add(description);

                // This is the mirror of the other branch: the messages name the beginning and the
                // recommendation names the end, and the geometry values are printed unswapped.
                CalculationStressingProcedureType.ErrorInfo = Properties.Resources.AnchorageSetLossBeginningDoesNotReachMinStress;
                CalculationStressingProcedureType.ErrorInfo += " ";
                CalculationStressingProcedureType.ErrorInfo += Properties.Resources.VariantIsNotEffective;
                CalculationStressingProcedureType.ErrorInfo += " ";
                CalculationStressingProcedureType.ErrorInfo += Properties.Resources.RecommendedDecreaseAnchorageSetLossEnd;
                CalculationStressingProcedureType.TypeErrorInfo = TypeErrorInfo.AnchorageSetLossBeginningDoesNotReachMinStress;
            }

            // One variable is reused for all four lengths; each reassignment picks the next value
            // in the order friction begin, anchorage set begin, friction end, anchorage set end.
            var length = frictionRangeBegin;

            //delka predpinani
            description = "Length affected by friction from beginning:";
            // F3 rounds to three decimals in the current culture, so 12.34567 prints as "Length
            // affected by friction from beginning: 12.346".
            description = string.Format("{0} {1:F3}", description, length);
            listInfo.Add(description);

            length = anchorageSetLengthBegin;

            description = "Length affected by anchorage set loss from beginning:";
            description = string.Format("{0} {1:F3}", description, length);
            listInfo.Add(description);

            length = frictionRangeEnd;

            description = "Length affected by friction from end:";
            description = string.Format("{0} {1:F3}", description, length);
            listInfo.Add(description);

            length = anchorageSetLengthEnd;

            description = "Length affected by anchorage set loss from end:";
            description = string.Format("{0} {1:F3}", description, length);
            listInfo.Add(description);

        }
    }
}
