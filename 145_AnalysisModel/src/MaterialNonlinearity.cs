using System;
using System.Globalization;
using PrideZa.Diagnostics;

namespace AnalysisModel
{
    /// <summary>
    /// Class to represent material nonlinearity settings in NASTRAN bdf file.
    /// Note that class is no longer abstract as smeared and embedded material are defined by the same 
    /// NASTRAN commands.
    /// </summary>
    public class MaterialNonlinearity : AnalysisElemBase, IMaterialNonlinearity
    {
        #region Class members
        /// <summary>
        /// Shared by all instances. It is used only to report non-finite values before the card is
        /// written.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("analysismodel.MaterialNonlinearity",LoggerCreationOptions.Create);

        private int mid;

        private int tid;

        private double hardening;

        private double limit;

        // flag whether to use epmax, epmin parameters
        private bool ucrit;

        // eps max - tension
        private double epmax;

        // eps min - compression
        private double epmin;

        // weld type; otherwise wsmax only is used to define max stress in weld
        private bool weldMat;

        // maximum stress in weld
        private double wsmax;

        // type of weld function
        private int wt;

        // flag for dissipativity 
        private bool dissipative;

        // type of weld diagram params c1, c2
        private double c1;
        private double c2;

        // True = 0.002% offset criteria will be used otherwise plastance criteria ie 5%
        private bool isHighStrengthSteel = false;


        #endregion Class members



        #region Constructors

        public MaterialNonlinearity()
        {
            weldMat = false;
            wsmax = 1.0;
            // NaN marks epmin as unset. It is then written as -epmax, for example epmax 0.05 gives
            // epmin -0.05.
            epmin = double.NaN;
            wt = 1;
            dissipative = false;
            
            c1 = 1.0;
            c2 = 1.0;
            
            // Default convergence limit for the residual norm, written into the ninth field of the
            // first line.
            limit = 0.001;

            isHighStrengthSteel = false;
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
        /// Identification number of STRESS-STRAIN diagram in CTABLE.   [Integer > 0]
        /// </summary>
        public int TID
        {
            get
            {
                return tid;
            }
            set
            {
                tid = value;
            }
        }

        /// <summary>
        /// Strain-hardening ratio of the segment 2-3 of the bilinear diagram   [Real > -1.0 or blank]
        /// </summary>
        public double Hardening
        {
            get
            {
                return hardening;
            }
            set
            {
                hardening = value;
            }
        }

        /// <summary>
        /// Convergence criterion in the residual norm [0.0 < Real < 1.0 ]
        /// </summary>
        public double Limit
        {
            get
            {
                return limit;
            }
            set
            {
                limit = value;
            }
        }

        /// <summary>
        /// • NO if a criterion is not considered 
        /// • YES if a criterion is considered and epmax, epmin values are used
        /// </summary>
        public bool Ucrit
        {
            set
            {
                ucrit = value;
            }
        }


        /// <summary>
        /// Strain value when material crashes in tension. [Real > 0.0].   
        /// </summary>
        public double Epmax
        {
            get
            {
                return epmax;
            }
            set
            {
                epmax = value;
            }
        }


        /// <summary>
        /// Strain value when material crashes in compression. [Real < 0.0].
        /// If not set the value is -epmax.
        /// </summary>
        public double Epmin
        {
            set
            {
                epmin = value;
            }
        }



        /// <summary>
        /// Maximal stress in weld. Parameter has to be non-negative.
        /// </summary>
        public double Wsmax
        {
            set
            {
                wsmax = value;
            }
        }

        /// <summary>
        /// Type of weld diagram.
        /// Usage:
        ///     WSOFTW – non-symmetrical softened perfectly-plastic model,
        ///     WSYM – symmetrical perfectly-plastic model,
        ///     WPARTIAL – partial plastic strength model (Strana-Cermelj)
        ///     WPARABOLA - parabola diagram.
        /// </summary>
        public int Wtype
        {
            set
            {
                wt = value;
            }
        }

        /// <summary>
        /// WSOFTW - relative ratio of weld stress in tension.
        /// WPARTIAL - parameter c1.
        /// WPARABOLA - parameter c1
        /// </summary>
        public double WtypeC1
        {
            set
            {
                c1 = value;
            }
        }

        /// <summary>
        /// WSOFTW - relative ratio of weld stress in compression.
        /// WPARTIAL - parameter c2 (Mts*Rt = Mtt*Rc).
        /// WPARABOLA - parameter c2
        /// </summary>
        public double WtypeC2
        {
            set
            {
                c2 = value;
            }
        }

        /// <summary>
        /// Flag to indicate whether the material properties are weld-dependent  (Optional, 
        /// not specified in CTABLE file): YES· for weld-dependent material;NO·
        /// for weld-independent material               
        /// </summary>
        public bool WeldMat
        {
            get
            {
                return weldMat;
            }
            set
            {
                weldMat = value;
            }
        }


        /// <summary>
        /// Dissipativity flag  [YES/NO]- when set to NO task is able to converge.
        /// </summary>
        public bool Dissipative
        {
            get
            {
                return dissipative;
            }
            set
            {
                dissipative = value;
            }
        }


        /// <summary>
        /// Gets or sets if the material is High strength steel > 460 MPa. True = 0.002% offset criteria will be used, 
        /// otherwise plastance criteria ie 5%
        /// </summary>
        public bool IsHighStrengthSteel
        {
            get
            {
                return isHighStrengthSteel;
            }
            set
            {
                isHighStrengthSteel = value;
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
            // Logging only warns and never stops the output, so non-finite values still reach the
            // card as whatever the formatter makes of them.
            LogIncorrectValues();
            
            String retVal = string.Empty;
            String ucritstr = (ucrit) ? "YES" : "NO";
            String emaxstr = NastranFormat.DoubleToStringFormated(epmax);

            // A positive TID selects the table-driven form that refers to a TABLES1 diagram. Zero
            // or a negative TID falls back to the bilinear and weld form below.
            if (TID > 0)
            {
                String limitstr = NastranFormat.DoubleToStringFormated(limit);
                retVal = string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}"
                    , "MATS1"
                    , ID
                    , TID
                    , string.Empty
                    , string.Empty
                    , string.Empty
                    , string.Empty
                    , limitstr
                    );
                // The continuation is only added when the ultimate strain criterion is on. Without
                // it the card ends after the limit field.
                if (ucrit)
                {
                    // The same NaN rule as in LogIncorrectValues, so the logged value and the
                    // written value agree.
                    String eminstr = NastranFormat.DoubleToStringFormated(double.IsNaN(epmin) ? -epmax : epmin);
                    // The blank ninth field and the "+" in the tenth field link this line to the
                    // following "+" line. Both lines must keep that marker.
                    retVal += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", string.Empty, "+");
                    retVal += "\n";
                    retVal += string.Format(
                        CultureInfo.InvariantCulture
                        , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}"
                        , "+"
                        , ucritstr
                        , emaxstr
                        , eminstr
                        , string.Empty
                        );

                }
            }
            else
            {
                // In the bilinear form the continuation line is always written, so the weld fields
                // are present even when ucrit is NO.
                String c1str = NastranFormat.DoubleToStringFormated(c1);
                String c2str = NastranFormat.DoubleToStringFormated(c2);


                String wtypestr = wt.ToString();
                String hardeningstr = NastranFormat.DoubleToStringFormated(hardening);
                String limitstr = NastranFormat.DoubleToStringFormated(limit);
                // Hardening sits in the fifth field. The blanks in front of it stand in for the
                // table ID and other unused fields.
                retVal = string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}"
                    , "MATS1"
                    , ID
                    , string.Empty
                    , string.Empty
                    , hardeningstr
                    , string.Empty
                    , string.Empty
                    , limitstr
                    );

