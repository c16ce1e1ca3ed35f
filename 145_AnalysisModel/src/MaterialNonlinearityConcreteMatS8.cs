/*
 * Adds a list of FI values to the shared SLS concrete values and writes a two-row MATS8 card. The
 * header row carries ID, Rt and SigLim. The continuation row has exactly eight FI fields. ToString
 * builds the FI row first through AddNumberToRowInNastranFormat, which turns a number into an
 * 8-wide field and a null into a blank one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace AnalysisModel
{
    public class MaterialNonlinearityConcreteMatS8 : MaterialNonlinearityConcreteSLSBase, IMaterialNonlinearityConcreteMatS8
    {
        #region Class members




        private List<double> fi;

        #endregion Class members



        #region Constructors

        public MaterialNonlinearityConcreteMatS8()
        {
            // Starts empty, which prints eight blank FI fields.
            fi = new List<double>();
        }


        #endregion Constructors


        #region Public methods


        /// <summary>
        /// Control parameters of SHM - function.
        /// </summary>
        public List<double> FI
        {
            get
            {
                return fi;
            }
            set
            {
                // Stores the caller's list reference. A null value makes ToString throw when it
                // reads Count.
                fi = value;
            }
        }
        #endregion Public methods



        #region ToString override

        /// <summary>
        /// Method overrides base ToString method.
        /// </summary>
        /// <returns>NASTRAN representation of meterial.</returns>
        public override String ToString()
        {
            String rtstr = NastranFormat.DoubleToStringFormated(Rt);
            String siglimstr = NastranFormat.DoubleToStringFormated(SigLim);
            String emptyStr = string.Empty;

            var fiCount = fi.Count;           
            string fiRow = string.Format(CultureInfo.InvariantCulture, "{0,-8}", "+");

            // Exactly eight slots are written whatever the list size. Entries past the eighth are
            // ignored.
            for (int i = 0; i < 8; i++)
            {
                if (i < fiCount)
                {
                    fiRow += AddNumberToRowInNastranFormat(fi[i]);
                }
                else
                {
                    // A single value is padded with 1s; any other count is padded with blanks. For
                    // example, [0.5] gives 0.5 then seven 1s, [0.5, 0.7] gives two values then six
                    // blanks, and an empty list gives eight blanks.
                    if (fiCount == 1)
                    {
                        fiRow += AddNumberToRowInNastranFormat(1);
                    }
                    else
                    {
                        fiRow += AddNumberToRowInNastranFormat(null);
                    }
                }
            }

            // Ten 8-wide fields: MATS8, ID, blank, Rt, SigLim, four blanks and '+'. The FI row
            // that follows starts with the matching '+'.
            String retVal =
                string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                    , "MATS8"
                    , ID
                    , emptyStr
                    , rtstr
                    , siglimstr
                    , emptyStr
                    , emptyStr
                    , emptyStr
                    , emptyStr
                    , "+"
                    )
                    + "\n";

            // The FI row is 8 + 8×8 = 72 characters and gets no newline.
            retVal += fiRow;

            return retVal;
        }

        /// <summary>
        /// A null argument gives a blank 8-wide field. This lets the loop above tell "no value"
        /// apart from a real zero.
        /// </summary>
        private String AddNumberToRowInNastranFormat(double? number)
        {
            if (number == null)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0,-8}", String.Empty);
            }
            else
            {
                String numberstr = NastranFormat.DoubleToStringFormated((double)number);
                return string.Format(CultureInfo.InvariantCulture, "{0,-8}", numberstr);
            }
        }

        #endregion ToString override



    }
}
