/*
 * Adds an optional block of settings (Uort, CIdo, Fto, Rto, Rco, Emt, Uepl) to the shared ULS
 * concrete values and writes a MATS7 card of three or four continued rows. The first row matches
 * the MATS5 layout. The second row also matches it except that field 8, where MATS5 writes AvCrit,
 * is left blank. The third row carries Usoft and TsoftID. The fourth row holds the optional block
 * and is written only when Uort is true. The third row's closing '+' appears only in that case.
 * With Uort false the block's values are kept but not written.
 */
using System;
using System.Globalization;


namespace AnalysisModel
{
    public class MaterialNonlinearityConcreteMatS7 : MaterialNonlinearityConcreteULSBase, IMaterialNonlinearityConcreteMatS7
    {
        #region Class members


        private bool uort;

        private int cido;

        private double fto;

        private double rto;

        private double rco;

        private double emt;

        private bool uepl;
        #endregion Class members



        #region Constructors

        public MaterialNonlinearityConcreteMatS7()
        {
            // Uort defaults to false, so a fresh object prints only three rows. The other defaults
            // are written once Uort is turned on.
            uort = false;
            cido = 0;
            fto = 0;
            rto = 1e-5;
            rco = 1e-5;
            emt = 0.07;
            uepl = false;
        }

        #endregion Constructors



        #region Public methods

        /// <summary>
        /// Flag for using Eps20 [YES/NO]
        /// </summary>
        public bool Uort
        {
            get
            {
                return uort;
            }
            set
            {
                uort = value;
            }
        }

        /// <summary>
        /// ID of Fcd Curve [Integer >= 0]
        /// </summary>
        public int CIdo
        {
            get
            {
                return cido;
            }
            set
            {
                cido = value;
            }
        }

        /// <summary>
        /// ft0 value [Real >0]
        /// </summary>
        public double Fto
        {
            get
            {
                return fto;
            }
            set
            {
                fto = value;
            }
        }

        /// <summary>
        /// rt0 value [Real > 0]
        /// </summary>
        public double Rto
        {
            get
            {
                return rto;
            }
            set
            {
                rto = value;
            }
        }

        /// <summary>
        /// rc0 value [Real > 0]
        /// </summary>
        public double Rco
        {
            get
            {
                return rco;
            }
            set
            {
                rco = value;
            }
        }

        /// <summary>
        /// epsilonmt value [Real < 0]
        /// </summary>
        public double Emt
        {
            get
            {
                return emt;
            }
            set
            {
                emt = value;
            }
        }

        /// <summary>
        /// A flag that 'eps20*' factor will be used.
        /// </summary>
        public bool Uepl
        {
            get
            {
                return uepl;
            }
            set
            {
                uepl = value;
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
            String fcdstr = NastranFormat.DoubleToStringFormated(Fcd);
            String eps2str = NastranFormat.DoubleToStringFormated(Eps2);

            // Ucrit becomes YES or NO. Every double below is converted to text before layout.
            String ucritstr = (Ucrit) ? "YES" : "NO";
            String epmaxstr = NastranFormat.DoubleToStringFormated(Epmax);
            String epmtstr = NastranFormat.DoubleToStringFormated(Epmt);
            String rcstr = NastranFormat.DoubleToStringFormated(Rc);
            String rtstr = NastranFormat.DoubleToStringFormated(Rt);
            String rsstr = NastranFormat.DoubleToStringFormated(Rs);

            String usoftstr = (Usoft) ? "YES" : "NO";

            // A TsoftID of 0 or below gives a blank field rather than "0".
            String tsoftidstr = (TsoftID > 0) ? TsoftID.ToString() : String.Empty;



            // Ten 8-wide fields, 80 characters: MATS7, ID, Fcd, Eps2, four blanks, the integer
            // value of Diagram, then '+'.
            String retVal =
                   string.Format(
                CultureInfo.InvariantCulture
                , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                , "MATS7"
                , ID
                , fcdstr
                , eps2str
                , string.Empty // fcs
                , string.Empty // gf
                , string.Empty // gr
                , string.Empty // fib
                , (int)Diagram
                , "+"
                );
            retVal += "\n";
            // Same order as the MATS5 second row, but the eighth field stays blank because AvCrit
            // is not written for this card.
            retVal += string.Format(
                      CultureInfo.InvariantCulture
                      , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                      , "+"
                      , ucritstr
                      , epmaxstr
                      , epmtstr
                      , rcstr
                      , rtstr
                      , rsstr
                      , string.Empty
                      , string.Empty
                      , "+"
                      );
            retVal += "\n";
            // The trailing field is '+' only when a fourth row follows. Otherwise it is an empty
            // padded field, and the card ends here with no newline.
            retVal += string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                    , "+"
                    , string.Empty
                    , usoftstr
                    , tsoftidstr
                    , string.Empty
                    , string.Empty
                    , string.Empty
                    , string.Empty
                    , string.Empty
                    , uort ? "+" : string.Empty
                    );
            // The newline goes inside this branch so that a card without the fourth row has no
            // trailing line break.
            if (uort)
            {
                retVal += "\n";
                string ftostr = NastranFormat.DoubleToStringFormated(fto);
                String rtostr = NastranFormat.DoubleToStringFormated(rto);
                String rcostr = NastranFormat.DoubleToStringFormated(rco);
                String emtstr = NastranFormat.DoubleToStringFormated(emt);

                // A CIdo of 0 or below gives a blank field.
                String cidostr = (cido > 0) ? cido.ToString() : String.Empty;

                // This row exists only when uort is true, so its flag field is a fixed YES rather
                // than being derived from uort again.
                const string answer = "YES";

                // Field order: '+', blank, YES, CIdo, Fto, Rto, Rco, Emt, Uepl as YES or NO,
                // blank. The row is 80 characters.
                retVal += string.Format(
                      CultureInfo.InvariantCulture
                      , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}{8,-8}{9,-8}"
                      , "+"
                      , string.Empty
                      , answer
                      , cidostr
                      , ftostr
                      , rtostr
                      , rcostr
                      , emtstr
                        , uepl ? "YES" : "NO"
                      , string.Empty
                      );


            }

            return retVal;
        }


        #endregion ToString override



    }
}
