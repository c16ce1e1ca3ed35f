using GALVENO.DataModel;
using GALVENO.Services;
using GALVENO.ProjectData;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Information for carrying out stability anyasis
    /// </summary>
    public class StabilityOption: PersistentBase, GALVENO.Services.Stability.IStabilityOption
    {
        private GALVENO.Services.LoadingIfluence loadInfluence;

        /// <summary>
        /// Select 6323 equation to evaluate LTB
        /// </summary>
        private bool use6323ForLTB;

        /// <summary>
        /// Select 6331 or 6332 equation to evaluate flexural stability
        /// </summary>
        private bool use633IfNecessary;

        /// <summary>
        /// Do not influence Mz according to ISO 19902
        /// </summary>
        private bool ignoreMzFor634;

        /// <summary>
        /// The order of these entries matters: the version checks compare the stored integer with
        /// these values.
        /// </summary>
        private enum History
        {
            ver0,
            ver1,
            Current
        }

        private int version;

        /// <summary>
        /// ExcecuteSlendernessCheck checks if slenderness ratio does not exceed the maximum of 200
        /// for tension and compression members. It was stated clearly in Eurocode 3 where it was omitted in
        /// ISO 19902 but slenderness is important if shear forces and bending moments are checked.         
        /// </summary>
        private bool exSlendernessCheck;

        /// <summary>
        /// SlendernessLimit is the maximum allowable slenderness ratio for tension and compression members.
        /// </summary>
        private double slendernessLimit;
        
        public StabilityOption()
        {
            this.LoadInfluence = LoadingIfluence.PerpendicularLoads;
            this.use6323ForLTB = true;
            this.use633IfNecessary = false;
            this.ignoreMzFor634 = false;
            // New objects are marked Current, so VersionUpdate changes nothing for them; the
            // slenderness check stays off and the limit is set to 200 here.
            this.exSlendernessCheck = false;
            this.slendernessLimit = 200;
            this.version = (int)History.Current;
        }

        /// <summary>
        /// Get or Set load influence (every, none, compression, perpendicular)
        /// </summary>
        public LoadingIfluence LoadInfluence { get => this.loadInfluence ; set
            {
                this.loadInfluence = value;
                this.OnPropertyChanged(nameof(this.LoadInfluence));
            }
        }

        /// <summary>
        /// User can select 6323 equation to evaluate LTB
        /// </summary>
        public bool Use6323ForLTB { get => this.use6323ForLTB; set
            {
                this.use6323ForLTB = value;
                this.OnPropertyChanged(nameof(this.Use6323ForLTB));
            }
        }

        /// <summary>
        /// User can choose if the Cmy Cmz coefficients only use 6331 equation, if necessary they use 6332
        /// </summary>
        public bool Use633IfNecessary { get => this.use633IfNecessary; set
            {
                this.use633IfNecessary = value;
                base.NotifyPropertyChanged(nameof(this.Use633IfNecessary));
            }
        }

        /// <summary>
        /// Do not influence Mz according to ISO 19902
        /// </summary>
        public bool IgnoreMzFor634 { get => this.ignoreMzFor634; set
            {
                this.ignoreMzFor634 = value;
                base.NotifyPropertyChanged(nameof(this.IgnoreMzFor634));
            }
        }
        /// <summary>
        /// Execution of SlendernessCheck
        /// </summary>
        public bool ExecuteSlendernessCheck
        {
            get => this.exSlendernessCheck;
            set
            {
                this.exSlendernessCheck = value;
                base.NotifyPropertyChanged(nameof(this.ExecuteSlendernessCheck));
            }
        }

        /// <summary>
        /// Maximum of slenderness ratio
        /// </summary>
        public double SlendernessLimit
        {
            get => this.slendernessLimit;
            set
            {
                this.slendernessLimit = value;
                base.NotifyPropertyChanged(nameof(this.SlendernessLimit));
            }
        }
        /// <summary>
        /// Upgrades run after the base load, so they work on the stored field values.
        /// </summary>
        public override void OnLoad()
        {
            base.OnLoad();
            this.VersionUpdate();
        }

        public override void OnStore()
        {
            // The version is stamped Current on store, so a saved object is not upgraded again on
            // its next load.
            this.version = (int)History.Current;
            base.OnStore();
        }

        private void VersionUpdate()
        {
            // Data older than ver1 gets both of the ver1 flags reset to false.
            if (this.version < (int)History.ver1)
            {
                this.use633IfNecessary = false;
                this.ignoreMzFor634 = false;
                // Modify marks the object as changed so that the upgraded values are saved.
                base.Modify();
            }

            // Data older than Current also gets the slenderness check turned off with a limit of
            // 200. For example, ver0 data passes through both upgrade steps.
            if (this.version < (int)History.Current)
            {
                this.exSlendernessCheck = false;
                this.slendernessLimit = 200;
                base.Modify();
            }
        }
    }
}
