/*
 * Builds the application settings object for a project. It creates one persistent store per
 * settings type over the given blob storage and registers either the concrete-setup subset or the
 * other subset. It then fills in any registered type whose stored file is missing or unreadable.
 * Missing values come from a non-factory default template on disk when one exists, otherwise from
 * a code-specific settings factory. After the defaults are written, rounding options from the
 * general settings are copied onto the pre-design settings.
 */
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.LoadExtremes;
using SyneLin;
using SyneLin.WsLibCssService;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.ApplicationSettings.Solver;
using GALVENO.Units;
using GALVENO.StructModel.Structure.FireExposure;
using System.Collections.Generic;
using GALVENO.ProjectData;
using PrideZa.Diagnostics;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.SettingsFactory;
using SharedSettings = PrideZa.SharedSettings;
using SharedSettingsModels = PrideZa.SharedSettings.Models;
using System.Linq;
using PrideZa.Public;
using System;

namespace PrideZa.SettingsStore.Services
{
    /// <summary>
    /// Factory for listing, creating and configuring persistent settings
    /// </summary>
    public class ProjectSharedSettingsFactory : SharedSettingsFactory.ISharedSettingsFactory
    {
        public ProjectSharedSettingsFactory()
        {

        }

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("settingsstore.services");

        /// <summary>
        /// Creates the application settings
        /// </summary>
        /// <param name="codeType">Code type</param> 
        /// <param name="concreteSetup">Flag indicating concrete setup</param>
        /// <param name="fireDesignSetup">Flag indicating Fire setup</param>
        /// <returns>Application settings</returns>
        public IAppSettings CreateApplicationSettings(CodeType codeType, EUnitSystem unitSystem, bool concreteSetup, bool fireDesignSetup, IBlobStorage settingsStorage, [SharedSettings.Attributes.UseProviders(
            typeof(SharedSettings.Providers.WindowsUserProvider),
            typeof(SharedSettings.Providers.GeneralSettingsFactoryProvider)
            )] SharedSettings.ISettings<SharedSettingsModels.GeneralSettings> generalSettings, FireResistanceClassType fireResistanceClass)
        {
            // All stores share settingsStorage and take their file names from their type, so each
            // store reads and writes its own file in the same storage.
            PersistentSettings<CostSettings> costSettings = new PersistentSettings<CostSettings>(settingsStorage);
            PersistentSettings<PDSettings> generalSettings2 = new PersistentSettings<PDSettings>(settingsStorage);
            PersistentSettings<SolverSettings> solverSettings = new PersistentSettings<SolverSettings>(settingsStorage);
            PersistentSettings<ConcreteSettings> concreteSettings = new PersistentSettings<ConcreteSettings>(settingsStorage);
            PersistentSettings<ConcreteFireDesignSettings> concreteFireDesignSettings = new PersistentSettings<ConcreteFireDesignSettings>(settingsStorage);
            PersistentSettings<SteelFireDesignSettings> steelFireDesignSettings = new PersistentSettings<SteelFireDesignSettings>(settingsStorage);
            PersistentSettings<LoadExtremesSettings> loadExtremesSettings = new PersistentSettings<LoadExtremesSettings>(settingsStorage);

            List<IPersistentSettings<ISettings>> persistentSettingsList = new List<IPersistentSettings<ISettings>>();
            // With concreteSetup true, the solver, concrete and concrete fire design stores are
            // registered; with false, the cost, pre-design, steel fire design and load extremes
            // stores are. No CodeSettings store is registered in either case.
            if (concreteSetup)
            {
                persistentSettingsList.AddRange(new List<IPersistentSettings<ISettings>>
                {
                    solverSettings, concreteSettings, concreteFireDesignSettings
                });
            }
            else
            {
                persistentSettingsList.AddRange(new List<IPersistentSettings<ISettings>>
                {
                    costSettings, generalSettings2, steelFireDesignSettings, loadExtremesSettings
                });
            }

            var persistentAppSettings = new PersistentApplicationSettings(persistentSettingsList, codeType, concreteSetup, fireDesignSetup);

            // Each check reads from storage, caching the result, and writes defaults only when
            // nothing usable is stored. The setup flag in each condition limits the write to
            // registered types, because SetSettings on an unregistered type would find no store
            // and do nothing.
            if (costSettings.GetSettings(useCache: true) == null && !concreteSetup)
            {
                SetSettings(persistentAppSettings, SettingsType.Cost, codeType, unitSystem);
            }

            if (generalSettings2.GetSettings(useCache: true) == null && !concreteSetup)
            {
                SetSettings(persistentAppSettings, SettingsType.PreDesign, codeType, unitSystem);
            }

            // The single & evaluates GetSettings even when concreteSetup is false, so the solver
            // file is still read and cached in that case; the boolean result is the same as with
            // &&.
            if (solverSettings.GetSettings(useCache: true) == null & concreteSetup)
            {
                SetSettings(persistentAppSettings, SettingsType.Solver, codeType, unitSystem);
            }

            if (concreteSettings.GetSettings(useCache: true) == null & concreteSetup)
            {
                SetSettings(persistentAppSettings, SettingsType.Detailing, codeType, unitSystem);
            }

            if (concreteFireDesignSettings.GetSettings(useCache: true) == null & concreteSetup)
            {
                // Concrete and steel fire design both receive the caller's fire resistance class.
                SetSettings(persistentAppSettings, SettingsType.ConcreteFireDesign, codeType, unitSystem, fireResistanceClass);
            }
            if (steelFireDesignSettings.GetSettings(useCache: true) == null && !concreteSetup)
            {
                SetSettings(persistentAppSettings, SettingsType.SteelFireDesign, codeType, unitSystem, fireResistanceClass);
            }
            if (loadExtremesSettings.GetSettings(useCache: true) == null && !concreteSetup)
            {
                SetSettings(persistentAppSettings, SettingsType.LoadExtremes, codeType, unitSystem);
            }

            // Runs after the defaults are saved, so the pre-design settings exist to receive the
            // rounding values. With concreteSetup true no pre-design store is registered, and the
            // general settings are not applied.
            ApplyGeneralSettings(generalSettings, persistentAppSettings);

            return persistentAppSettings;
        }

