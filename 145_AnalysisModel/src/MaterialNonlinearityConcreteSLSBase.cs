/*
 * Provides ID, Rt and SigLim shared by the MATS6 and MATS8 writers. Both subclasses read these
 * through the public properties inside their ToString methods.
 */
namespace AnalysisModel
{
    public abstract class MaterialNonlinearityConcreteSLSBase : AnalysisElemBase
    {
        #region Class members



        private double rt;

        private int mid;

        private double siglim;

        #endregion Class members



        #region Constructors

        public MaterialNonlinearityConcreteSLSBase()
        {
            mid = 0;
            // Rt starts at 1e-5 rather than zero, so subclasses print that value when no caller
            // sets it. ID and SigLim start at zero.
            rt = 1e-5;
            siglim = 0;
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
        
        public double Rt
        {
            get
            {
                return rt;
            }
            set
            {
                rt = value;
            }
        }

        public double SigLim
        {
            get
            {
                return siglim;
            }
            set
            {
                siglim = value;
            }
        }
        
        #endregion Public methods
    }
}
