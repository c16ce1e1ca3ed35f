/*
 * Holds the properties of a nonlinear bush connection (stiffnesses, limits, a material type and an
 * optional friction model) and writes them as a PBUSH20 card. Every property maps one to one onto
 * a private field. ToString always writes two card lines and adds a third only when the friction
 * flag is set.
 */
using System;
using System.Globalization;

namespace AnalysisModel
{
    /// Describes the properties of a general spring and viscous damper connection of up to six degrees-of-freedom.
    ///               1224567890122345678901223456789012234567890122345678901223456789012234567890
    /// PBUSH20|PID|MTYPE|GMBUSH|KT|KS|FLT|PRESTR|MU|ALPHA|BETA|TREF|KTN|ULT|FLC|FLS|INOE0|FLT1|FLT2|KTN1|KTN2|KN
    /// PBUSH20|   1|     7|     |  |  |   |      |  |     |    |    |   |  |   |   |     |    |    |     |     |
    /// PBUSH20|KTC|ULT1|FLC1|KTC1|KTC2|ULT2|UNC12|FLS1|FLS2|KS1|KS2|ULT3|ULT4|WUNT1|WUNT2|CNT3|CNT4|MLT5|MLT6|
    ///        |   |    |    |    |    |    |     |    |    |   |   |    |    |     |     |    |    |    |    |
    /// PBUSH20|OPND1|OPND2|OUND3|CNTK5|CNTK6|WFCT1|WFCT2|EPSR1|EPSR2|EPSR3|SPLITA|OPLTYP|LABEL|MCLR|SCRMM|SLOTNM|
    ///        |     |     |     |     |     |     |     |     |     |     |      |      |     |    |     |      |
    [Serializable]
    public class PBush20 : AnalysisElemBase, IPBush20
    {
        #region Fields

        private int pid;

        private double kt;
        private double ks;

        private double flt;

        private double ktn;
        private double flc;
        private double ktc;
        private double fls;
        private double ksn;

        private bool ucrit;
        private double ult;
        private double uls;

        /// <summary>
        /// Exposed as Mmm; ToString writes it only when it is above 1.0, so 0, 0.5 or exactly 1.0
        /// leave its field blank, while 2.5 is formatted and written.
        /// </summary>
        private double m;

        /// <summary>
        /// Prestr, Fric, Fpre, Mu, Alpha, Beta and Rft belong to the friction model; all of them
        /// except Fric reach the card only on the extra line written when Fric is true.
        /// </summary>
        private bool prestr;
        private bool fric; 
        private double fpre;
        private double mu; 
        private double alpha; 
        private double beta;

        private double rft;

        /// <summary>
        /// 1 TENSION AND COMPRESSION
        /// 2 ONLY TENSION
        /// 3 ONLY COMPRESSION
        /// </summary>
        private int mtype;

        #endregion
        #region Constructors
        /// <summary>
        /// Every numeric field starts at 0 and every flag at false, so a new instance writes no
        /// friction line, leaves M blank and writes MTYPE as 0 until Mtype is set.
        /// </summary>
        public PBush20()
        {
            this.pid = 0;
            this.kt = 0;
            this.ks = 0;
            this.flt = 0;
            this.ktn = 0;
            this.flc = 0;
            this.ktc = 0;
            this.fls = 0;
            this.ksn = 0;
            this.ucrit = false;
            this.ult = 0;
            this.uls = 0;
            this.m = 0;
            this.prestr = false;
            this.fric = false;
            this.fpre = 0;
            this.mu = 0;
            this.alpha = 0;
            this.beta = 0;
            this.rft = 0;
            this.mtype = 0;
        }

        /// <summary>
        /// Copies every field, the friction settings included, so later changes to either instance
        /// do not affect the other.
        /// </summary>
        public PBush20(PBush20 src)
        {
            this.pid = src.pid;
            this.kt = src.kt;
            this.ks = src.ks;
            this.flt = src.flt;
            this.ktn = src.ktn;
            this.flc = src.flc;
            this.ktc = src.ktc;
            this.fls = src.fls;
            this.ksn = src.ksn;
            this.ucrit = src.ucrit;
            this.ult = src.ult;
            this.uls = src.uls;
            this.m = src.m;
            this.prestr = src.prestr;
            this.fric = src.fric;
            this.fpre = src.fpre;
            this.mu = src.mu;
            this.alpha = src.alpha;
            this.beta = src.beta;
            this.rft = src.rft;
            this.mtype = src.mtype;
        }

        #endregion Constructors

        #region Properties

        public int ID
        {
            set { this.pid = value; }
            get { return this.pid; }
        }

        public double KT
        {
            set { this.kt = value; }
            get { return this.kt; }
        }

        public double KS
        {
            set { this.ks = value; }
            get { return this.ks; }
        }

        public double FLT
        {
            set { this.flt = value; }
            get { return this.flt; }
        }

        public double KTN
        {
            set { this.ktn = value; }
            get { return this.ktn; }
        }

        public double FLC
        {
            set { this.flc = value; }
            get { return this.flc; }
        }

        public double KTC
        {
            set { this.ktc = value; }
            get { return this.ktc; }
        }

        public double FLS
        {
            set { this.fls = value; }
            get { return this.fls; }
        }

        public double KSN
        {
            set { this.ksn = value; }
            get { return this.ksn; }
        }

        public bool Ucrit
        {
            set { this.ucrit = value; }
            get { return this.ucrit; }
        }

        /// <summary>
        /// Displacement at the onset of nonlinearity in tension
        /// </summary>
        public double Ult
        {
            set { this.ult = value; }
            get { return this.ult; }
        }

