/*
 * Adds Ec and Ecr to the shared SLS concrete values and writes them as a single MATS6 card line.
 * ToString converts the four doubles with NastranFormat and places them, after the card name and
 * ID, in six 8-wide fields.
 */
using System;
using System.Globalization;


namespace AnalysisModel
{
    public class MaterialNonlinearityConcreteSLS : MaterialNonlinearityConcreteSLSBase, IMaterialNonlinearityConcreteSLS
    {
        #region Class members

       
        private double ec;

        private double ecr;
       
        #endregion Class members



        #region Constructors

        public MaterialNonlinearityConcreteSLS()
        {
            // Both values start at zero and are printed as zeros if left unset.
            ec = 0;
            ecr = 0;            
        }
        #endregion Constructors

       


        #region Public methods
        public double Ec
        {
            get
            {
                return ec;
            }
            set
            {
                ec = value;
            }
        }
        public double Ecr
        {
            get
            {
                return ecr;
            }
            set
            {
                ecr = value;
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
            String ecstr = NastranFormat.DoubleToStringFormated(Ec);
            String ecrstr = NastranFormat.DoubleToStringFormated(Ecr);
            String rtstr = NastranFormat.DoubleToStringFormated(Rt);
            String siglimstr = NastranFormat.DoubleToStringFormated(SigLim);
            

            // The field order is MATS6, ID, Ec, Rt, SigLim, Ecr. Ecr comes last, not next to Ec.
            // The line is 48 characters with no newline.
            String retVal =
                string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}"
                    , "MATS6"
                    , ID
                    , ecstr
                    , rtstr
                    , siglimstr
                    , ecrstr
                    );

            return retVal;
        }


        #endregion ToString override

    }
}
