/*
 * Adds L1–L3, AvSoft, RAve and Rsoft to the shared ULS concrete values and writes everything as a
 * three-row MATS5 card. ToString reads most values through base-class properties. It converts
 * doubles with NastranFormat and booleans to YES or NO, then joins three rows of 8-character
 * fields. The first two rows end in '+' and the following rows start with '+', so the rows form
 * one continued card. Only the third row carries the fields declared in this class.
 */
using System;
using System.Globalization;


namespace AnalysisModel
{
    public class MaterialNonlinearityConcrete : MaterialNonlinearityConcreteULSBase, IMaterialNonlinearityConcrete
    {
        #region Class members


        private double l1;

        private double l2;

        private double l3;

        private bool avsoft;

        private double rave;

        // YES will make parabola diagram use RT parameter to limit tenstion behaviour of the concrete
        private bool rsoft;

        #endregion Class members



        #region Constructors

        public MaterialNonlinearityConcrete()
        {
            // These defaults are written whenever a caller leaves the values unset: L1 1.2, L2 55,
            // L3 1.0, RAve 0.0375, AvSoft NO.
            l1 = 1.2;
            l2 = 55;
            l3 = 1.0;
            avsoft = false;
            rave = 0.0375;

            // Left false, this prints NO as the first data field of the third row.
            rsoft = false;
        }
        #endregion Constructors




        #region Public methods
        public double L1
        {
            get
            {
                return l1;
            }
            set
            {
                l1 = value;
            }
        }

        public double L2
        {
            get
            {
                return l2;
            }
            set
            {
                l2 = value;
            }
        }

        public double L3
        {
            get
            {
                return l3;
            }
            set
            {
                l3 = value;
            }
        }
        public bool AvSoft
        {
            get
            {
                return avsoft;
            }
            set
            {
                avsoft = value;
            }
        }

        public double RAve
        {
            get
            {
                return rave;
            }
            set
            {
                rave = value;
            }
        }

        public bool Rsoft
        {
            get { return rsoft; }
            set { rsoft = value; }
        }

        #endregion Public methods



        #region ToString override

        /// <summary>
        /// Method overrides base ToString method.
        /// </summary>
        /// <returns>NASTRAN representation of meterial.</returns>
        public override String ToString()
        {
            String fcdstr = NastranFormat.DoubleToStringFormated(Fcd);
            String eps2str = NastranFormat.DoubleToStringFormated(Eps2);

            // Each flag becomes the literal text YES or NO, never a blank field.
            String ucritstr = (Ucrit) ? "YES" : "NO";
            String epmaxstr = NastranFormat.DoubleToStringFormated(Epmax);
            String epmtstr = NastranFormat.DoubleToStringFormated(Epmt);
            String rcstr = NastranFormat.DoubleToStringFormated(Rc);
            String rtstr = NastranFormat.DoubleToStringFormated(Rt);
            String rsstr = NastranFormat.DoubleToStringFormated(Rs);

            String avcritstr = (AvCrit) ? "YES" : "NO";
            String rsoftstr = Rsoft ? "YES" : "NO";

            String usoftstr = (Usoft) ? "YES" : "NO";
            String l1str = NastranFormat.DoubleToStringFormated(L1);
            String l2str = NastranFormat.DoubleToStringFormated(L2);
            String l3str = NastranFormat.DoubleToStringFormated(L3);
            String avsoftstr = (AvSoft) ? "YES" : "NO";
            String ravestr = NastranFormat.DoubleToStringFormated(RAve);

            // A TsoftID of 0 or below leaves its field blank instead of printing the number. For
            // example, 0 gives an empty field and 12 gives "12".
            String tsoftidstr = TsoftID > 0 ? TsoftID.ToString() : String.Empty;


            // The first row has ten fields, 80 characters: MATS5, ID, Fcd, Eps2, four blanks, the
            // integer value of the Diagram enum, then '+'. The second row places the criteria
            // flags and values, with AvCrit in field 8. The third row has nine fields, 72
            // characters, with no continuation marker.
            String retVal =
                string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                    , "MATS5"
                    , ID
                    , fcdstr
                    , eps2str
                    , string.Empty // fcs
                    , string.Empty // gf
                    , string.Empty // gr
                    , string.Empty // fib
                    , (int)Diagram
                    , "+"
                    )
                    + "\n" +
                    string.Format(
                            CultureInfo.InvariantCulture
                            , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                            , "+"
                            , ucritstr
                            , epmaxstr
                            , epmtstr
                            , rcstr
                            , rtstr
                            , rsstr
                            , avcritstr
                            , string.Empty
                            , "+"
                            )
                    + "\n" +
                    string.Format(
                            CultureInfo.InvariantCulture
                            , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}"
                            , "+"
                            , rsoftstr
                            , usoftstr
                            , tsoftidstr
                            , l1str
                            , l2str
                            , l3str
                            , avsoftstr
                            , ravestr
                        );

            // The string ends after RAve with no trailing newline.
            return retVal;
        }


        #endregion ToString override



    }
}