        /// <summary>
        /// Displacement at the hard yield in shear
        /// </summary>
        public double Uls
        {
            set { this.uls = value; }
            get { return this.uls; }
        }

        public double Mmm
        {
            set { this.m = value; }
            get { return this.m; }
        }

        /// Identifies the material type stored in field CMAT.
        ///  1 Tension and compression.
        ///  2 Only tension.
        ///  3 Only compression.
        public int Mtype
        {
            set { this.mtype = value; }
            get { return this.mtype; }
        }

        /// <summary>
        /// flag for Prestress option in friction model = CNTPRST
        /// </summary>
        public bool Prestr
        {
            set { this.prestr = value; }
            get { return this.prestr; }
        }

        /// <summary>
        /// flag for Friction model
        /// </summary>
        public bool Fric
        {
            set { this.fric = value; }
            get { return this.fric; }
        }

        /// <summary>
        /// Compression preload for friction model
        /// </summary>
        public double Fpre
        {
            set { this.fpre = value; }
            get { return this.fpre; }
        }

        /// <summary>
        /// User-specified Coulomb coefficient
        /// </summary>
        public double Mu
        {
            set { this.mu = value; }
            get { return this.mu; }
        }

        /// <summary>
        /// friction model ALPHA : specifies the exponential power for compression.
        /// </summary>
        public double Alpha
        {
            set { this.alpha = value; }
            get { return this.alpha; }
        }

        /// <summary>
        /// friction model BETA  : specifies the exponential power for tension.
        /// </summary>
        public double Beta
        {
            set { this.beta = value; }
            get { return this.beta; }
        }

        /// <summary>
        /// friction model RFT   : adjusts sliding force at the moment of load reversal in both compression and tension.
        /// </summary>
        public double Rft
        {
            set { this.rft = value; }
            get { return this.rft; }
        }

        #endregion Properties

        #region Methods

        public override string ToString()
        {
            // Each stiffness, limit and displacement value goes through ValueToString, so infinity
            // or NaN leaves its field blank instead of writing a number.
            string KTstr = this.ValueToString(this.KT);
            string KSstr = this.ValueToString(this.KS);
            string FLTstr = this.ValueToString(this.FLT);
            string KTNstr = this.ValueToString(this.KTN);
            string FLCstr = this.ValueToString(this.FLC);
            string KTCstr = this.ValueToString(this.KTC);
            string FLSstr = this.ValueToString(this.FLS);
            string KSNstr = this.ValueToString(this.KSN);
            string MTYPEstr = this.Mtype.ToString();
            // UCRIT is always written as YES or NO, whether or not the friction line follows.
            string uCritReal = this.ucrit ? "YES" : "NO";
            string ULTstr = this.ValueToString(this.Ult);
            string ULSstr = this.ValueToString(this.Uls);
            string linestring = string.Empty;

            // First card line: PBUSH20, ID, KT, KS, two blank fields, MTYPE, M, UCRIT and a "+"
            // continuation marker, each left-aligned in an 8-character field. Alignment pads short
            // values but does not cut long ones, so a value wider than 8 characters shifts every
            // later field on the line.
            string line1 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "PBUSH20", this.ID, KTstr, KSstr, string.Empty, string.Empty, MTYPEstr, this.m > 1.0 ? NastranFormat.DoubleToStringFormated(this.m) : string.Empty, uCritReal, "+");
            // The second line opens with the "+" that continues the first and holds FLT, KTN, FLC,
            // KTC, ULT, FLS, KSN and ULS in that order; ULT sits after KTC rather than next to
            // FLT, so the argument order here decides which column each value lands in.
            string line2 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}", "+", FLTstr, KTNstr, FLCstr, KTCstr, ULTstr, FLSstr, KSNstr, ULSstr);
            linestring = line1 + "\n" + line2;

            // The friction line and its marker are added only when the friction flag is on.
            if (this.fric)
            {
                // No newline is added here: the "+" is appended to the end of the second line,
                // which already holds nine 8-character fields, so it becomes that line's tenth
                // field and marks it as continued before the friction line goes below it.
                linestring = linestring + string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
 
                string prestr = this.prestr ? "YES" : "NO";
                // Always YES here, since this block runs only when the friction flag is set.
                string fric = this.fric ? "YES" : "NO";
                // These friction values are formatted directly, without the infinity and NaN check
                // that ValueToString applies to the other values.
                string fpre = NastranFormat.DoubleToStringFormated(this.fpre);
                string mu = NastranFormat.DoubleToStringFormated(this.mu);
                string alphastr = NastranFormat.DoubleToStringFormated(this.alpha);
                string betastr = NastranFormat.DoubleToStringFormated(this.beta);
                string rtfstr = NastranFormat.DoubleToStringFormated(this.rft);

                // Friction line: "+", PRESTR, FRIC, FPRE, MU, ALPHA, BETA and RFT, eight fields
                // with no continuation marker, so it ends the card.
                string line5 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}", "+", prestr, fric, fpre, mu, alphastr, betastr, rtfstr);
                linestring = linestring + "\n" + line5;
            }

            // Lines are joined with "\n" only, and the result carries no trailing newline.
            return linestring;
        }

        /// <summary>
        /// Same rule as in PBush: infinity or NaN gives an empty field, and any finite value, 0
        /// included, goes to DoubleToStringFormated.
        /// </summary>
        private string ValueToString(double val)
        {
            if (!double.IsInfinity(val) && !double.IsNaN(val))
            {
                return NastranFormat.DoubleToStringFormated(val);
            }

            return string.Empty;
        }

        #endregion Methods

    }
}
