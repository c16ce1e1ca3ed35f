/*
 * Holds the step sizes, tolerance and iteration limit for structural optimization and writes them
 * as a single OPTIPRM line. The constructor sets defaults of 0.2 for MaxStep, 0.005 for MinStep,
 * 0.001 for Atol and 100 for MaxIter, so a caller only sets the values that differ.
 */
using System.Globalization;

namespace AnalysisModel
{
    public class OptimizationParam : AnalysisElemBase, IOptimizationParam
    {
        private double maxStep;
        private double minStep;
        private double atol;
        private int maxiter;

        public OptimizationParam()
        {
            this.maxStep = 0.2;
            this.minStep = 0.005;
            this.atol = 0.001;
            this.maxiter = 100;
        }

        public double MaxStep
        {
            get { return this.maxStep; }
            set { this.maxStep = value; }
        }

        public double MinStep
        {
            get { return this.minStep; }
            set { this.minStep = value; }
        }

        public double Atol
        {
            get { return this.atol; }
            set { this.atol = value; }
        }

        public int MaxIter
        {
            get { return this.maxiter; }
            set { this.maxiter = value; }
        }

        public override string ToString()
        {
            string maxStep = NastranFormat.DoubleToStringFormated(this.maxStep);
            string minStep = NastranFormat.DoubleToStringFormated(this.minStep);
            string atol = NastranFormat.DoubleToStringFormated(this.atol);
            // After the card name come MaxStep, MinStep, Atol and MaxIter; the card has no ID
            // field, and MaxIter is written as a plain integer rather than through NastranFormat.
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}", "OPTIPRM", maxStep, minStep, atol, this.maxiter);
        }
    }
}
