/*
 * Holds the on/off switches for the sections of a BLR report as persisted booleans. The
 * parameterless constructor applies defaults through Initialize, while the copy constructor copies
 * all fifteen fields from a source and skips Initialize. Clone builds a separate object through
 * that copy constructor. Each property setter calls Modify only when the value actually changes,
 * so assigning the current value leaves the object unmarked.
 */
using GALVENO.DataModel;
using System;

namespace GALVENO.ProjectData
{
    /// <summary>
    /// Represents document setting for a BLR report 
    /// </summary>
    public class ReportSettingBLR : PersistentBase, IReportSettingBLR, ICloneable
    {
        /// <summary>
        /// Defaults to true in Initialize, unlike the section flags that default to false.
        /// </summary>
        private bool disableAll;
        /// <summary>
        /// Default false. The copy constructor copies it, so a copy or clone keeps it.
        /// </summary>
        private bool noFirstUsed;
        private bool blrLoadCases;
        private bool blrCombinations;
        private bool onlyCalculated;
        private bool sectionCheckTable;
        private bool sectionSecondOrderTable;
        private bool sectionSecondOrderExplanation;
        private bool sectionCheckNonconformity;
        private bool sectionCheckCombination;
        private bool sectionDetailResultsTable;
        private bool sectionCheckOverallPicture;
        private bool sectionCheckIntDiagPicture;
        private bool allSectionsResults;
        private bool concreteSetup;

        /// <summary>
        /// Creates new instance of the  <see cref="ReportSettingBLR"/> class.
        /// </summary>
        public ReportSettingBLR()
        {
            // Without this call every flag would keep the C# default of false instead of the
            // report defaults.
            Initialize();
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="source">instance of <see cref="ReportSettingBLR"/> class.</param>
        public ReportSettingBLR(ReportSettingBLR source)
        {
            // Each field is assigned here by hand, so a new field must be added both here and in
            // Initialize or copies and clones will lose it; a null source throws.
            this.blrLoadCases = source.blrLoadCases;
            this.blrCombinations = source.blrCombinations;
            this.sectionCheckTable = source.sectionCheckTable;
            this.sectionSecondOrderTable = source.sectionSecondOrderTable;
            this.sectionSecondOrderExplanation = source.sectionSecondOrderExplanation;
            this.sectionCheckNonconformity = source.sectionCheckNonconformity;
            this.sectionCheckCombination = source.sectionCheckCombination;
            this.sectionDetailResultsTable = source.sectionDetailResultsTable;
            this.sectionCheckOverallPicture = source.sectionCheckOverallPicture;
            this.sectionCheckIntDiagPicture = source.sectionCheckIntDiagPicture;
            this.allSectionsResults = source.allSectionsResults;
            this.concreteSetup = source.concreteSetup;
            this.onlyCalculated = source.onlyCalculated;
            this.disableAll = source.disableAll;
            this.noFirstUsed = source.noFirstUsed;
        }

        public bool BLRLoadCases
        {
            get { return blrLoadCases; }
            // Example: BLRLoadCases defaults to true, so setting it to true again does not call
            // Modify, while setting it to false does.
            set { if (value != blrLoadCases) { blrLoadCases = value; Modify(); } }
        }

        public bool BLRCombinations
        {
            get { return blrCombinations; }
            set { if (value != blrCombinations) { blrCombinations = value; Modify(); } }
        }

        public bool OnlyCalculated
        {
            get { return onlyCalculated; }
            // Defaults to false, so a new setting does not restrict the report to calculated
            // items.
            set { if (value != onlyCalculated) { onlyCalculated = value; Modify(); } }
        }

        public bool SectionCheckTable
        {
            get { return sectionCheckTable; }
            // The same guarded pattern is used by every setter below: compare, assign, then
            // Modify.
            set { if (value != sectionCheckTable) { sectionCheckTable = value; Modify(); } }
        }

        public bool SectionSecondOrderTable
        {
            get { return sectionSecondOrderTable; }
            set { if (value != sectionSecondOrderTable) { sectionSecondOrderTable = value; Modify(); } }
        }

        public bool SectionSecondOrderExplanation
        {
            get { return sectionSecondOrderExplanation; }
            set { if (value != sectionSecondOrderExplanation) { sectionSecondOrderExplanation = value; Modify(); } }
        }

        public bool SectionCheckNonconformity
        {
            get { return sectionCheckNonconformity; }
            set { if (value != sectionCheckNonconformity) { sectionCheckNonconformity = value; Modify(); } }
        }

        public bool SectionCheckCombination
        {
            get { return sectionCheckCombination; }
            set { if (value != sectionCheckCombination) { sectionCheckCombination = value; Modify(); } }
        }

        public bool SectionDetailResultsTable
        {
            get { return sectionDetailResultsTable; }
            set { if (value != sectionDetailResultsTable) { sectionDetailResultsTable = value; Modify(); } }
        }

        public bool SectionCheckOverallPicture
        {
            get { return sectionCheckOverallPicture; }
            set { if (value != sectionCheckOverallPicture) { sectionCheckOverallPicture = value; Modify(); } }
        }

        public bool SectionCheckIntDiagPicture
        {
            get { return sectionCheckIntDiagPicture; }
            set { if (value != sectionCheckIntDiagPicture) { sectionCheckIntDiagPicture = value; Modify(); } }
        }

        public bool AllSectionsResults
        {
            get { return allSectionsResults; }
            set { if (value != allSectionsResults) { allSectionsResults = value; Modify(); } }
        }
        public bool ConcreteSetup
        {
            get { return concreteSetup; }
            set { if (value != concreteSetup) { concreteSetup = value; Modify(); } }
        }
        public bool DisableAll
        {
            get { return  disableAll; }
            set { if (value != disableAll) { disableAll = value; Modify(); } }
        }
        public bool NoFirstUsed
        {
            get { return noFirstUsed; }
            // Changing this flag marks the object modified like any other setter; Clone preserves
            // its value through the copy constructor.
            set { if (value != noFirstUsed) { noFirstUsed = value; Modify(); } }
        }
        /// <summary>
        /// Because the copy constructor copies every field, the clone has the same flags as this
        /// instance, not the Initialize defaults.
        /// </summary>
        public override object Clone()
        {
            // The clone is a new, separate persistent object built by the copy constructor.
            return new ReportSettingBLR(this);
        }

        /// <summary>
        /// Adds nothing to the base OnLoad and does not call Initialize, so loading does not reset
        /// any flag to its default.
        /// </summary>
        public override void OnLoad()
        {
            base.OnLoad();
        }

        /// <summary>
        /// Sets default value
        /// </summary>
        private void Initialize()
        {
            // Seven flags default to true (load cases, combinations, check table, second-order
            // explanation, nonconformity, check combination, overall picture) and disableAll also
            // starts true.
            blrLoadCases = true;
            blrCombinations = true;
            onlyCalculated = false;
            sectionCheckTable = true;
            // The second-order table, detail results table and internal diagram picture default to
            // off, while the related explanation and overall picture default to on.
            sectionSecondOrderTable = false;
            sectionSecondOrderExplanation = true;
            sectionCheckNonconformity = true;
            sectionCheckCombination = true;
            sectionDetailResultsTable = false;
            sectionCheckOverallPicture = true;
            sectionCheckIntDiagPicture = false;
            // allSectionsResults and concreteSetup both start false, so these extra parts are
            // opt-in.
            allSectionsResults = false;
            concreteSetup = false;
            // disableAll starts true even though several section flags also start true; both
            // states are stored independently.
            disableAll = true;
            noFirstUsed = false;
        }
    }
}
