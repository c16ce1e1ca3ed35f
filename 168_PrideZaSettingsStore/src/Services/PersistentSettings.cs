/*
 * Loads and saves one settings type T as a serialized file in blob storage, and keeps the last
 * loaded or saved value in memory. The file path is derived from the settings type that T maps to,
 * so GetSettings and SaveSettings for the same T always use the same file. Saving writes the file,
 * replaces the cache and then notifies SettingsChangeEvent subscribers.
 */
using System;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Code;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.ApplicationSettings.Solver;
using GALVENO.ApplicationSettings.LoadExtremes;
using PrideZa.SettingsStore.Services_Refactor;
using SyneLin;
using PrideZa.Diagnostics;
using PrideZa.Public;

namespace PrideZa.SettingsStore.Services;

/// <summary>
/// Persistent settings.
/// </summary>
/// <typeparam name="T">Settings type</typeparam>
public class PersistentSettings<T> : IPersistentSettings<T> where T : ISettings
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.sharedsettings.persistentsettings");

    /// <summary>
    /// Settings changed event
    /// </summary>
    public event EventHandler<SettingsChangeEventArgs<ISettings>> SettingsChangeEvent;

    private ISettingsTemplatesIOHelper settingsTemplatesIOHelper;

    /// <summary>
    /// Null until a successful read or a save; while it is null, the next GetSettings goes to
    /// storage.
    /// </summary>
    private T settingsCache { get; set; }

    private readonly IBlobStorage blobStorage;

    /// <summary>
    /// Initializes the instance of <see cref="PersistentSettings{T}"/>
    /// </summary>
    public PersistentSettings(IBlobStorage blobStorage)
    {
        ideaLogger.LogDebug($"method: Constructor; creating setting for {typeof(T).Name}");

        this.blobStorage = blobStorage;
        settingsTemplatesIOHelper = new SettingsTemplatesIOHelper();
    }

    /// <summary>
    /// Gets the settings.
    /// </summary>
    /// <returns>Settings</returns>
    public T GetSettings(bool useCache = true)
    {   
        // With useCache false the file is read again, and a successful read still replaces the
        // cache.
        if (useCache && this.settingsCache != null)
        {
            return this.settingsCache;
        }

        string relativeFilePath = GetRelativeSettingsFilePath();

        ideaLogger.LogDebug($"method: {nameof(GetSettings)}; reading shared settings of type '{(typeof(T)).Name}' from '{relativeFilePath}'...");

        // A missing file returns default(T), which is null for reference types, and leaves the
        // cache as it was; the factory in this code treats null as the signal to write defaults.
        if (!this.blobStorage.Exist(relativeFilePath))
        {
            ideaLogger.LogDebug($"method: {nameof(GetSettings)}; returning a default settings value failed - the file '{relativeFilePath}' does not exist.");

            return default;
        }

        T settings;

        try
        {
            settings = this.settingsTemplatesIOHelper.DeserializeDataFromBlobStorage<T>(this.blobStorage, relativeFilePath);
        }
        catch (Exception e)
        {
            // Any exception while reading is swallowed and logged at debug level only, so to
            // callers a corrupt file looks the same as a missing one.
            ideaLogger.LogDebug("method: GetSettings; returning a default settings value failed due to serialization error. Error msg: {ExceptionMessage}", e.Message);

            return default;
        }

        this.settingsCache = settings;

        return settings;
    }

    /// <summary>
    /// Saves the settings.
    /// </summary>
    /// <param name="settings">Settings to save</param>
    public void SaveSettings(ISettings settings)
    {
        if (settings != null)
        {
            string relativeFilePath = GetRelativeSettingsFilePath();

            ideaLogger.LogDebug($"method: {nameof(SaveSettings)}; saving shared settings of type '{(typeof(T)).Name}' to '{relativeFilePath}'");

            // If serialization throws, the exception propagates and the cache update and event
            // below are skipped.
            this.settingsTemplatesIOHelper.SerializeDataToBlobStorage(settings, this.blobStorage, relativeFilePath);

            // The cast throws InvalidCastException when the settings are not a T;
            // PersistentApplicationSettings only passes settings whose reported settings type
            // equals this store's.
            this.settingsCache = (T) settings;

            RaiseSettingsChangeEvent((T)settings);
        }
    }

    /// <summary>
    /// Gets the settings type.
    /// </summary>
    /// <returns>Settings type</returns>
    public SettingsType GetSettingsType()
    {
        // Maps T to its settings type by exact type comparison, so a subclass of a listed type is
        // not matched; any unlisted type falls through to SettingsType.Code, the same value
        // CodeSettings gets.
        Type currentType = typeof(T);

        if (currentType == typeof(CodeSettings))
        {
            return SettingsType.Code;
        }
        else if (currentType == typeof(CostSettings))
        {
            return SettingsType.Cost;
        }
        else if (currentType == typeof(PDSettings))
        {
            return SettingsType.PreDesign;
        }
        else if (currentType == typeof(SolverSettings))
        {
            return SettingsType.Solver;
        }
        else if (currentType == typeof(ConcreteSettings))
        {
            return SettingsType.Detailing;
        }
        else if (currentType == typeof(ConcreteFireDesignSettings))
        {
            return SettingsType.ConcreteFireDesign;
        }
        else if (currentType == typeof(SteelFireDesignSettings))
        {
            return SettingsType.SteelFireDesign;
        } else if (currentType == typeof(LoadExtremesSettings))
        {
            return SettingsType.LoadExtremes;
        }

        return SettingsType.Code;
    }


    private string GetRelativeSettingsFilePath()
    {
        // Example: for ConcreteSettings the type is Detailing, which gives the file name
        // DetailingSettings and the path CCM_ProjectSettingsDir\DetailingSettings.ideasettings.
        string fileName = GetSettingsType().ToString() + "Settings";

        return Constants.CCM_ProjectSettingsDir + "\\" + fileName + ".ideasettings";
    }

    private void RaiseSettingsChangeEvent(T settings)
    {
        if (this.SettingsChangeEvent != null)
        {
            this.SettingsChangeEvent?.Invoke(this, new SettingsChangeEventArgs<ISettings>(settings));
        }
    }
}
