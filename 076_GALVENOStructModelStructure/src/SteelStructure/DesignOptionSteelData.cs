/*
 * Holds the per-design-group settings for steel checks: which checks to suppress, whether to take
 * strength, stability and fire settings from project setup, sway and deflection options, stability
 * options, and fire design parameters. The constructor and `RestoreValues` both reset everything
 * through `InitValues`, which ends by calling `Modify`. On storing, the current schema version is
 * stamped. On loading, missing stability options are created, the initialization flags are derived
 * from the project-setup switches, and fire defaults are applied to data from version `ver1` or
 * older. `GetShallowCopy` builds a new instance and copies the settings across.
 */
using GALVENO.Geometry3D;
using GALVENO.SWCCCheckData;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Structure.SteelStructure
{
    using GALVENO.DataModel;
    using GALVENO.Geometry3D;
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using GALVENO.Services.Stability;


    public class DesignOptionSteelData : ElementBase, GALVENO.Services.Steel.EN.IDesignOptionsSteelDataEN, IDesignOptionSteelData, ILibraryItem
    {
        /// <summary>
        /// Backing field for `SuppressStabilityCheck`.
        /// </summary>
        private bool supressBucklingCheck;
        private bool supressDeflectionCheck;
        private bool suppressPlasticCheck;
        private bool useCheckSettingsFromProjectSetup;
        private bool useBucklingSettingsFromProjectSetup;
        /// <summary>
        /// Written as `History.Current` in `OnStore` and compared against `History` values in
        /// `OnLoad` to decide whether fire defaults must be applied.
        /// </summary>
        private int version;

        #region Constructors

        /// <summary>
        /// The defaults from `InitValues` are applied here, so each new instance raises change
        /// notifications and is marked modified while it is being constructed.
        /// </summary>
        public DesignOptionSteelData()
            : base()
        {
            InitValues();
        }

        #endregion

        /// <summary>
        /// Members take implicit ordinals `ver0`=0, `ver1`=1, `Current`=2. A new version has to be
        /// inserted before `Current` so that `Current` stays the highest value.
        /// </summary>
        private enum History
        {
            ver0,
            ver1,
            /// <summary>
            /// Last item to define the latest version.
            /// </summary>
            Current
        }

        #region IIconItem Members

        public string HeaderName
        {
            get
            {
                return Name;
            }
        }
        #endregion

        #region IModelItem Members
        public string Description
        {
            get
            {
                return Name;
            }

            set
            {
                Name = value;
            }
        }

        public override string Name
        {
            get
            {
                // Null or empty names fall back to `DefaultName`; for example, with `Id` 12 the
                // getter returns "DG 12".
                if (base.Name == null || base.Name == String.Empty)
                    return DefaultName;
                return base.Name;
            }

            set
            {
                base.Name = value;
            }
        }

        #endregion

        #region ILibraryItem Members

        public override string DefaultName
        {
            get{ return "DG " + this.Id; }
        }

        #endregion

        #region IDesignOptionSteelData Members
        /// <summary>
        /// Raises a change notification under the public name `SuppressStabilityCheck`, not under
        /// the name of its backing field.
        /// </summary>
        public bool SuppressStabilityCheck
        {
            get
            {
                return supressBucklingCheck;
            }
            set
            {
                supressBucklingCheck = value;
                OnPropertyChanged("SuppressStabilityCheck");
            }
        }

        public bool SupressDeflectionCheck
        {
            get
            {
                return supressDeflectionCheck;
            }
            set
            {
                supressDeflectionCheck = value;
                OnPropertyChanged("SupressDeflectionCheck");
            }
        }

        public bool SuppressPlasticCheck
        {
            get
            {
                return suppressPlasticCheck;
            }
            set
            {
                suppressPlasticCheck = value;
                OnPropertyChanged("SuppressPlasticCheck");
            }
        }


        public bool UseCheckSettingsFromProjectSetup
        {
            get
            {
                return useCheckSettingsFromProjectSetup;
            }
            set
            {
                useCheckSettingsFromProjectSetup = value;
                OnPropertyChanged("UseCheckSettingsFromProjectSetup");
            }
        }

        public bool UseBucklingSettingsFromProjectSetup
        {
            get
            {
                return useBucklingSettingsFromProjectSetup;
            }
            set
            {
                useBucklingSettingsFromProjectSetup = value;
                OnPropertyChanged("UseBucklingSettingsFromProjectSetup");
            }
        }

        /// <summary>
        /// These auto-properties, unlike the notifying ones above, raise no `OnPropertyChanged`
        /// when set.
        /// </summary>
        public bool SwayYY { get; set; }

        public bool SwayZZ { get; set; }

        public MemberTypeForDeflectionCheck MemberTypeForDeflectionCheck { get; set; }

        /// <summary>
        /// Marked `OptionalField`, so a serialized stream without this field still loads, and the
        /// field keeps its default of false.
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private bool ignoreClass4;
        public bool IgnoreClass4
        {
            get
            {
                return ignoreClass4;
            }
            set
            {
                ignoreClass4 = value;
                OnPropertyChanged("IgnoreClass4");
            }
        }

        [OptionalField(VersionAdded = 2)]
        private bool ignoreShearBuckling;
        public bool IgnoreShearBuckling
        {
            get
            {
                return ignoreShearBuckling;
            }
            set
            {
                ignoreShearBuckling = value;
                OnPropertyChanged("IgnoreShearBuckling");
            }
        }

        /// <summary>
        /// Get IStabilityOption specific for Design Option
        /// </summary>
        private IStabilityOption stabilityOptions;
        /// <summary>
        /// May be null until `InitValues` or `OnLoad` assigns it. The getter has no fallback, and
        /// `GetShallowCopy` reads its members directly.
        /// </summary>
        public IStabilityOption StabilityOptions
        {
            get
            {
                return stabilityOptions;
            }
            set
            {
                stabilityOptions = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if strength was initialized
        /// </summary>
        private bool strengthInitialized;
        public bool StrengthInitialized
        {
            get
            {
                return strengthInitialized;
            }
            set
            {
                strengthInitialized = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating if stability was initialized
        /// </summary>
        private bool stabilityInitialized;
        public bool StabilityInitialized
        {
            get
            {
                return stabilityInitialized;
            }
            set
            {
                stabilityInitialized = value;
            }
        }

        #endregion

        #region OnLoad And OnStore
        public override void OnLoad()
        {
            base.OnLoad();

            // Guarantees stability options exist after loading even when the stored data had none.
            if(stabilityOptions == null)
            {
                stabilityOptions = new StabilityOption();
            }

            // When strength settings are not taken from project setup, the object's own values
            // count as already initialized. The same holds for buckling settings below.
            if(!useCheckSettingsFromProjectSetup)
            {
                strengthInitialized = true;
            }

            if(!useBucklingSettingsFromProjectSetup)
            {
                stabilityInitialized = true;
            }

            

            // Stored versions 0 and 1 predate nothing the code checks beyond this comparison; for
            // them the fire settings are reset to defaults, and `Modify` then marks the item
            // changed so the upgraded values get saved.
            if (version <= (int)History.ver1)
            {
                InitFireDesignSetting();
                this.Modify();
            }
        }

        public override void OnStore()
        {
            // The version is stamped before `base.OnStore()` so the stored data carries the
            // current schema number.
            version = (int)History.Current;
            base.OnStore();
        }
        #endregion

        #region IModelItem Members
        /// <summary>
        /// Starts from a fully defaulted instance and overwrites it with this object's settings.
        /// `StabilityOptions` gets a fresh `StabilityOption` with four values copied, so the copy
        /// shares no options object. This throws if this object's `StabilityOptions` is null.
        /// `StrengthInitialized`, `StabilityInitialized` and `Flags` are not copied, so they keep
        /// the new instance's values.
        /// </summary>
        public override object GetShallowCopy()
        {
            DesignOptionSteelData copy = new DesignOptionSteelData();
            // The `Description` setter writes `Name`, so the `Name` assignment below overwrites
            // it. Because this getter falls back to `DefaultName`, a source with an empty name and
            // `Id` 7 gives the copy a stored name of "DG 7".
            copy.Description = this.Description;
            copy.IgnoreClass4 = this.IgnoreClass4;
            copy.IgnoreShearBuckling = this.IgnoreShearBuckling;
            copy.MemberTypeForDeflectionCheck = this.MemberTypeForDeflectionCheck;
            copy.Name = this.Name;
            copy.StabilityOptions = new StabilityOption();
            copy.StabilityOptions.LoadInfluence = this.StabilityOptions.LoadInfluence;
            copy.StabilityOptions.Use6323ForLTB = this.StabilityOptions.Use6323ForLTB;
            copy.StabilityOptions.Use633IfNecessary = this.StabilityOptions.Use633IfNecessary;
            copy.StabilityOptions.IgnoreMzFor634 = this.StabilityOptions.IgnoreMzFor634;
            copy.SuppressPlasticCheck = this.SuppressPlasticCheck;
            copy.SuppressStabilityCheck = this.SuppressStabilityCheck;
            copy.SupressDeflectionCheck = this.SupressDeflectionCheck;
            copy.SwayYY = this.SwayYY;
            copy.SwayZZ = this.SwayZZ;
            copy.UseBucklingSettingsFromProjectSetup = this.UseBucklingSettingsFromProjectSetup;
            copy.UseCheckSettingsFromProjectSetup = this.UseCheckSettingsFromProjectSetup;
            copy.UseFireDesignSettingsFromProjectSetup = this.UseFireDesignSettingsFromProjectSetup;
            copy.ExecuteFireDesignCheck = this.ExecuteFireDesignCheck;
            copy.CalcModel = this.CalcModel;
            copy.CriticalTemperature = this.CriticalTemperature;
            copy.RequiredTimeOfFireResistance = this.RequiredTimeOfFireResistance;         
            copy.FireExposion = this.FireExposion;
            copy.Protection = this.Protection;
            copy.TempCurve = this.TempCurve;

            copy.HeatTransferCoeff = this.HeatTransferCoeff;
            copy.ConfigFactor = this.ConfigFactor;
            copy.SurfaceEmissivity = this.SurfaceEmissivity;
            copy.FireEmisivity = this.FireEmisivity;
            copy.TempIndependentSpecHeat = this.TempIndependentSpecHeat;
            copy.Thickness = this.Thickness;
            copy.ThermalConduct = this.ThermalConduct;
            copy.UnitMass = this.UnitMass;
            copy.FireDesignInitialized = this.FireDesignInitialized;

            return copy;
        }

        /// <summary>
        /// Resets only the settings covered by `InitValues`; `Name`, `Flags` and the strength and
        /// stability initialization flags keep their current values.
        /// </summary>
        public void RestoreValues()
        {
            InitValues();
        }

        /// <summary>
        /// Setters are used rather than fields, so each notifying property raises its change event.
        /// Any existing `StabilityOptions` object is replaced, not reset in place.
        /// </summary>
        private void InitValues()
        {
            SupressDeflectionCheck = true;
            SuppressStabilityCheck = false;
            SuppressPlasticCheck = false;
            UseCheckSettingsFromProjectSetup = true;
            UseBucklingSettingsFromProjectSetup = true;
            SwayYY = false;
            SwayZZ = false;
            MemberTypeForDeflectionCheck = MemberTypeForDeflectionCheck.Undefined_3;
            IgnoreClass4 = false;
            IgnoreShearBuckling = false;
            StabilityOptions = new StabilityOption();

            InitFireDesignSetting();

            // Marks the item changed after the reset. `InitFireDesignSetting` does not do this
            // itself, so every caller has to.
            this.Modify();
        }

        /// <summary>
        /// Resets every fire-design property to a fixed default and clears `FireDesignInitialized`.
        /// It is shared by the full reset and by the load-time upgrade of older data.
        /// </summary>
        private void InitFireDesignSetting()
        {
            UseFireDesignSettingsFromProjectSetup = true;
            ExecuteFireDesignCheck = false;
            CalcModel = GALVENO.Services.Setup.Steel.ECEN.CalculationModel.Simplified;
            CriticalTemperature = GALVENO.Services.Setup.Steel.ECEN.CriticalTemperature.Method_1;
            // Evaluates to 900.
            RequiredTimeOfFireResistance = 90 * 10;
            FireExposion = GALVENO.Services.Setup.Steel.ECEN.FireExposionType.OneSide;
            Protection = GALVENO.Services.Setup.Steel.ECEN.FireProtectionType.Unprotected;
            TempCurve = GALVENO.Services.Setup.Steel.ECEN.TemperatureCurve.Standard;

            HeatTransferCoeff = 25;
            ConfigFactor = 1;
            SurfaceEmissivity = 0.7;
            FireEmisivity = 1;
            TempIndependentSpecHeat = 1.1;
            Thickness = 0.01;
            ThermalConduct = 0.12;
            UnitMass = 550;
            FireDesignInitialized = false;
        }
        #endregion

        #region IDesignOptionSteelData Members

        public bool UseFireDesignSettingsFromProjectSetup { get; set; }

        public bool ExecuteFireDesignCheck { get; set; }

        /// <summary>
        /// CalculationModel Data
        /// </summary>
        public GALVENO.Services.Setup.Steel.ECEN.CalculationModel CalcModel { get; set; }

        /// <summary>
        /// Critical temperature
        /// </summary>
        public GALVENO.Services.Setup.Steel.ECEN.CriticalTemperature CriticalTemperature { get; set; }

        /// <summary>
        /// Required time of fire resistance
        /// </summary>
        public double RequiredTimeOfFireResistance { get; set; }


        public GALVENO.Services.Setup.Steel.ECEN.FireExposionType FireExposion { get; set; }

        public GALVENO.Services.Setup.Steel.ECEN.FireProtectionType Protection { get; set; }

        public GALVENO.Services.Setup.Steel.ECEN.TemperatureCurve TempCurve { get; set; }

        public double  HeatTransferCoeff { get; set; }

        public double ConfigFactor { get; set; }

        public double SurfaceEmissivity { get; set; }

        public double FireEmisivity { get; set; }

        public double TempIndependentSpecHeat { get; set; }

        public double Thickness { get; set; }

        public double ThermalConduct { get; set; }

        public double UnitMass { get; set; }

        /// <summary>
        /// Reset to false by `InitFireDesignSetting`. It is copied by `GetShallowCopy` but not set
        /// by `OnLoad`, unlike the strength and stability flags.
        /// </summary>
        private bool fireDesignInitialized = false;
        public bool FireDesignInitialized 
        {
            get
            {
                return fireDesignInitialized;
            }
            set
            {
                fireDesignInitialized = value;
            }
        }
        #endregion

        #region ILibraryItem Members

        /// <summary>
        /// Not reset by `InitValues` and not copied by `GetShallowCopy`.
        /// </summary>
        private LibraryItemFlags flags;

        public LibraryItemFlags Flags
        {
            get
            {
                return flags;
            }
            set
            {
                flags = value;
            }
        }

        #endregion
    }
}
