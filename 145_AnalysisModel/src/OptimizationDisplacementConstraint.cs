/*
 * Displacement constraint for structural optimization, written as one OPTIUM line: card name, ID,
 * ListId and MaxU in 8-character fields. MaxU starts at 0 and is formatted with no infinity or NaN
 * check, unlike the PBUSH cards.
 */
using System.Globalization;

namespace AnalysisModel
{
    public class OptimizationDisplacementConstraint : OptimizationConstraint, IOptimizationDisplacementConstraint
    {
        private double maxU;

        public OptimizationDisplacementConstraint()
        {
            this.maxU = 0;
        }

        /// <summary>
        /// Maximum displacement.
        /// </summary>
        public double MaxU
        {
            get { return this.maxU; }
            set { this.maxU = value; }
        }

        public override string ToString()
        {
            string strMaxU = NastranFormat.DoubleToStringFormated(this.maxU);
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}", "OPTIUM", this.ID, this.ListId, strMaxU);
        }

    }
}
