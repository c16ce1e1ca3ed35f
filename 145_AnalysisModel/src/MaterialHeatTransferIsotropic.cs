/*
 * Stores an ID with conductivity, specific heat and density, and writes them as one MAT4 card
 * line. The properties pass straight through to private fields. The copy constructor duplicates
 * all four fields. ToString converts each double with NastranFormat and then lays the results out
 * in consecutive 8-character fields.
 */
using System;
using System.Globalization;
using System.Windows;

namespace AnalysisModel
{
    public class MaterialHeatTransferIsotropic : AnalysisElemBase, IMaterialHeatTransferIsotropic
    {
        #region Class members



        private int mid;

        // Thermal conductivity
        private double k;

        // Specific heat	
        private double cp;

        // Mass density	
        private double rho;


        #endregion Class members



        #region Constructors

        public MaterialHeatTransferIsotropic()
        {
            // All fields start at zero, so an object left unset prints ID 0 and three zero values.
            mid = 0;
            k = 0;
            cp = 0;
            rho = 0;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src">Source object.</param>
        public MaterialHeatTransferIsotropic(MaterialHeatTransferIsotropic src)
        {
            // Reads src's private fields directly, so a null src throws NullReferenceException
            // before anything is copied.
            mid = src.mid;
            k = src.k;
            cp = src.cp;
            rho = src.rho;
        }
        #endregion Constructors




        #region Public methods
        /// <summary>
        /// ID of material [Integer &gt; 0].
        /// </summary>
        public int ID
        {
            get
            {
                return mid;
            }
            set
            {
                mid = value;
            }
        }

        /// <summary>
        /// Thermal conductivity.
        /// </summary>
        public double K
        {
            get
            {
                return k;
            }
            set
            {
                k = value;
            }
        }

        /// <summary>
        /// Specific heat.
        /// </summary>
        public double Cp
        {
            get
            {
                return cp;
            }
            set
            {
                cp = value;
            }
        }

        /// <summary>
        /// Mass density.
        /// </summary>
        public double Rho
        {
            get
            {
                return rho;
            }
            set
            {
                rho = value;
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
            // The doubles are turned into text before the string.Format call, which only pads.
            // Their width therefore depends on NastranFormat's output.
            String kstr = NastranFormat.DoubleToStringFormated(k);
            String cpstr = NastranFormat.DoubleToStringFormated(cp);
            String rhostr = NastranFormat.DoubleToStringFormated(rho);


            // Five left-aligned 8-wide fields give a 40-character line with no newline or
            // continuation marker. Alignment pads but never truncates, so an ID or value longer
            // than 8 characters widens its field and shifts every later field right.
            return string.Format(
                CultureInfo.InvariantCulture
                , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}"
                , "MAT4"
                , ID
                , kstr
                , cpstr
                , rhostr);

        }


        #endregion ToString override




    }
}
