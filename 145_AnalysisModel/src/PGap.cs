/*
 * Holds a PGAP property (ID, KC and RO) and writes it as a single PGAP line. There is no explicit
 * constructor, so all three start at their type default of 0. After the card name and ID come two
 * blank fields, then KC and RO, both formatted with no infinity or NaN check.
 */
using System.Globalization;

namespace AnalysisModel
{
    public class PGap : AnalysisElemBase, IPGap
    {
        private int pid;
        private double kc;// contact stiffness 
        private double ro;// routinesearch parameter
        public int ID
        {
            set { this.pid = value; }
            get { return this.pid; }
        }
        /// <summary>
        /// contact stiffness
        /// </summary>
        public double KC
        {
            set { this.kc = value; }
            get { return this.kc; }
        }

        /// <summary>
        /// routinesearch parameter
        /// </summary>
        public double RO
        {
            set { this.ro = value; }
            get { return this.ro; }
        }

        public override string ToString()
        {
            string KCstr = NastranFormat.DoubleToStringFormated(this.KC);
            string ROstr = NastranFormat.DoubleToStringFormated(this.RO);
            return string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}", "PGAP", this.ID, string.Empty, string.Empty, KCstr, ROstr);
        }

    }
}