        /// <summary>
        /// Returns the settings it saved. The template lookup comes first, so a default template
        /// takes precedence over the built-in factory values. fireResistanceClass defaults to R60
        /// and is used only by the two fire design types.
        /// </summary>
        private ISettings SetSettings(
            IAppSettings persistentAppSettings, 
            SettingsType settingsType,
            CodeType codeType,
            EUnitSystem unitSystem,
            FireResistanceClassType fireResistanceClass = FireResistanceClassType.R60)
        {
            ISettings settings = GetSettingsFromDefaultNonFactoryTemplate(settingsType, codeType);

            if (settings == null)
            {
                settings = GetDefaultSettings(settingsType, codeType, unitSystem, fireResistanceClass);
            }


            // Routes to the registered store whose type matches; that store saves the file,
            // updates its cache and raises its change event.
            persistentAppSettings.SetSettings(settings);

            return settings;
        }

        private ISettings GetSettingsFromDefaultNonFactoryTemplate(SettingsType settingsType, CodeType codeType)
        {
            // Templates are read from the settings template folder on every call, with no caching
            // in this class.
            ISettingsTemplateRepository templRepo = new TemplatesOnDisk(SyneLin.Constants.SettingsTemplateFolder);

            SettingsTemplateInfo templateInfo =
                templRepo.GetSettingsTemplates(settingsType, codeType, EUnitSystem.METRIC)
                .FirstOrDefault(st => st.IsFactoryTemplate == false && st.IsDefault == true);

            if (templateInfo == null)
            {
                // Null tells SetSettings to fall back to the factory defaults.
                return null;
            }


            return templRepo.GetSettingsFromTemplate(settingsType, codeType, templateInfo.Name);
        }

