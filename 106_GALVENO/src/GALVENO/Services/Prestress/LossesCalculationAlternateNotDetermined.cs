/*
 * Handles the case in which no stressing variant could be determined. Calculate does no numeric
 * work and always returns true, and CalculateRelaxationOnly always returns false. CreateInfo
 * clears a Failed result to OK and sets ErrorInfo and TypeErrorInfo to the not-determined resource
 * and code. It then fills ListInfo with the same four messages and four lengths that the two-ended
 * restressing variant writes, choosing the end from the tendon indication.
 */
using System.Linq;
using System.Collections.Generic;

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Class for alternate loss calculation "Could not declare alternate mechanism"
    /// </summary>
    class LossesCalculationAlternateNotDetermined : LossesCalculationAlternate
    {
        /// <summary>
        /// The passed procedure object is the only state; CreateInfo reads its geometry and tendon
        /// data and writes its Result, ErrorInfo, TypeErrorInfo and ListInfo.
        /// </summary>
        internal LossesCalculationAlternateNotDetermined(CalculationStressingProcedureType calcStressingProcedureType)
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
            // A Failed result is turned into OK, so the undetermined variant is reported only
            // through the error text and the info list; other results stay unchanged.
            if (CalculationStressingProcedureType.Result == GALVENO.Results.Checks.CheckResult.Failed)
            {
                CalculationStressingProcedureType.Result = GALVENO.Results.Checks.CheckResult.OK;
            }
            TendonCalculationGeometry geometry = CalculationStressingProcedureType.CalculationGeometry;
            ITendonCalculationData tendonCalculationData = CalculationStressingProcedureType.TendonCalculationData;

            IList<string> listInfo = CalculationStressingProcedureType.ListInfo;

            string description;
            bool beginning = false;

            // The tendon is treated as anchored at the end and restressed at the beginning only
            // for indication B or BandA; all other indications report the opposite ends.
            if (tendonCalculationData.Indication == StructModel.Libraries.Prestress.TendonIndication.B
                    || tendonCalculationData.Indication == StructModel.Libraries.Prestress.TendonIndication.BandA)
            {
                beginning = true;
            }

            double frictionRangeBegin = geometry.FrictionRangeBegin;
            double frictionRangeEnd = geometry.FrictionRangeEnd;
            double anchorageSetLengthBegin = geometry.AnchorageSetLengthBegin;
            double anchorageSetLengthEnd = geometry.AnchorageSetLengthEnd;

            // The error text and code are set once, before the branch, and unlike the effective
            // variants they do not depend on which end is chosen. ListInfo still gets the
            // end-specific messages.
            CalculationStressingProcedureType.ErrorInfo = Properties.Resources.VariantIsNotDetermined;
            CalculationStressingProcedureType.TypeErrorInfo = TypeErrorInfo.VariantIsNotDetermined;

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

                // The begin and end values are swapped so that the lines labelled "from beginning"
                // show the geometry's end values for this branch.
                frictionRangeBegin = geometry.FrictionRangeEnd;
                frictionRangeEnd = geometry.FrictionRangeBegin;
                anchorageSetLengthBegin = geometry.AnchorageSetLengthEnd;
                anchorageSetLengthEnd = geometry.AnchorageSetLengthBegin;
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
            }

            // The four lengths are appended in the fixed order friction begin, anchorage set
            // begin, friction end, anchorage set end, each reassigned into the same variable.
            var length = frictionRangeBegin;

            //delka predpinani
            description = "Length affected by friction from beginning:";
            // F3 keeps three decimals in the current culture; for example 0.5 is printed as
            // "Length affected by friction from beginning: 0.500".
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
