using System;
using System.Globalization;
using System.Linq;

namespace AnalysisModel
{
    /// <summary>
    /// PARAM     LGDISP    1
    ///N AST_method                        SOL 106
    ///N NONLINEAR loading -> bulk data
    ///N NLPARM         explanation
    ///N|  ID             NI  MINITER NEPSP  NEPSW MEFWRIN KMETHOD KSTEP   MAXITER   CONV   INTOUT EPSU EPSP  EPSW  MAXDIV MAXBIS MAXQN MAXLS  FSTRESS   LSTOL
    ///N                                                                                           test    crit;
    ///N                 numincr
    ///N|  ID             NI  NLACALCULATION ARCLENGTH PSI LAMBLST MDLAM NMINCR
    ///NLPARM  1          10
    ///N       YES        15      0.000001 1.0E-8    8        3      10    UPW     UAW           YES        YES
    ///N       ALL         YES                   0.0000001 0.61
    /// </summary>
    public class Nlparm6 : AnalysisElemBase, INlparm6, ICloneable
    {
        #region Fields
        private int miter;
        private double epsp; 
        private double epsw;
        private int mbis; 
        private int mdiv;
        private bool excon;
        private bool ucrit;
        private double ftol; 
        private double fmax;
        private int numIn;
        private bool nlacalculation;
        private bool arclength;
        private double psi;
        private double lambdlst;
        private double mdlam;
        private int nmincr;
        private int id;
        private bool checkShape;

        #endregion
        #region Constructors
        public Nlparm6()
        {
            this.id = 1;
            this.miter = 15;
            this.epsp = 1e-4;
            this.epsw = 1e-9;
            this.mbis = 8;
            this.mdiv = 3;
            this.excon = true;
            this.ucrit = true;
            this.ftol = 0.005;
            this.fmax = 1;
            this.numIn = 0;
            this.nlacalculation = false;
            this.arclength = false;
            this.psi = 0.0;
            this.lambdlst = 0.5;
            this.mdlam = 0.6;
            this.nmincr = 200;
            this.checkShape = false;
        }

        #endregion

        #region Properties
        public bool Ucrit
        {
            get { return this.ucrit; }
            set { this.ucrit = value; }
        }

        public double Ftol
        {
            set { this.ftol = value; }
        }

        public double Fmax
        {
            set { this.fmax = value; }
        }

        /// <summary>
        /// Maximum number of iterations per increment (positive integer; Default = 15)
        /// </summary>
        public int Miter
        {
            set { this.miter = value; }
        }

        /// <summary>
        /// Maximum number of attempts to subdivide the applied load increment (positive integer; Default = 3)
        /// </summary>
        public int Mdiv
        {
            set { this.mdiv = value; }
        }

        /// <summary>
        /// Maximum number of bisections of the load increment (positive integer; Default = 8).
        /// </summary>
        public int Mbis
        {
            set { this.mbis = value; }
        }

        /// <summary>
        /// Should be positive for analysis in IS. In ES should be '0'
        /// </summary>
        public int NumIn
        {
            get { return this.numIn; }
            set { this.numIn = value; }
        }

        /// <summary>
        /// Make true for Nonlinear analysis in ES
        /// </summary>
        public bool NLAcalculation
        {
            set { this.nlacalculation = value; }
        }

        public bool ArcLength
        {
            set { this.arclength = value; }
        }

        public double Psi
        {
            set { this.psi = value;}
        }

        public double Lambdlst
        {
            set { this.lambdlst = value; }
        }

        public double MdLam
        {
            set { this.mdlam = value; }
        }

        /// <summary>
        /// minimum number of arc-length increment (default 200)
        /// </summary>
        public int NMmincr
        {
            set { this.nmincr = value; }
        }

        public int ID
        {
            set { this.id = value; }
        }

        /// <summary>
        /// Check slack in bolts. Automatically call from bolt connection ES calculation.
        /// </summary>
        public bool Excon
        {
            set { this.excon = value; }
        }

        public bool CheckShape
        {
            set { this.checkShape = value; }
        }

