using System;
using System.Globalization;

namespace AnalysisModel
{
    public class TsTepn5 : AnalysisElemBase, ITsTepn5, ICloneable
    {
        double tend;		// tEND (Termination time)
        double tso;		// tSO (Initial value of time step size)
        double terr;	// tERR (Minimum accuracy for the time step size)
        double tserr;	// tSERR (Maximum relative error of the time step size)
        int miter;		// MITER (Maximum number of iterations)
        double tsmin;	// tsMIN (Minimum time step size)

        public TsTepn5()
        {
            tend = 1.0;
            // The initial step size is one tenth of the termination time: 1.0 / 10.0 gives 0.1.
            // Setting Tend afterwards does not change tso.
            tso = tend / 10.0;
            terr = 1.0e-5;
            tserr = 1.0e-1;
            miter = 10;
            tsmin = 0.001;
        }

        public double Tend
        {
            set { tend = value; }
        }

        public double Tso
        {
            set { tso = value; }
        }

        public double Terr
        {
            set { terr = value; }
        }

        public double Tserr
        {
            set { tserr = value; }
        }

        public int Miter
        {
            set { miter = value; }
        }

        public double Tsmin
        {
            set { tsmin = value; }
        }

        public override string ToString()
        {
            string st;

            string stEND = NastranFormat.DoubleToStringFormated(this.tend);
            string stSO = NastranFormat.DoubleToStringFormated(this.tso);
            string stERR = NastranFormat.DoubleToStringFormated(this.terr);
            string stSERR = NastranFormat.DoubleToStringFormated(this.tserr);
            string stsMIN = NastranFormat.DoubleToStringFormated(this.tsmin);

            // A single 80-character row. The 2nd and 5th fields and the last column stay blank.
            st = string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}", "TSTEPN5", string.Empty,
                stEND, stSO, string.Empty, stERR, stSERR, this.miter, stsMIN, string.Empty);

            return st;
        }
    }
}
