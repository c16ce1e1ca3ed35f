/*
 * Holds which SIA exposure categories apply to a concrete project, as five on/off flags each
 * paired with a chosen ExposureClassSIA value, plus a no-corrosion flag that overrides them. Every
 * setter skips unchanged values and otherwise calls NotifyAllChanges and then
 * NotifyPropertyChanged with its own name. Turning any category flag on clears the no-corrosion
 * field through NoCorrosionCheckSet, while turning no-corrosion on leaves the category flags as
 * they are. ExposureClasses turns the flags into a list, MinExposureClass, MaxExposureClass and
 * ToString build on that list, and Equals compares the flags and classes one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.DataModel;
using GALVENO.Services.Setup.Concrete.SIA;

namespace GALVENO.Services.Concrete.SIA
{
    /// <summary>
    /// Exposure classes data
    /// </summary>
    public class ExposureClassesDataSIA : PersistentBase, IExposureClassesDataSIA
    {
        #region Fields

        /// <summary>
        /// When true it overrides every other flag in ExposureClasses; NoCorrosionCheckSet writes
        /// it directly, bypassing the NoCorrosionCheck setter.
        /// </summary>
        private bool noCorrosionCheck;
        private bool carbonationCheck;
        /// <summary>
        /// Each class field keeps its value while its check flag is off, so switching the flag back
        /// on restores the earlier choice.
        /// </summary>
        private ExposureClassSIA carbonation;
        private bool chloridesCheck;
        private ExposureClassSIA chlorides;
        private bool chloridesFromSeaCheck;
        private ExposureClassSIA chloridesFromSea;
        private bool freezeAttackCheck;
        private ExposureClassSIA freezeAttack;
        private bool chemicalAttackCheck;
        private ExposureClassSIA chemicalAttack;

        #endregion Fields
        
        #region Public properties

        /// <summary>
        /// Is no corrosion check
        /// </summary>
        public bool NoCorrosionCheck
        {
            get
            {
                return noCorrosionCheck;
            }
            set
            {
                // Turning this on does not reset the category flags; ExposureClasses ignores them
                // while it is set, and turning it off brings them back into effect.
                if (value != noCorrosionCheck)
                {
                    noCorrosionCheck = value;
                    NotifyAllChanges();
                    NotifyPropertyChanged("NoCorrosionCheck");
                }
            }
        }

        /// <summary>
        /// Is Carbonation considered
        /// </summary>
        public bool CarbonationCheck
        {
            get
            {
                return carbonationCheck;
            }
            set
            {
                if (value != carbonationCheck)
                {
                    carbonationCheck = value;
                    // Only a true value has an effect here: switching a category on clears
                    // no-corrosion, and switching it off leaves no-corrosion unchanged, so every
                    // flag can end up off at once.
                    NoCorrosionCheckSet(value);
                    NotifyAllChanges();
                    NotifyPropertyChanged("CarbonationCheck");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Exposure Class CarbonationSIA
        /// </summary>
        public ExposureClassSIA Carbonation
        {
            get
            {
                return carbonation;
            }
            set
            {
                // Setting the class does not turn on CarbonationCheck; the value only counts in
                // ExposureClasses while that flag is true.
                if (value != carbonation)
                {
                    carbonation = value;
                    NotifyAllChanges();
                    NotifyPropertyChanged("Carbonation");
                }
            }
        }

        /// <summary>
        /// Is Chloride considered
        /// </summary>
        public bool ChloridesCheck
        {
            get
            {
                return chloridesCheck;
            }
            set
            {
                if (value != chloridesCheck)
                {
                    chloridesCheck = value;
                    NoCorrosionCheckSet(value);
                    NotifyAllChanges();
                    NotifyPropertyChanged("ChloridesCheck");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Exposure Class ChloridesSIA
        /// </summary>
        public ExposureClassSIA Chlorides
        {
            get
            {
                return chlorides;
            }
            set
            {
                if (value != chlorides)
                {
                    chlorides = value;
                    NotifyAllChanges();
                    NotifyPropertyChanged("Chlorides");
                }
            }
        }

        /// <summary>
        /// Is Chlorides from sea considered
        /// </summary>
        public bool ChloridesFromSeaCheck
        {
            get
            {
                return chloridesFromSeaCheck;
            }
            set
            {
                if (value != chloridesFromSeaCheck)
                {
                    chloridesFromSeaCheck = value;
                    NoCorrosionCheckSet(value);
                    NotifyAllChanges();
                    NotifyPropertyChanged("ChloridesFromSeaCheck");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Exposure Class Chlorides From SeaSIA
        /// </summary>
        public ExposureClassSIA ChloridesFromSea
        {
            get
            {
                return chloridesFromSea;
            }
            set
            {
                if (value != chloridesFromSea)
                {
                    chloridesFromSea = value;
                    NotifyAllChanges();
                    NotifyPropertyChanged("ChloridesFromSea");
                }
            }
        }

        /// <summary>
        /// Is FreezeAttack considered
        /// </summary>
        public bool FreezeAttackCheck
        {
            get
            {
                return freezeAttackCheck;
            }
            set
            {
                if (value != freezeAttackCheck)
                {
                    freezeAttackCheck = value;
                    NoCorrosionCheckSet(value);
                    NotifyAllChanges();
                    NotifyPropertyChanged("FreezeAttackCheck");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Exposure Class FreezeAttackSIA
        /// </summary>
        public ExposureClassSIA FreezeAttack
        {
            get
            {
                return freezeAttack;
            }
            set
            {
                if (value != freezeAttack)
                {
                    freezeAttack = value;
                    NotifyAllChanges();
                    NotifyPropertyChanged("FreezeAttack");
                }
            }
        }

        /// <summary>
        /// Is ChemicalAttack considered
        /// </summary>
        public bool ChemicalAttackCheck
        {
            get
            {
                return chemicalAttackCheck;
            }
            set
            {
                if (value != chemicalAttackCheck)
                {
                    chemicalAttackCheck = value;
                    NoCorrosionCheckSet(value);
                    NotifyAllChanges();
                    NotifyPropertyChanged("ChemicalAttackCheck");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Exposure Class ChemicalAttackSIA
        /// </summary>
        public ExposureClassSIA ChemicalAttack
        {
            get
            {
                return chemicalAttack;
            }
            set
            {
                if (value != chemicalAttack)
                {
                    chemicalAttack = value;
                    NotifyAllChanges();
                    NotifyPropertyChanged("ChemicalAttack");
                }
            }
        }

        /// <summary>
        /// Returns the list of choosen exposure classes
        /// </summary>
        /// <returns>list of choosen exposure classes</returns>
        public IList<ExposureClassSIA> ExposureClasses()
        {
            // Categories are added in a fixed order: carbonation, chlorides, chlorides from sea,
            // freeze attack, chemical attack. With the defaults (no-corrosion off, carbonation XC3
            // on, chlorides XD3 on, the rest off) the result is [XC3, XD3].
            IList<ExposureClassSIA> choosenClasses = new List<ExposureClassSIA>();

            // When true the result is exactly one item, NoCorrosion, whatever the category flags
            // hold.
            if (NoCorrosionCheck)
            {
                choosenClasses.Add(ExposureClassSIA.NoCorrosion);
            }
            else
            {
                if (CarbonationCheck)
                {
                    choosenClasses.Add(Carbonation);
                }
                if (ChloridesCheck)
                {
                    choosenClasses.Add(Chlorides);
                }
                if (ChloridesFromSeaCheck)
                {
                    choosenClasses.Add(ChloridesFromSea);
                }
                if (FreezeAttackCheck)
                {
                    choosenClasses.Add(FreezeAttack);
                }
                if (ChemicalAttackCheck)
                {
                    choosenClasses.Add(ChemicalAttack);
                }
            }

            // The list is empty when no-corrosion and every category flag are off;
            // MinExposureClass, MaxExposureClass and ToString each treat that case as NoCorrosion.
            return choosenClasses;
        }

        /// <summary>
        /// Finds minimum of chosen exposure classes
        /// </summary>
        /// <returns>Minimum of chosen exposure classes</returns>
        public ExposureClassSIA MinExposureClass()
        {
            IList<ExposureClassSIA> ec = ExposureClasses();
            // Enumerable.Min throws on an empty sequence, so this guard returns NoCorrosion
            // instead.
            if (ec.Count < 1)
            {
                return ExposureClassSIA.NoCorrosion;
            }

            // The comparison uses the enum's underlying numeric values, so the result depends on
            // how ExposureClassSIA orders its members.
            return ec.Min();
        }

        /// <summary>
        /// Finds maximum of chosen exposure classes
        /// </summary>
        /// <returns>Maximum of chosen exposure classes</returns>
        public ExposureClassSIA MaxExposureClass()
        {
            IList<ExposureClassSIA> ec = ExposureClasses();
            if (ec.Count < 1)
            {
                return ExposureClassSIA.NoCorrosion;
            }

            // Same empty guard and enum ordering as MinExposureClass, picking the largest value
            // instead.
            return ec.Max();
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Returns string with information about exposure classes
        /// </summary>
        /// <returns>Informations about exposure classes</returns>
        public override string ToString()
        {
            string text = "";
            IList<ExposureClassSIA> choosenClasses = ExposureClasses();

            // An empty selection prints the NoCorrosion name rather than an empty string.
            if (choosenClasses.Count < 1)
            {
                return ExposureClassSIA.NoCorrosion.ToString();
            }

            choosenClasses.OrderBy(c => c);
            // Builds the text in list order with a comma and a space between names; with the
            // defaults this yields "XC3, XD3".
            foreach (ExposureClassSIA ec in choosenClasses)
            {
                text += ec.ToString();
                if (choosenClasses.Last() != ec) text += ", ";
            }
            return text;
        }

        /// <summary>
        /// Gets hash code for used equals
        /// </summary>
        /// <returns>Hash code of parameters</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Returns true when parameters are same
        /// </summary>
        /// <param name="obj">Compared object</param>
        /// <returns>True when parameters are same</returns>
        public override bool Equals(object obj)
        {
            // Compares the no-corrosion flag and all five flag and class pairs field by field,
            // including classes whose flag is off, so two objects that select the same classes are
            // unequal if a hidden class differs.
            if (obj is ExposureClassesDataSIA)
            {
                ExposureClassesDataSIA edata = obj as ExposureClassesDataSIA;
                if (NoCorrosionCheck != edata.NoCorrosionCheck) return false;
                if (CarbonationCheck != edata.CarbonationCheck) return false;
                if (Carbonation != edata.Carbonation) return false;
                if (ChloridesCheck != edata.ChloridesCheck) return false;
                if (Chlorides != edata.Chlorides) return false;
                if (ChloridesFromSeaCheck != edata.ChloridesFromSeaCheck) return false;
                if (ChloridesFromSea != edata.ChloridesFromSea) return false;
                if (FreezeAttackCheck != edata.FreezeAttackCheck) return false;
                if (FreezeAttack != edata.FreezeAttack) return false;
                if (ChemicalAttackCheck != edata.ChemicalAttackCheck) return false;
                if (ChemicalAttack != edata.ChemicalAttack) return false;
                return true;
            }
            // Objects of any other type, and null, fall through to the base class comparison.
            return base.Equals(obj);
        }

        #endregion Public methods

        #region Initialization and constructors

        /// <summary>
        /// Default initializations
        /// </summary>
        public ExposureClassesDataSIA()
            : base()
        {
            // Fields are set directly, so construction raises no change notifications; the
            // defaults select carbonation XC3 and chlorides XD3, and preset the other three
            // classes for when their flags are turned on.
            noCorrosionCheck = false;
            carbonationCheck = true;
            carbonation = ExposureClassSIA.XC3;
            chloridesCheck = true;
            chlorides = ExposureClassSIA.XD3;
            chloridesFromSeaCheck = false;
            chloridesFromSea = ExposureClassSIA.XS3;
            freezeAttackCheck = false;
            freezeAttack = ExposureClassSIA.XF4;
            chemicalAttackCheck = false;
            chemicalAttack = ExposureClassSIA.XA3;
        }

        /// <summary>
        /// Copy initializations
        /// </summary>
        /// <param name="source">Source data for copy</param>
        public ExposureClassesDataSIA(ExposureClassesDataSIA source)
            : base()
        {
            // This constructor chains to base() rather than to the default constructor, so the
            // fields start at false and each enum's default value. Copying through the setters
            // applies NoCorrosionCheckSet for every flag the source has on. A null source throws
            // here.
            CarbonationCheck = source.CarbonationCheck;
            Carbonation = source.Carbonation;
            ChloridesCheck = source.ChloridesCheck;
            Chlorides = source.Chlorides;
            ChloridesFromSeaCheck = source.ChloridesFromSeaCheck;
            ChloridesFromSea = source.ChloridesFromSea;
            FreezeAttackCheck = source.FreezeAttackCheck;
            FreezeAttack = source.FreezeAttack;
            ChemicalAttackCheck = source.ChemicalAttackCheck;
            ChemicalAttack = source.ChemicalAttack;
            // Copied last, since setting a check flag clears NoCorrosionCheck.
            NoCorrosionCheck = source.NoCorrosionCheck;
        }
        private void NoCorrosionCheckSet(bool newValue)
        {
            // A false value is ignored, so turning a category off never turns no-corrosion back
            // on.
            if (newValue)
            {
                // press no corrosion when one exposure is turn on but don't turn it off
                noCorrosionCheck = false;
            }
        }
        #endregion Initialization and constructors
    }
}
