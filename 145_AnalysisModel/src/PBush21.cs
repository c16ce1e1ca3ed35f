/*
 * Holds the properties of a PBUSH21 bush connection, the KT, KB, KS and KTOR stiffnesses plus
 * limits and post-limit values, and writes them as a PBUSH21 card. The Lin flag picks the layout:
 * one line with the four stiffnesses only, or a three-line card that adds TI, UCRIT and all the
 * limit values. The copy constructor copies every field, so a copy does not share state with its
 * source.
 */
using System;
using System.Globalization;

namespace AnalysisModel
{
    /// Describes the properties of a general spring and viscous damper connection of up to six degrees-of-freedom.
    ///               1224567890122345678901223456789012234567890122345678901223456789012234567890
    /// PBUSH21|PID|MTYPE|GMBUSH|KT|KS|FLT|PRESTR|MU|ALPHA|BETA|TREF|KTN|ULT|FLC|FLS|INOE0|FLT1|FLT2|KTN1|KTN2|KN
    /// PBUSH21|   1|     7|     |  |  |   |      |  |     |    |    |   |  |   |   |     |    |    |     |     |
    /// PBUSH21|KTC|ULT1|FLC1|KTC1|KTC2|ULT2|UNC12|FLS1|FLS2|KS1|KS2|ULT3|ULT4|WUNT1|WUNT2|CNT3|CNT4|MLT5|MLT6|
    ///        |   |    |    |    |    |    |     |    |    |   |   |    |    |     |     |    |    |    |    |
    /// PBUSH21|OPND1|OPND2|OUND3|CNTK5|CNTK6|WFCT1|WFCT2|EPSR1|EPSR2|EPSR3|SPLITA|OPLTYP|LABEL|MCLR|SCRMM|SLOTNM|
    ///        |     |     |     |     |     |     |     |     |     |     |      |      |     |    |     |      |
    [Serializable] public class PBush21 : AnalysisElemBase, IPBush21
    {
        #region Fields

        private int pid;

        private double kt;
        private double kb;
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
        private int ti;
        private double ktor;
        private double ulc;
        private double mlb;
        private double kbn;
        private double ulb;
        /// <summary>
        /// When true, ToString writes only the single linear line, so TI, UCRIT and every limit and
        /// post-limit value are left out of the card.
        /// </summary>
        private bool lin;

        #endregion

        #region Constructors
        /// <summary>
        /// TI ends at 1 in a new instance, because its later assignment overrides the earlier 0;
        /// every other value starts at 0 or false, so Lin is off and ToString writes the three-line
        /// form by default.
        /// </summary>
        public PBush21()
        {
            this.pid = 0;
            this.kt = 0.0;
            this.kb = 0.0;
            this.ks = 0.0;
            this.flt = 0.0;
            this.ktn = 0.0;
            this.flc = 0.0;
            this.ktc = 0.0;
            this.fls = 0.0;
            this.ksn = 0.0;
            this.ucrit = false;
            this.ult = 0.0;
            this.uls = 0.0;
            this.ti = 0;
            this.ktor = 0.0;
            this.ulc = 0.0;
            this.mlb = 0.0;
            this.kbn = 0.0;
            this.ulb = 0.0;
            this.ti = 1;
            this.lin = false;
        }

        /// <summary>
        /// Copies all twenty fields, Lin and TI included, so the copy writes the same card as its
        /// source.
        /// </summary>
        public PBush21(PBush21 src)
        {
            this.pid = src.pid;
            this.kt = src.kt;
            this.ks = src.ks;
            this.kb = src.kb;
            this.ktor = src.ktor;
            this.flt = src.flt;
            this.ktn = src.ktn;
            this.flc = src.flc;
            this.ktc = src.ktc;
            this.fls = src.fls;
            this.ksn = src.ksn;
            this.ucrit = src.ucrit;
            this.ult = src.ult;
            this.ulc = src.ulc;
            this.uls = src.uls;
            this.ti = src.ti;  
            this.mlb = src.mlb;
            this.kbn = src.kbn;
            this.ulb = src.ulb;
            this.lin = src.lin;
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

        public double KB
        {
            set { this.kb = value; }
            get { return this.kb; }
        }

        public double KTOR
        {
            set { this.ktor= value; }
            get { return this.ktor; }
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

        public double Ult
        {
            set { this.ult = value; }
            get { return this.ult; }
        }

        public double Uls
        {
            set { this.uls = value; }
            get { return this.uls; }
        }

        public double Ulc
        {
            set { this.ulc = value; }
            get { return this.ulc; }
        }

        public int TI
        {
            set { this.ti = value; }
            get { return this.ti; }
        }

        public double MLB
        {
            set { this.mlb = value; }
            get { return this.mlb; }
        }

        public double KBN
        {
            set { this.kbn = value; }
            get { return this.kbn; }
        }

        public double Ulb
        {
            set { this.ulb = value; }
            get { return this.ulb; }
        }

        public bool Lin
        {
            set { this.lin = value; }
            get { return this.lin; }
        }

        #endregion Properties

        #region Methods

        public override string ToString()
        {
              // Every real value passes through ValueToString, so infinity or NaN gives a blank
              // field rather than a number.
              string KTstr = this.ValueToString(this.KT);
              string KBstr = this.ValueToString(this.KB);
              string KSstr = this.ValueToString(this.KS);
              string KTORstr = this.ValueToString(this.KTOR);
              string FLTstr = this.ValueToString(this.FLT);
              string KTNstr = this.ValueToString(this.KTN);
              string FLCstr = this.ValueToString(this.FLC);
              string KTCstr = this.ValueToString(this.KTC);
              string FLSstr = this.ValueToString(this.FLS);
              string KSNstr = this.ValueToString(this.KSN);
              // UCRIT is written only in the nonlinear layout; with Lin set, this flag has no
              // effect on the output.
              string uCritReal = this.ucrit ? "YES" : "NO";
              string ULTstr = this.ValueToString(this.Ult);
              string ULSstr = this.ValueToString(this.Uls);
              string ULCstr = this.ValueToString(this.Ulc);
              string MLBstr = this.ValueToString(this.MLB);
              string KBNstr = this.ValueToString(this.KBN);
              string ULBstr = this.ValueToString(this.Ulb);
              string linestring = string.Empty;

              // Linear layout: one line of six fields, PBUSH21, ID, KT, KB, KS and KTOR, with no
              // continuation marker. For example, with ID 5 and only KT set, the line holds 5, the
              // formatted KT and then whatever ValueToString gives for the zero KB, KS and KTOR.
              if (lin)
              {
                  linestring = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}", "PBUSH21", this.ID, KTstr, KBstr, KSstr, KTORstr);
              }
              else
              {
                  // First nonlinear line: PBUSH21, ID, KT, KB, KS, KTOR, one blank field, TI
                  // written as a plain integer, UCRIT and a "+" continuation marker.
                  string line1 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "PBUSH21", this.ID, KTstr, KBstr, KSstr, KTORstr, string.Empty, this.TI, uCritReal, "+");
                  // Second line: "+", FLT, KTN, ULT, FLC, KTC, ULC, two blank fields and another
                  // "+". Here ULT follows KTN, an order that differs from PBUSH20's second line,
                  // so the argument order decides which column each value lands in.
                  string line2 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "+", FLTstr, KTNstr, ULTstr, FLCstr, KTCstr, ULCstr, string.Empty, string.Empty, "+");
                  // Third line carries the bending limit, bending stiffness after the limit and
                  // the bending displacement, then the shear limit, shear stiffness after the limit
                  // and the shear displacement.
                  string line3 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}", "+", MLBstr, KBNstr, ULBstr, FLSstr, KSNstr, ULSstr);


                  // The three lines are joined with "\n" only, and the card has no trailing
                  // newline.
                  linestring = line1 + "\n" + line2 + "\n" + line3;
              }

              return linestring;
        }

        /// <summary>
        /// Infinity or NaN gives an empty field; any finite value, 0 included, goes to
        /// DoubleToStringFormated.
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
