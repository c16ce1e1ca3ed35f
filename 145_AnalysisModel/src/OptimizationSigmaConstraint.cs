using System.Globalization;

namespace AnalysisModel
{
    /// <summary>
    /// Stress constraint card; the last field says whether the mean Von Mises value or the
    /// principal stress is used.
    /// </summary>
    public class OptimizationSigmaConstraint: OptimizationConstraint, IOptimizationSigmaConstraint
    {
        private double maxSig;
        private bool useEpm;

        public OptimizationSigmaConstraint()
        {
            this.maxSig = 0;
            this.useEpm = false;
        }

        /// <summary>
        /// Maximum allowable mean value of Von Mises stress.
        /// </summary>
        public double MaxSig
        {
            get { return this.maxSig; }
            set { this.maxSig = value; }
        }

        /// <summary>
        /// If is set to true, then is used mean value of Von Mises stress, otherwise principal stress is used.
        /// </summary>
        public bool UseEpm
        {
            get { return this.useEpm; }
            set { this.useEpm = value; }
        }

        public override string ToString()
        {
            string maxSig = NastranFormat.DoubleToStringFormated(this.maxSig);
            // UseEpm is written as YES or NO in the fifth field.
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "OPTISM", ID, ListId, maxSig, this.useEpm ? "YES" : "NO" );
        }
    }
}
