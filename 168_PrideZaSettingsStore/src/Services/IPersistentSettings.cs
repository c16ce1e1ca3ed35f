using GALVENO.ApplicationSettings;
using PrideZa.Diagnostics.TraceLog;
using PrideZa.Public;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsStore.Services_Refactor;
using System;

namespace PrideZa.SettingsStore.Services;

/// <summary>
/// Provides common operations for temporary working settings (local settings).
/// </summary>
/// <typeparam name="T">The ISettings type of the settings persistent object. </typeparam>
public interface IPersistentSettings<out T> where T : ISettings
{  
    /// <summary>
    /// Raised when the persisted settings change; the arguments carry the settings as ISettings.
    /// </summary>
    event EventHandler<SettingsChangeEventArgs<ISettings>> SettingsChangeEvent;

    /// <summary>
    /// Returns settings specific for the current application state saved in a local directory.
    /// </summary>
    /// <param name="useCache">User cached data</param>
    T GetSettings(bool useCache = true);

    /// <summary>
    /// Saved the given settings into a local directory.
    /// </summary>
    /// <param name="settings">The settings to be saved.</param>
    void SaveSettings(ISettings settings);

    /// <summary>
    /// Returns the settings area these persistent settings belong to.
    /// </summary>
    SettingsType GetSettingsType();
}
