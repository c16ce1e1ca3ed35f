/*
 * Extends the concrete project data with SIA exposure classes, an overriding design working life
 * and a design reinforcement flag, and Clone copies them so a cloned project keeps its SIA type.
 */
using System.Xml.Serialization;
using GALVENO.Services.Concrete.SIA;

namespace GALVENO.Services.Concrete.SIA
{
    /// <summary>
    /// Project data for concrete - SIA code
    /// </summary>
    public class ProjectDataConcreteSIA : ProjectDataConcrete, IProjectDataConcreteSIA
    {
        #region Public properties

        /// <summary>
        /// Exposure classes data
        /// </summary>
        [XmlIgnore]
        public IExposureClassesDataSIA ExposureClassesData
        {
            get
            {
                return exposureClassesData;
            }
            set
            {
                if (!ReferenceEquals(exposureClassesData, value))
                {
                    exposureClassesData = value;
                    NotifyPropertyChanged("ExposureClassesData");
                }
            }
        }

        private IExposureClassesDataSIA exposureClassesData;
        private int designWorkingLife;

        /// <summary>
        /// Replaces the base auto-property with a backing field, so every set raises a
        /// DesignWorkingLife notification, even when the value is unchanged.
        /// </summary>
        public override int DesignWorkingLife
        {
            get
            {
                return designWorkingLife;
            }

            set
            {
                designWorkingLife = value;
                NotifyPropertyChanged("DesignWorkingLife");
            }
        }

        private bool designReinforcement;

        public bool DesignReinforcement
        {
            get
            {
                return designReinforcement;
            }
            set
            {
                designReinforcement = value;
                NotifyPropertyChanged("DesignReinforcement");
            }
        }

        #endregion Public properties

        #region Initialization and constructors

        /// <summary>
		/// Default initializations
		/// </summary>
		public ProjectDataConcreteSIA()
            : base()
        {
            // The base constructor has already run, so the shared defaults exist before these SIA
            // defaults are applied. designReinforcement is set on the field, so only the first two
            // assignments raise notifications.
            ExposureClassesData = new ExposureClassesDataSIA();
            DesignWorkingLife = 50;
            designReinforcement = true;
        }

        /// <summary>
		/// Copy initializations
		/// </summary>
		/// <param name="source">Source data for copy</param>
		public ProjectDataConcreteSIA(ProjectDataConcreteSIA source)
            : base(source)
        {
            // Creates a new exposure object instead of sharing the reference, so edits on the
            // clone leave the source alone. The source must hold an ExposureClassesDataSIA: any
            // other value becomes null here, and the copy constructor then throws.
            ExposureClassesData = new ExposureClassesDataSIA(source.ExposureClassesData as ExposureClassesDataSIA);
            DesignWorkingLife = source.DesignWorkingLife;
            DesignReinforcement = source.DesignReinforcement;
        }

        #endregion Initialization and constructors

        public override object Clone()
        {
            return new ProjectDataConcreteSIA(this);
        }
    }
}