                string wsmaxstr = NastranFormat.DoubleToStringFormated(wsmax);
                retVal += string.Format(CultureInfo.InvariantCulture, "{0,-8}{1,-8}", string.Empty, "+");
                retVal += "\n";
                // The epmin field is left blank here, so the NaN-to-minus-epmax rule applies only
                // to the table form.
                retVal += string.Format(
                    CultureInfo.InvariantCulture
                    , "{0,-8}{1,-8}{2,-8}{3,-8}{4,-8}{5,-8}{6,-8}{7,-8}"
                    , "+"
                    , ucritstr
                    , emaxstr
                    , string.Empty
                    , wsmaxstr
                    , wtypestr
                    , c1str
                    , c2str
                    );
            }

            return retVal;
        }


        #endregion ToString override

        private void LogIncorrectValues()
        {           
            if(Double.IsInfinity(epmax) || Double.IsNaN(epmax))
            {
                ideaLogger.LogWarning($"Unexpected value epmax '{epmax}' ");
            }

            // Computed the same way as in ToString, so the check covers the value that is actually
            // written.
            var epmin1 = double.IsNaN(epmin) ? -epmax : epmin;
            if (Double.IsInfinity(epmin1) || Double.IsNaN(epmin1))
            {              
                ideaLogger.LogWarning($"Unexpected value epmin1 '{epmin1}' ");
            }

            if (Double.IsInfinity(c1) || Double.IsNaN(c1))
            {
                ideaLogger.LogWarning($"Unexpected value c1 '{c1}' ");
            }

            if (Double.IsInfinity(c2) || Double.IsNaN(c2))
            {
                ideaLogger.LogWarning($"Unexpected value c2 '{c2}' ");
            }


            if (Double.IsInfinity(hardening) || Double.IsNaN(hardening))
            {
                ideaLogger.LogWarning($"Unexpected value hardening '{hardening}' ");
            }

            if (Double.IsInfinity(limit) || Double.IsNaN(limit))
            {
                ideaLogger.LogWarning($"Unexpected value limit '{limit}' ");
            }

            if (Double.IsInfinity(wsmax) || Double.IsNaN(wsmax))
            {
                ideaLogger.LogWarning($"Unexpected value wsmax '{wsmax}' ");
            }

        }
    }
}
