using System;
using GALVENO.ApplicationSettings;

namespace PrideZa.SettingsStore.Services;
/// <summary>
/// Event args for general settings
/// </summary>
public class SettingsChangeEventArgs<T> : EventArgs where T : ISettings
{
    /// <summary>
    /// Initializes the event args with the changed settings
    /// </summary>
    /// <param name="settings"></param>
    public SettingsChangeEventArgs(T settings)
    {
        Settings = settings;
    }

    /// <summary>
    /// Gets the changed settings
    /// </summary>
    public T Settings { get; }
}
