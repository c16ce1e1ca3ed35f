/*
 * Routes settings requests by settings type to a list of persistent stores supplied at
 * construction, and carries the design code and setup flags the caller chose. Reads and writes
 * walk the list in order and use the first store whose GetSettingsType equals the requested type.
 * A type with no store yields null on read and is silently ignored on write.
 */
using System;
using System.Collections.Generic;
using SyneLin.WsLibCssService;
using GALVENO.ApplicationSettings;
using GALVENO.ProjectData;
using PrideZa.Diagnostics;

namespace PrideZa.SettingsStore.Services;
public class PersistentApplicationSettings : IAppSettings
{
    /// <summary>
    /// Stores are matched by position, so if two report the same type, only the earlier one is ever
    /// read or written.
    /// </summary>
    IList<IPersistentSettings<GALVENO.ApplicationSettings.ISettings>> settingsList { get; set; }
    private readonly IIdeaLogger ideaLogger;

    public PersistentApplicationSettings(IList<IPersistentSettings<GALVENO.ApplicationSettings.ISettings>> settingsList, CodeType designCode, bool concreteSetup, bool fireDesignSetup)
    {
        this.ideaLogger = IdeaDiagnostics.GetLogger("prideza.settingsstore.services.persistentapplicationsettings");
        DesignCode = designCode;
        ConcreteSetup = concreteSetup;
        FireDesignSetup = fireDesignSetup;
        this.settingsList = settingsList;
    }

    /// <summary>
    /// Gets or sets the design code being used
    /// </summary>
    public CodeType DesignCode { get; private set; }

    /// <summary>
    /// Gets or sets whether concrete setup is called
    /// </summary>
    public bool ConcreteSetup { get; private set; }

    /// <summary>
    /// Gets or sets whether fire design setup is called
    /// </summary>
    public bool FireDesignSetup { get; private set; }

    /// <summary>
    /// Gets settings
    /// </summary>
    /// <param name="settingsType">Settings type</param>
    /// <returns>Settings</returns>
    public ISettings GetSettings(SettingsType settingsType)
    {
        ideaLogger.LogDebug($"method:{nameof(GetSettings)}; type '{settingsType}'");

        foreach (IPersistentSettings<ISettings> persistentSettings in this.settingsList)
        {
            if (persistentSettings.GetSettingsType().Equals(settingsType))
            {
                return persistentSettings.GetSettings();
            }
        }

        // Null here means no registered store handles the type, not that a registered store's file
        // is missing.
        return null;
    }

    /// <summary>
    /// Sets settings
    /// </summary>
    /// <param name="settings">Settings to set</param>
    public void SetSettings(ISettings settings)
    {
        if (settings == null)
        {
            ideaLogger.LogError($"{nameof(PersistentApplicationSettings)}.{nameof(SetSettings)} failed - settings are null.");
            return;
        }

        ideaLogger.LogDebug($"method:{nameof(SetSettings)}; type '{settings.GetType().Name}'");

        foreach (IPersistentSettings<ISettings> persistentSettings in this.settingsList)
        {
            // The type comes from the settings object itself; when no store matches, the method
            // returns without logging or saving anything.
            if (persistentSettings.GetSettingsType().Equals(settings.GetSettingsType()))
            {
                persistentSettings.SaveSettings(settings);
                return;
            }
        }
    }

}
