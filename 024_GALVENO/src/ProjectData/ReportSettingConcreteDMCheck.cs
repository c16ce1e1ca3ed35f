/*
 * Keeps the on/off choices and the stage selection for the concrete member check report. The
 * options fall into groups: section check, deflection check, redistribution, linear stress, and
 * member or zone data. The parameterless constructor fills in defaults through Initialize. The
 * copy constructor and Clone build a duplicate whose two stage lists are new lists, not shared
 * ones. Every property setter compares the incoming value with the stored one and calls the base
 * class's Modify only when they differ, so reassigning an equal value leaves the object
 * unmodified. OnLoad makes sure both stage lists exist before the base class finishes loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;

namespace GALVENO.ProjectData
{
    /// <summary>
    /// Implements ICloneable through the Clone override, which delegates to the copy constructor.
    /// Every field below therefore has to be handled in two places: Initialize for defaults, and
    /// the copy constructor for duplicates.
    /// </summary>
    public class ReportSettingConcreteDMCheck : PersistentBase, IReportSettingConcreteDMCheck, ICloneable
    {
        private bool billOfMaterial;
        private bool sectionCheckTable;
        private bool sectionSecondOrderTable;
        private bool sectionSecondOrderExplanation;
        private bool sectionCheckNonconformity;
        private bool sectionCheckCombination;
        private bool sectionDetailResultsTable;
        private bool sectionCheckOverallPicture;
        private bool sectionCheckIntDiagPicture;

        private bool deflCheckTable;
        private bool deflCheckNonconformity;
        private bool deflCheckCombination;
        private bool deflCheckPicture;
        private bool deflCheckStiffnessTable;
        private bool deflCheckExplanation;

        private bool memberData;
        private bool zonesData;
        private bool taperedZonesData;
        private bool concreteSetup;
        private bool disableAll;
        private bool noFirstUsed;
        /// <summary>
        /// Two lists of stage numbers. Both are non-null after construction, copying or OnLoad.
        /// However, the property setters store whatever list the caller passes, including null.
        /// </summary>
        private IList<Int32> listReportedStages;
        private IList<Int32> listNotReportedStages;
        /// <summary>
        /// Plain int selector. Initialize starts it at 1, and it is copied and compared by value.
        /// </summary>
        private int stageLastOrSelection;

        private bool allZonesResults;
        private bool allCombinationForDeflection;

        private bool redistrCheck;
        private bool redistrForces;
        /// <summary>
        /// Besides the stage settings, this is the only option that is not a bool. Initialize
        /// starts it at ForcesExtremeType.Local.
        /// </summary>
        private ForcesExtremeType forcesExtremeType;
        private bool redistrForcesAllRcTypes;
        private bool redistrForcesUlsFund;
        private bool redistrForcesUlsAcc;
        private bool redistrForcesSlsChar;
        private bool redistrForcesSlsFreq;
        private bool redistrForcesSlsQP;
        private bool redistrForcesPictures;
        private bool redistrForcesAllPictures;
        private bool redistrForcesPicturesVy;
        private bool redistrForcesPicturesVz;
        private bool redistrForcesPicturesMy;
        private bool redistrForcesPicturesMz;
        private bool redistrResults;
        private bool redistrResultsAllCombi;
        private bool redistrResultsNonconformity;

        private bool linearStressPresent;
        private bool linearStressTable;
        private bool linearStressPicture;
        private bool lateralStabilityCheck;

        /// <summary>
        /// Parameterless constructor for new settings. All starting values come from Initialize, so
        /// the defaults are kept in one place.
        /// </summary>
        public ReportSettingConcreteDMCheck()
            : base()
        {
            Initialize();
        }

        /// <summary>
        /// Builds a field-by-field duplicate of source without calling Initialize. Every field is
        /// assigned from source here. A field added to the class but not copied would come out of a
        /// clone as false, 0 or null rather than the source's value. Passing null for source throws
        /// NullReferenceException at the first field read.
        /// </summary>
        public ReportSettingConcreteDMCheck(ReportSettingConcreteDMCheck source)
            : base()
        {
            // assign parameters from source object
            this.billOfMaterial = source.billOfMaterial;
            this.sectionCheckTable = source.sectionCheckTable;
            this.sectionSecondOrderTable = source.sectionSecondOrderTable;
            this.sectionSecondOrderExplanation = source.sectionSecondOrderExplanation;
            this.sectionCheckNonconformity = source.sectionCheckNonconformity;
            this.sectionCheckCombination = source.sectionCheckCombination;
            this.sectionDetailResultsTable = source.sectionDetailResultsTable;
            this.sectionCheckOverallPicture = source.sectionCheckOverallPicture;
            this.sectionCheckIntDiagPicture = source.sectionCheckIntDiagPicture;
            this.stageLastOrSelection = source.stageLastOrSelection;
            // Copies the elements into a new list, so later edits to either object's stages don't
            // show in the other. For example, a source with stages {1, 3} gives the copy its own
            // list {1, 3}. A null source list becomes an empty list, which means the copy's lists
            // are never null.
            this.listReportedStages = source.listReportedStages != null ?
                    new List<Int32>(source.listReportedStages) : new List<Int32>();
            this.listNotReportedStages = source.listNotReportedStages != null ?
                    new List<Int32>(source.listNotReportedStages) : new List<Int32>();
            this.deflCheckTable = source.deflCheckTable;
            this.deflCheckNonconformity = source.deflCheckNonconformity;
            this.deflCheckCombination = source.deflCheckCombination;
            this.deflCheckPicture = source.deflCheckPicture;
            this.deflCheckStiffnessTable = source.deflCheckStiffnessTable;
            this.deflCheckExplanation = source.deflCheckExplanation;
            // The redistribution group follows. ForcesExtremeType is a value type, so the plain
            // assignment copies it like the bools.
            this.redistrCheck = source.redistrCheck;
            this.redistrForces = source.redistrForces;
            this.redistrForcesAllRcTypes = source.redistrForcesAllRcTypes;
            this.forcesExtremeType = source.forcesExtremeType;
            this.redistrForcesUlsFund = source.redistrForcesUlsFund;
            this.redistrForcesUlsAcc = source.redistrForcesUlsAcc;
            this.redistrForcesSlsChar = source.redistrForcesSlsChar;
            this.redistrForcesSlsFreq = source.redistrForcesSlsFreq;
            this.redistrForcesSlsQP = source.redistrForcesSlsQP;
            this.redistrForcesPictures = source.redistrForcesPictures;
            this.redistrForcesAllPictures = source.redistrForcesAllPictures;
            this.redistrForcesPicturesVy = source.redistrForcesPicturesVy;
            this.redistrForcesPicturesVz = source.redistrForcesPicturesVz;
            this.redistrForcesPicturesMy = source.redistrForcesPicturesMy;
            this.redistrForcesPicturesMz = source.redistrForcesPicturesMz;
            this.redistrResults = source.redistrResults;
            this.redistrResultsAllCombi = source.redistrResultsAllCombi;
            this.redistrResultsNonconformity = source.redistrResultsNonconformity;
            this.linearStressPresent = source.linearStressPresent;
            this.linearStressTable = source.linearStressTable;
            this.linearStressPicture = source.linearStressPicture;
            this.memberData = source.memberData;
            this.zonesData = source.zonesData;
            this.taperedZonesData = source.taperedZonesData;
            this.concreteSetup = source.concreteSetup;
            this.disableAll = source.disableAll;
            this.noFirstUsed = source.noFirstUsed;
            this.allZonesResults = source.allZonesResults;
            this.allCombinationForDeflection = source.allCombinationForDeflection;
            // The last field assigned. Any field added later has to be appended to this list as
            // well as to Initialize.
            this.lateralStabilityCheck = source.lateralStabilityCheck;
        }
        #region public methods

        public bool BillOfMaterial
        {
            get { return this.billOfMaterial; }
            set
            {
                // This setter shows the pattern shared by every setter in this class: compare,
                // store, then call Modify. Modify therefore runs only on a real change. For
                // example, setting true when the flag is already true neither stores nor calls
                // Modify, while setting false then calls it once.
                if (value != this.billOfMaterial)
                {
                    this.billOfMaterial = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// Section check flags. Initialize turns all eight on except SectionSecondOrderTable and
        /// SectionDetailResultsTable, which start false.
        /// </summary>
        public bool SectionCheckTable
        {
            get { return this.sectionCheckTable; }
            set
            {
                if (value != this.sectionCheckTable)
                {
                    this.sectionCheckTable = value;
                    this.Modify();
                }
            }
        }

        public bool SectionSecondOrderTable
        {
            get { return this.sectionSecondOrderTable; }
            set
            {
                if (value != this.sectionSecondOrderTable)
                {
                    this.sectionSecondOrderTable = value;
                    this.Modify();
                }
            }
        }

        public bool SectionSecondOrderExplanation
        {
            get { return this.sectionSecondOrderExplanation; }
            set
            {
                if (value != this.sectionSecondOrderExplanation)
                {
                    this.sectionSecondOrderExplanation = value;
                    this.Modify();
                }
            }
        }

        public bool SectionCheckNonconformity
        {
            get { return this.sectionCheckNonconformity; }
            set
            {
                if (value != this.sectionCheckNonconformity)
                {
                    this.sectionCheckNonconformity = value;
                    this.Modify();
                }
            }
        }

        public bool SectionCheckCombination
        {
            get { return this.sectionCheckCombination; }
            set
            {
                if (value != this.sectionCheckCombination)
                {
                    this.sectionCheckCombination = value;
                    this.Modify();
                }
            }
        }

        public bool SectionDetailResultsTable
        {
            get { return this.sectionDetailResultsTable; }
            set
            {
                if (value != this.sectionDetailResultsTable)
                {
                    this.sectionDetailResultsTable = value;
                    this.Modify();
                }
            }
        }

        public bool SectionCheckOverallPicture
        {
            get { return this.sectionCheckOverallPicture; }
            set
            {
                if (value != this.sectionCheckOverallPicture)
                {
                    this.sectionCheckOverallPicture = value;
                    this.Modify();
                }
            }
        }

        public bool SectionCheckIntDiagPicture
        {
            get { return this.sectionCheckIntDiagPicture; }
            set
            {
                if (value != this.sectionCheckIntDiagPicture)
                {
                    this.sectionCheckIntDiagPicture = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// Deflection check flags. Initialize starts all six as true: table, nonconformity,
        /// combination, picture, stiffness table and explanation.
        /// </summary>
        public bool DeflCheckTable
        {
            get { return this.deflCheckTable; }
            set
            {
                if (value != this.deflCheckTable)
                {
                    this.deflCheckTable = value;
                    this.Modify();
                }
            }
        }

        public bool DeflCheckNonconformity
        {
            get { return this.deflCheckNonconformity; }
            set
            {
                if (value != this.deflCheckNonconformity)
                {
                    this.deflCheckNonconformity = value;
                    this.Modify();
                }
            }
        }

        public bool DeflCheckCombination
        {
            get { return this.deflCheckCombination; }
            set
            {
                if (value != this.deflCheckCombination)
                {
                    this.deflCheckCombination = value;
                    this.Modify();
                }
            }
        }

        public bool DeflCheckPicture
        {
            get { return this.deflCheckPicture; }
            set
            {
                if (value != this.deflCheckPicture)
                {
                    this.deflCheckPicture = value;
                    this.Modify();
                }
            }
        }

        public bool DeflCheckStiffnessTable
        {
            get { return this.deflCheckStiffnessTable; }
            set
            {
                if (value != this.deflCheckStiffnessTable)
                {
                    this.deflCheckStiffnessTable = value;
                    this.Modify();
                }
            }
        }

        public bool DeflCheckExplanation
        {
            get { return this.deflCheckExplanation; }
            set
            {
                if (value != this.deflCheckExplanation)
                {
                    this.deflCheckExplanation = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// Redistribution options. RedistrCheck, RedistrForces and RedistrResults all start true
        /// from Initialize.
        /// </summary>
        public bool RedistrCheck
        {
            get { return this.redistrCheck; }
            set
            {
                if (value != this.redistrCheck)
                {
                    this.redistrCheck = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForces
        {
            get { return this.redistrForces; }
            set
            {
                if (value != this.redistrForces)
                {
                    this.redistrForces = value;
                    this.Modify();
                }
            }
        }

        public ForcesExtremeType ForcesExtremeType
        {
            get { return this.forcesExtremeType; }
            set
            {
                // Enum values are compared by value, so only switching to a different member calls
                // Modify. Writing Local again over Local does not.
                if (value != this.forcesExtremeType)
                {
                    this.forcesExtremeType = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// RedistrForcesAllRcTypes starts true. Of the five per-type flags that follow, only
        /// RedistrForcesUlsFund starts true; the ULS accidental and three SLS flags start false.
        /// </summary>
        public bool RedistrForcesAllRcTypes
        {
            get { return this.redistrForcesAllRcTypes; }
            set
            {
                if (value != this.redistrForcesAllRcTypes)
                {
                    this.redistrForcesAllRcTypes = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesUlsFund
        {
            get { return this.redistrForcesUlsFund; }
            set
            {
                if (value != this.redistrForcesUlsFund)
                {
                    this.redistrForcesUlsFund = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesUlsAcc
        {
            get { return this.redistrForcesUlsAcc; }
            set
            {
                if (value != this.redistrForcesUlsAcc)
                {
                    this.redistrForcesUlsAcc = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesSlsChar
        {
            get { return this.redistrForcesSlsChar; }
            set
            {
                if (value != this.redistrForcesSlsChar)
                {
                    this.redistrForcesSlsChar = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesSlsFreq
        {
            get { return this.redistrForcesSlsFreq; }
            set
            {
                if (value != this.redistrForcesSlsFreq)
                {
                    this.redistrForcesSlsFreq = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesSlsQP
        {
            get { return this.redistrForcesSlsQP; }
            set
            {
                if (value != this.redistrForcesSlsQP)
                {
                    this.redistrForcesSlsQP = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// RedistrForcesPictures starts false, while RedistrForcesAllPictures starts true. Of the
        /// four single-component picture flags (Vy, Vz, My, Mz), only RedistrForcesPicturesMy
        /// starts true.
        /// </summary>
        public bool RedistrForcesPictures
        {
            get { return this.redistrForcesPictures; }
            set
            {
                if (value != this.redistrForcesPictures)
                {
                    this.redistrForcesPictures = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesAllPictures
        {
            get { return this.redistrForcesAllPictures; }
            set
            {
                if (value != this.redistrForcesAllPictures)
                {
                    this.redistrForcesAllPictures = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesPicturesVy
        {
            get { return this.redistrForcesPicturesVy; }
            set
            {
                if (value != this.redistrForcesPicturesVy)
                {
                    this.redistrForcesPicturesVy = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesPicturesVz
        {
            get { return this.redistrForcesPicturesVz; }
            set
            {
                if (value != this.redistrForcesPicturesVz)
                {
                    this.redistrForcesPicturesVz = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesPicturesMy
        {
            get { return this.redistrForcesPicturesMy; }
            set
            {
                if (value != this.redistrForcesPicturesMy)
                {
                    this.redistrForcesPicturesMy = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrForcesPicturesMz
        {
            get { return this.redistrForcesPicturesMz; }
            set
            {
                if (value != this.redistrForcesPicturesMz)
                {
                    this.redistrForcesPicturesMz = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrResults
        {
            get { return this.redistrResults; }
            set
            {
                if (value != this.redistrResults)
                {
                    this.redistrResults = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// RedistrResultsAllCombi starts false and RedistrResultsNonconformity starts true.
        /// </summary>
        public bool RedistrResultsAllCombi
        {
            get { return this.redistrResultsAllCombi; }
            set
            {
                if (value != this.redistrResultsAllCombi)
                {
                    this.redistrResultsAllCombi = value;
                    this.Modify();
                }
            }
        }

        public bool RedistrResultsNonconformity
        {
            get { return this.redistrResultsNonconformity; }
            set
            {
                if (value != this.redistrResultsNonconformity)
                {
                    this.redistrResultsNonconformity = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// LinearStressPresent starts false, while its table and picture flags start true. Each of
        /// the three is stored and compared on its own, with no link between them in this class.
        /// </summary>
        public bool LinearStressPresent
        {
            get { return this.linearStressPresent; }
            set
            {
                if (value != this.linearStressPresent)
                {
                    this.linearStressPresent = value;
                    this.Modify();
                }
            }
        }

        public bool LinearStressTable
        {
            get { return this.linearStressTable; }
            set
            {
                if (value != this.linearStressTable)
                {
                    this.linearStressTable = value;
                    this.Modify();
                }
            }
        }

        public bool LinearStressPicture
        {
            get { return this.linearStressPicture; }
            set
            {
                if (value != this.linearStressPicture)
                {
                    this.linearStressPicture = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// Data options. MemberData and ZonesData start true; TaperedZonesData and ConcreteSetup
        /// start false.
        /// </summary>
        public bool MemberData
        {
            get { return this.memberData; }
            set
            {
                if (value != this.memberData)
                {
                    this.memberData = value;
                    this.Modify();
                }
            }
        }

        public bool ZonesData
        {
            get { return this.zonesData; }
            set
            {
                if (value != this.zonesData)
                {
                    this.zonesData = value;
                    this.Modify();
                }
            }
        }

        public bool TaperedZonesData
        {
            get { return this.taperedZonesData; }
            set
            {
                if (value != this.taperedZonesData)
                {
                    this.taperedZonesData = value;
                    this.Modify();
                }
            }
        }

        public bool ConcreteSetup
        {
            get { return this.concreteSetup; }
            set
            {
                if (value != this.concreteSetup)
                {
                    this.concreteSetup = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// DisableAll starts true and NoFirstUsed starts false. The copy constructor carries both
        /// over unchanged.
        /// </summary>
        public bool DisableAll
        {
            get { return this.disableAll; }
            set
            {
                if (value != this.disableAll)
                {
                    this.disableAll = value;
                    this.Modify();
                }
            }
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

        public IList<Int32> ListReportedStages
        {
            get { return this.listReportedStages; }
            set
            {
                // Compares references, not contents. A different list with equal numbers still
                // counts as a change and calls Modify, while adding to the stored list in place
                // never calls it. The caller's list is stored as is, so the caller and this object
                // share it afterwards. Assigning null is accepted and is not replaced by this
                // setter.
                if (value != this.listReportedStages)
                {
                    this.listReportedStages = value;
                    this.Modify();
                }
            }
        }

        public IList<Int32> ListNotReportedStages
        {
            get { return this.listNotReportedStages; }
            set
            {
                // Same reference comparison and list sharing as ListReportedStages.
                if (value != this.listNotReportedStages)
                {
                    this.listNotReportedStages = value;
                    this.Modify();
                }
            }

        }

        public int StageLastOrSelection
        {
            get { return this.stageLastOrSelection; }
            set
            {
                // Compared by value. Going from 1 to 2 calls Modify, but writing 1 again over 1
                // does not.
                if (value != this.stageLastOrSelection)
                {
                    this.stageLastOrSelection = value;
                    this.Modify();
                }
            }

        }

        /// <summary>
        /// AllZonesResults and AllCombinationForDeflection both start false from Initialize.
        /// </summary>
        public bool AllZonesResults
        {
            get { return this.allZonesResults; }
            set
            {
                if (value != this.allZonesResults)
                {
                    this.allZonesResults = value;
                    this.Modify();
                }
            }
        }

        public bool AllCombinationForDeflection
        {
            get { return this.allCombinationForDeflection; }
            set
            {
                if (value != this.allCombinationForDeflection)
                {
                    this.allCombinationForDeflection = value;
                    this.Modify();
                }
            }
        }

        /// <summary>
        /// Starts true from Initialize and is the last field copied by the copy constructor.
        /// </summary>
        public bool LateralStabilityCheck
        {
            get { return this.lateralStabilityCheck; }
            set
            {
                if (value != this.lateralStabilityCheck)
                {
                    this.lateralStabilityCheck = value;
                    this.Modify();
                }
            }
        }

        public override object Clone()
        {
            // Returns a new object built by the copy constructor, so the clone holds its own stage
            // lists with the same numbers. The result is typed as object, so callers need a cast
            // to ReportSettingConcreteDMCheck.
            return new ReportSettingConcreteDMCheck(this);
        }

        public override void OnLoad()
        {
            // After loading, either stage list may be null. A null list is replaced with an empty
            // one before base.OnLoad runs. All other fields are left exactly as loaded, and unlike
            // the steel settings no version number is checked here.
            if (this.listReportedStages == null)
                this.listReportedStages = new List<int>();
            if (this.listNotReportedStages == null)
                this.listNotReportedStages = new List<int>();

            base.OnLoad();
        }

        private void Initialize()
        {
            // Sets every default used by new objects. Defaults that start false include the
            // second-order table, detail results, tapered zones, concrete setup and most per-type
            // redistribution flags.
            this.billOfMaterial = true;
            this.sectionCheckTable = true;
            this.sectionSecondOrderTable = false;
            this.sectionSecondOrderExplanation = true;
            this.sectionCheckNonconformity = true;
            this.sectionCheckCombination = true;
            this.sectionDetailResultsTable = false;
            this.sectionCheckOverallPicture = true;
            this.sectionCheckIntDiagPicture = true;
            this.deflCheckTable = true;
            this.deflCheckNonconformity = true;
            this.deflCheckCombination = true;
            this.deflCheckPicture = true;
            this.deflCheckStiffnessTable = true;
            this.deflCheckExplanation = true;
            this.memberData = true;
            this.zonesData = true;
            this.taperedZonesData = false;
            this.concreteSetup = false;
            this.disableAll = true;
            this.noFirstUsed = false;
            // Both stage lists start empty and non-null. Code reading ListReportedStages on a
            // fresh object gets Count 0 rather than null.
            this.listReportedStages = new List<int>();
            this.listNotReportedStages = new List<int>();
            // The stage selector starts at 1, not at the int default of 0.
            this.stageLastOrSelection = 1;
            this.allZonesResults = false;
            this.allCombinationForDeflection = false;
            this.redistrCheck = true;
            this.redistrForces = true;
            this.forcesExtremeType = ForcesExtremeType.Local;
            this.redistrForcesAllRcTypes = true;
            this.redistrForcesUlsFund = true;
            this.redistrForcesUlsAcc = false;
            this.redistrForcesSlsChar = false;
            this.redistrForcesSlsFreq = false;
            this.redistrForcesSlsQP = false;
            this.redistrForcesPictures = false;
            this.redistrForcesAllPictures = true;
            this.redistrForcesPicturesVy = false;
            this.redistrForcesPicturesVz = false;
            this.redistrForcesPicturesMy = true;
            this.redistrForcesPicturesMz = false;
            this.redistrResults = true;
            this.redistrResultsAllCombi = false;
            this.redistrResultsNonconformity = true;
            this.linearStressPresent = false;
            this.linearStressTable = true;
            this.linearStressPicture = true;
            // The last default. A field added to the class must get its starting value here,
            // because new objects receive no other initialization.
            this.lateralStabilityCheck = true;
        }

        #endregion
    }
}