        /// <summary>
        /// After settings are loaded and <paramref name="appSettings"/> are created the GeneralSettings is applied to it.
        /// </summary>
        /// <param name="generalSettings"></param>
        /// <param name="appSettings"></param>
        private static void ApplyGeneralSettings(SharedSettings.ISettings<SharedSettingsModels.GeneralSettings> generalSettings, IAppSettings appSettings)
        {
            // The as cast yields null if the stored pre-design settings do not implement
            // IPDSettings, and that case is handled like a missing store.
            var preDesignSettings = appSettings.GetSettings(SettingsType.PreDesign) as IPDSettings;

            if (generalSettings is null || preDesignSettings is null)
            {
                ideaLogger.LogInformation($"General settings is not applied to the IAppSettings. General settings is null: {generalSettings == null} or PDSettings is null: {preDesignSettings == null}.");
            }
            else
            {
                SharedSettingsModels.ApplicationUnits appUnits;

                try
                {
                    // If reading the application units fails, a warning is logged and the
                    // pre-design settings are left unchanged.
                    appUnits = generalSettings.Fetch(x => x.ApplicationUnits);
                    ideaLogger.LogInformation("Loaded the application units from settings");
                }
                catch (Exception e)
                {
                    ideaLogger.LogWarning("Reading application units from settings failed", e);
                    return;
                }

                var newEntityRounding = appUnits.NewEntityRounding;

                // The values are set on the object the store returns, which is the store's cache
                // instance. This method does not call SetSettings, so storage is not rewritten
                // here and no change event is raised.
                preDesignSettings.PrecisionRoundingPlate = newEntityRounding.PlateDimensions;
                preDesignSettings.PrecisionRoundingPltThickness = newEntityRounding.PlateThickness;
                preDesignSettings.PrecisionRoundingBoltGrid = newEntityRounding.BoltSpacing;
                preDesignSettings.PrecisionRoundingWeld = newEntityRounding.WeldSize;

                // Only RoundDown is carried over as RoundDown; every other rounding value becomes
                // RoundUp.
                preDesignSettings.PreferredRounding = newEntityRounding.OtherEntityRounding ==
                                                      GALVENO.ApplicationSettings.PreDesign.PreferredRounding.RoundDown
                    ? GALVENO.ApplicationSettings.PreDesign.PreferredRounding.RoundDown
                    : GALVENO.ApplicationSettings.PreDesign.PreferredRounding.RoundUp;
            }
        }

        /// <summary>
        /// Gets default settings
        /// </summary>
        /// <param name="settingsType">Settings type</param>
        /// <param name="codeType">Code type</param>
        /// <param name="unitSystem">Unit system</param>
        /// <param name="fireResistanceClass">Fire resistence type</param>
        /// <returns>Settings</returns>
        public ISettings GetDefaultSettings(SettingsType settingsType, CodeType codeType, EUnitSystem unitSystem = EUnitSystem.IMPERIAL, FireResistanceClassType fireResistanceClass = FireResistanceClassType.R60)
        {
            // A new factory is created on every call for the given code type.
            ISettingsFactory settingsFactory = new SettingsFactoryCreator(codeType).CreateSettingsFactory();

            switch (settingsType)
            {
                case SettingsType.Code:
                    return settingsFactory.CreateDefaultCodeSettings();
                case SettingsType.Cost:
                    return settingsFactory.CreateDefaultCostSettings();
                case SettingsType.PreDesign:
                    // Only the pre-design defaults depend on the unit system. The IMPERIAL default
                    // applies only to direct callers, because SetSettings always passes its
                    // caller's unit system.
                    return settingsFactory.CreateDefaultPDSettings(unitSystem);
                case SettingsType.Solver:
                    return settingsFactory.CreateDefaultSolverSettings();
                case SettingsType.Detailing:
                    return settingsFactory.CreateDefaultConcreteSettings();
                case SettingsType.ConcreteFireDesign:
                    return settingsFactory.CreateDefaultConcreteFireDesignSettings(fireResistanceClass);
                case SettingsType.SteelFireDesign:
                    return settingsFactory.CreateDefaultSteelFireDesignSettings(fireResistanceClass);
                case SettingsType.LoadExtremes:
                    return settingsFactory.CreateDefaultLoadExtremesSettings();
                default:
                    // Unlisted types yield null; if that reached
                    // PersistentApplicationSettings.SetSettings, it would log an error and save
                    // nothing.
                    return null;
            }
        }
    }
}
