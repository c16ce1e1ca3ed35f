/*
 * Provides the values shared by the MATS5 and MATS7 writers: ID, Fcd, Eps2, Diagram, the Ucrit
 * flag with Epmax, Epmt, Rc, Rt and Rs, plus AvCrit, Usoft and TsoftID. It has no output of its
 * own. Each subclass reads these properties in its ToString and chooses which to write. AvCrit
 * appears only in the MATS5 card.
 */
namespace AnalysisModel
{
    public abstract class MaterialNonlinearityConcreteULSBase : AnalysisElemBase
    {
        #region Class members



        private int mid;

        private double fcd;

        private double eps2;

        private ConcreteDiagramType diagram;

        private bool ucrit;

        private double epmax;

        private double epmt;

        private double rc;

        private double rt;

        private double rs;

        private bool avcrit;


        private bool usoft;

        private int tsoftid;




        #endregion Class members



        #region Constructors

        /// <summary>
        /// These defaults appear in the output whenever a caller leaves a value unset. Most are
        /// small nonzero numbers rather than zero.
        /// </summary>
        public MaterialNonlinearityConcreteULSBase()
        {
            mid = 0;
            fcd = 1e-4;
            eps2 = 1e-4;
            // Written by both subclasses as the enum's integer value, not its name.
            diagram = ConcreteDiagramType.ccdParabole;
            ucrit = false;
            // Epmax starts at 1e-14. It is printed even when Ucrit is false.
            epmax = 1e-14;
            epmt = 5e-2;
            rc = 1e-3;
            rt = 1e-5;
            rs = 1e-3;
            avcrit = false;
            usoft = false;
            // 0 makes both subclasses leave the TsoftID field blank.
            tsoftid = 0;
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

        public double Fcd
        {
            get
            {
                return fcd;
            }
            set
            {
                fcd = value;
            }
        }
        public double Eps2
        {
            get
            {
                return eps2;
            }
            set
            {
                eps2 = value;
            }
        }
        public ConcreteDiagramType Diagram
        {
            get
            {
                return diagram;
            }
            set
            {
                diagram = value;
            }
        }
        public bool Ucrit
        {
            get
            {
                return ucrit;
            }
            set
            {
                ucrit = value;
            }
        }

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

        public double Epmt
        {
            get
            {
                return epmt;
            }
            set
            {
                epmt = value;
            }
        }
        public double Rc
        {
            get
            {
                return rc;
            }
            set
            {
                rc = value;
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
        public double Rs
        {
            get
            {
                return rs;
            }
            set
            {
                rs = value;
            }
        }
        public bool AvCrit
        {
            get
            {
                return avcrit;
            }
            set
            {
                avcrit = value;
            }
        }

        public bool Usoft
        {
            get
            {
                return usoft;
            }
            set
            {
                usoft = value;
            }
        }

        public int TsoftID
        {
            get
            {
                return tsoftid;
            }
            set
            {
                tsoftid = value;
            }
        }
        #endregion Public methods

    }
}
