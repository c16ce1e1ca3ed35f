/*
 * Holds TOPOSNL settings and writes them as fixed-width 8-character fields: three lines of
 * parameters followed by lines listing the ids in Pids, eight per line. The constructor gives
 * every field a default. Some fields can be changed only through write-only setters, and mit, ec,
 * dvm, ritm, rtol and rc have no setter here. Nothing is written unless Pids holds at least one
 * id.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace AnalysisModel
{
    /// <summary>
    /// TOPOSNL -topology optimization of plane stress problems
    /// </summary>
    public class ToposNl : AnalysisElemBase, IToposNl 
    {
        double vf;
        int nlv;
        int ndir;
        double rf;
        int midr;
        int mit;
        double ec;
        double mrho;
        double maxr;
        double dvm;
        double minr;
        int ritm;
        double rtol;
        double rchm;
        double vs;
        double rc;
        /// <summary>
        /// Ids printed after the parameter lines; callers fill the list returned by Pids, since the
        /// class has no setter for it.
        /// </summary>
        IList<int> pids;

        public ToposNl()
        {
            vf = 7.0E-3;
            nlv = 1;
            ndir = 2;
	        rf		=		0.1;
	        midr	=		0;
	        mit		=		150;
	        ec		=		1.0E-8;
	        mrho	=		3.0;
	        maxr	=		0.1;
	        dvm		=		0.01;
	        minr	=		0.0001;
	        ritm	=		100;
	        rtol	=		1.0E-6;
	        rchm	=		2.00E-1;
	        vs		=		1.0;
	        rc		=		1.0E-4;

            pids = new List<int>();
        }

        public double Vf
        {
            set { vf = value; }
        }

        public int Nlv
        {
            set { nlv = value; }
        }

        public int NDir
        {
            get { return ndir; }
            set { ndir = value; }
        }

        public double Rf
        {
            set { rf = value; }
        }

        public int MIdr
        {
            get { return midr; }
            set { midr = value; }
        }

        public double MRho
        {
            set { mrho = value; }
        }

        public double MaxRho
        {
            get { return maxr; }
            set { maxr = value; }
        }

        public double MinRho
        {
            get { return minr; }
            set { minr = value; }
        }

        /// <summary>
        /// This setter writes rchm, which is printed in the eighth field of the second line.
        /// </summary>
        public double MaxdRho
        {
            set { rchm = value; }
        }

        public double Vs
        {
            set { vs = value; }
        }

        public IList<int> Pids
        {
            get { return this.pids; }
        }

        public override string ToString()
        {
            // An empty id list gives an empty string rather than parameter lines with no ids.
            if (!this.pids.Any())
                return string.Empty;

            string svf = NastranFormat.DoubleToStringFormated(vf);
            string srf = NastranFormat.DoubleToStringFormated(rf);
            string  sec = NastranFormat.DoubleToStringFormated(ec);
            string  smrho = NastranFormat.DoubleToStringFormated(mrho);
            string  smaxr = NastranFormat.DoubleToStringFormated(maxr);
            string  sdvm = NastranFormat.DoubleToStringFormated(dvm);
            string  sminr = NastranFormat.DoubleToStringFormated(minr);
            string  srtol = NastranFormat.DoubleToStringFormated(rtol);
            string  srchm = NastranFormat.DoubleToStringFormated(rchm);
            string  svs = NastranFormat.DoubleToStringFormated(vs);
            string  src = NastranFormat.DoubleToStringFormated(rc);

            // Each line has ten left-aligned 8-character columns (80 characters); the first and
            // last columns hold the TOPOSNL name or "+" markers that link one line to the next.
            string  st = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "TOPOSNL", string.Empty,
                svf, nlv, ndir, srf, midr, mit, sec, "+");
            st += "\n" + string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "+",  smrho, smaxr, sdvm, sminr, ritm, srtol, srchm, svs, "+");
            st += "\n" + string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "+", src, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "+");
            st += "\n" + string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");

            // i counts the free id slots on the current line; the line after the three parameter
            // lines starts with "+" and takes eight ids.
            int i = 8;
            foreach (int Id in this.pids)
            {
                // With 10 ids, ids 1 to 8 fill the line; at id 9 i is 0, so "+" closes that line
                // and a new line opens with "+", then ids 9 and 10 follow, and the last line gets
                // no closing "+".
                if (i == 0)
                {
                    st += string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
                    st += "\n" + string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");
                    i = 8;
                }

                string  cellVal = string.Format(CultureInfo.InvariantCulture, "{0,-8}", Id);
                st += cellVal;

                i--;
            }

            return st;
        }
    }
}
