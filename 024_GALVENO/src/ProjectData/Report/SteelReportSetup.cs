/*
 * Holds the steel report options as fields behind get/set properties, and brings options stored by
 * older data up to date when the object is loaded. A new object gets its defaults in the
 * constructor and is stamped with the newest version number, so OnLoad finds nothing to migrate
 * for it. A loaded object may carry a lower stored version. In that case OnLoad switches on the
 * options that came after that version, then stamps the current number before handing on to the
 * base class.
 */
using System;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Services.Steel;

namespace GALVENO.ProjectData.Report
{
    public class SteelReportSetup : PersistentBase, ISteelReportSetup
    {
        /// <summary>
        /// Stored version numbers. The member named CurrentVersion (3) is the newest one, and it is
        /// what both the constructor and OnLoad write into the version field.
        /// </summary>
        private enum CurrentVersion
        {
            Unknown = 0,
            Ver1 = 1,
            Ver2 = 2,
            CurrentVersion = 3
        }

        public SteelReportSetup()
            : base()
        {
            this.resultsExtreme = ResultsExtreme.ULS_Fund;
            this.billOfMaterial = true;
            this.deflectionCheckPicture = true;
            this.stabilityCheckPicture = true;
            this.strengthCheckPicture = true;
            this.intForcesPict = true;
            this.systemLengthPict = true;
            this.printDetailTables = false;
            this.cSSCheckPict = true;
            this.typeResultsDMDG = TypeResultsDMDG.ULS_Fund;
            // Stamping the newest version here means OnLoad's version tests are all false for an
            // object created in this session, so its defaults are not overwritten by the migration
            // values.
            this.version = (int)CurrentVersion.CurrentVersion;
            this.disableAll = true;
            this.noFirstUsed = false;
            this.fireTemperatureGraphPict = true;
            this.printTemperatureTable = true;
            this.fdCheckPicture = true;
            this.dgPict = false;
        }
        #region private definitions

        private ResultsExtreme resultsExtreme;
        private bool billOfMaterial;
        private bool deflectionCheckPicture;
        private bool stabilityCheckPicture;
        private bool strengthCheckPicture;
        private bool intForcesPict;
        private bool systemLengthPict;
        private bool cSSCheckPict;
        private TypeResultsDMDG typeResultsDMDG;
        /// <summary>
        /// Number of the layout the stored data was written with. OnLoad reads it to decide which
        /// later options to switch on, then overwrites it with 3.
        /// </summary>
        private Int32 version;
        private bool printDetailTables;
        private bool fireTemperatureGraphPict;
        private bool printTemperatureTable;
        private bool fdCheckPicture;
        private bool disableAll;
        private bool noFirstUsed;
        private bool dgPict;

        #endregion

        #region public methods

        public TypeResultsDMDG TypeResultsDMDG
        {
            get { return this.typeResultsDMDG; }
            set { this.typeResultsDMDG = value; }
        }
        public ResultsExtreme ResultsExtreme
        {
            get { return this.resultsExtreme; }
            set { this.resultsExtreme = value; }
        }
        public bool BillOfMaterial
        {
            get { return this.billOfMaterial; }
            set { this.billOfMaterial = value; }
        }
        public bool DeflectionCheckPicture
        {
            get { return this.deflectionCheckPicture; }
            set { this.deflectionCheckPicture = value; }
        }
        public bool StabilityCheckPicture
        {
            get { return this.stabilityCheckPicture; }
            set { this.stabilityCheckPicture = value; }
        }
        public bool FireDesignCheckPicture
        {
            get { return this.fdCheckPicture; }
            set { this.fdCheckPicture = value; }
        }
        public bool StrengthCheckPicture
        {
            get { return this.strengthCheckPicture; }
            set { this.strengthCheckPicture = value; }
        }
        public bool IntForcesPict
        {
            get { return this.intForcesPict; }
            set { this.intForcesPict = value; }
        }
        public bool CSSCheckPict
        {
            get { return this.cSSCheckPict; }
            set { this.cSSCheckPict = value; }
        }
        public bool SystemLengthPict
        {
            get { return this.systemLengthPict; }
            set { this.systemLengthPict = value; }
        }
        public bool PrintDetailTables
        {
            get { return this.printDetailTables; }
            set { this.printDetailTables = value; }
        }
        public bool FireTemperatureGraphPict
        {
            get { return this.fireTemperatureGraphPict; }
            set { this.fireTemperatureGraphPict = value; }
        }
        public bool PrintTemperatureTable
        {
            get { return this.printTemperatureTable; }
            set { this.printTemperatureTable = value; }
        }
        public bool DisableAll
        {
            get { return this.disableAll; }
            set
            {
                // Unlike most setters in this class, DisableAll and NoFirstUsed call Modify, and
                // only when the value actually changes. Assigning the value already held does
                // nothing.
                if (value != this.disableAll)
                {
                    this.disableAll = value;
                    this.Modify();
                }
            }
        }

        public bool DesignGroupPicture
        {
            get { return this.dgPict; }
            set { this.dgPict = value; }
        }
        public bool NoFirstUsed
        {
            get { return this.noFirstUsed; }
            set
            {
                if (value != this.noFirstUsed)
                {
                    this.noFirstUsed = value;
                    this.Modify();
                }
            }
        }
        public override void OnLoad()
        {
            // Data stored before version 1 (for example 0) gets the internal-force, system-length,
            // detail-table and cross-section options switched on. Detail tables end up true here,
            // while a new object starts with them false.
            if (this.version < 1)
            {
                this.intForcesPict = true;
                this.systemLengthPict = true;
                this.printDetailTables = true;
                this.cSSCheckPict = true;
            }

            // Covers every stored version up to 2. Data from version 0 runs both blocks and also
            // gets the three fire options switched on. Data stored at version 3 runs neither
            // block.
            if (this.version <= 2)
            {
                this.fireTemperatureGraphPict = true;
                this.printTemperatureTable = true;
                this.fdCheckPicture = true;
            }
            // The stamp must come after both checks. Stamping first would make both version tests
            // fail and skip the migration entirely.
            this.version = (int)CurrentVersion.CurrentVersion;
            base.OnLoad();
        }

        #endregion
    }
}
