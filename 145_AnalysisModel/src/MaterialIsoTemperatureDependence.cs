/*
 * Links a material ID to two integer identifiers and writes them as one MATT1 card line. RhoId and
 * AId are stored as ints, not as property values. ToString places them in the sixth and seventh
 * fields, after three blank fields.
 */
using System;
using System.Globalization;
using System.Windows;

namespace AnalysisModel
{
    public class MaterialIsoTemperatureDependence : AnalysisElemBase, IMaterialIsoTemperatureDependence
    {
        #region Class members



        private int mid;

        //  mass density
        private int rhoId;

        // thermal expansion coefficient
        private int aId;



        #endregion Class members



        #region Constructors

        /// <summary>
        /// The identifiers start at 0. ToString writes 0 literally rather than leaving the field
        /// blank, so unset references show as 0.
        /// </summary>
        public MaterialIsoTemperatureDependence()
        {
            mid = 0;
            rhoId = 0;
            aId = 0;          
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="src">Source object.</param>
        public MaterialIsoTemperatureDependence(MaterialIsoTemperatureDependence src)
        {
            // Copies the three private fields of src. A null src throws.
            mid = src.mid;
            rhoId = src.rhoId;
            aId = src.aId;                        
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
        /// Mass density.
        /// </summary>
        public int RhoId
        {
            get
            {
                return rhoId;
            }
            set
            {
                rhoId = value;
            }
        }
        
        /// <summary>
        /// Thermal expansion coefficient.
        /// </summary>
        public int AId
        {
            get
            {
                return aId;
            }
            set
            {
                aId = value;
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
            // Seven 8-wide fields make 56 characters. The three blanks put RhoId in columns 41–48
            // and AId in columns 49–56.
            return string.Format(
                CultureInfo.InvariantCulture
                , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}"
                , "MATT1"
                , ID
                , string.Empty
                , string.Empty
                , string.Empty
                , rhoId
                , aId
                );

        }


        #endregion ToString override

    }
}