        public double EpsP
        {
            set { this.epsp = value; }
        }

        public double EpsW
        {
            set { this.epsw = value; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Builds the NLPARM6 card; every field is left-aligned in 8 characters and a "+" in the
        /// last field marks that a continuation line follows.
        /// </summary>
        public override string ToString()
        {
            string res = string.Empty;
            string nMIAFST = NastranFormat.DoubleToStringFormated(this.epsp);
            string nMISFST = NastranFormat.DoubleToStringFormated(this.epsw);
            string nMIneps = NastranFormat.DoubleToStringFormated(this.ftol);
            string nMINMAXLF = NastranFormat.DoubleToStringFormated(this.fmax);
            string optimalsolution = this.excon ? "YES" : "NO";
            string ucrit = this.ucrit ? "YES" : "NO";
            string strNumIn = string.Empty;

            string nXCheckShape = string.Empty;
            string nXCheckShapeCriterion = string.Empty;
            // The shape check is written only without arc-length; with arc-length both fields stay
            // blank.
            if (this.checkShape && !this.arclength)
            {
                nXCheckShape = "YES";
                nXCheckShapeCriterion = NastranFormat.DoubleToStringFormated(0);
            }

            // Nonlinear branch: the answer field becomes ALL when Excon is set and YES otherwise.
            if (this.nlacalculation)
            {
                optimalsolution = "ALL";
                if (!this.excon)
                {
                    optimalsolution = "YES";
                }

                // if numincr>0 then 10 increment are made to reach numIn value..
                int numin = this.numIn;
                // With the shape check active the increment count is raised to at least 10, for
                // example a NumIn of 0 or 4 is written as 10 while 25 stays 25.
                if (this.checkShape && !arclength)
                {
                    numin = Math.Max(numin, 10);
                }
                strNumIn = numin.ToString();

                // The continuation marker must match the condition below, otherwise the card
                // either dangles or the next line is orphaned.
                res = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "NLPARM6", this.id, this.miter, nMIAFST, nMISFST, this.mbis, this.mdiv, strNumIn, optimalsolution, (this.ucrit || this.arclength || this.checkShape) ? "+" : string.Empty);
                if (this.ucrit || this.arclength || this.checkShape)
                {
                    // Four blank fields keep Ucrit, tolerance and limit factor in their fixed
                    // columns; the trailing "+" announces the arc-length line.
                    res += "\n" + string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "+", string.Empty, string.Empty, string.Empty, ucrit, nMIneps, nMINMAXLF, nXCheckShape, nXCheckShapeCriterion, this.arclength ? "+" : string.Empty);
                }
                if (this.arclength)
                {
                    string psi = NastranFormat.DoubleToStringFormated(this.psi);
                    string lambdlst = NastranFormat.DoubleToStringFormated(this.lambdlst);
                    string mdlam = NastranFormat.DoubleToStringFormated(this.mdlam);
                    string arclen = "YES";
                    // Arc-length line: YES, then psi, lambda, mdlam and the minimum increment
                    // count.
                    res += "\n" + string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}", "+", arclen, psi, lambdlst, mdlam, this.nmincr);
                }
            }
            else
            {
                // Linear branch always writes two lines, so the first line always ends with "+".
                if (this.numIn > 0)
                {
                    // even with linear analysis it is necessary to set ucrit to YES, so
                    // all contact analysis are made in one run
                    optimalsolution = "ALL";
                    ucrit = "YES";
                    strNumIn = this.numIn.ToString();
                }
                // not nonlinear
                string line1 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "NLPARM6", this.id, this.miter, nMIAFST, nMISFST, this.mbis, this.mdiv, strNumIn, optimalsolution, "+");
                // The Ucrit local here may already have been forced to YES above, independent of
                // the Ucrit property.
                string line2 = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}", "+", string.Empty, string.Empty, string.Empty, ucrit, nMIneps, nMINMAXLF);
                res = line1 + "\n" + line2;
            }
            return res;

        }
        #endregion



    }
}
