/*
 * Reads and writes the user's settings file under the roaming application data folder. It points
 * the injected FileProvider at that path and delegates each call to it. Every method sets the path
 * before delegating, so the call reaches this file even if the FileProvider's Path was changed in
 * the meantime. After each write, the logo bytes, if the written items contain them, are also
 * written to a separate logo file whose path comes from CustomerLogoHelpers.
 */
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Providers;

public class WindowsUserProvider : IProvider
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("sharedsettings.windowsuserprovider", loggerCreationOptions: LoggerCreationOptions.Singleton);
    /// <summary>
    /// Exact key string that the write methods look up to find the logo bytes. The lookup passes it
    /// straight to a dictionary keyed by Key, which relies on a conversion from string to Key.
    /// </summary>
    private const string LogoSettingKey = "Customization/Localization/Logo@01";
    /// <summary>
    /// Computed once per instance when the field is initialized, from the current user's roaming
    /// application data folder.
    /// </summary>
    private readonly string userSettingsFilePath = Path.Combine(Environment.GetFolderPath(
        Environment.SpecialFolder.ApplicationData), "SYNELIN", $"user_settings.json");

    private readonly FileProvider fileProvider;

    public WindowsUserProvider(FileProvider fileProvider)
    {
        this.fileProvider = fileProvider;
    }

    public List<object> Fetch(SortedSet<KeyWithType> keys)
    {
        fileProvider.Path = userSettingsFilePath;
        return fileProvider.Fetch(keys);
    }

    public Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default)
    {
        ideaLogger.LogDebug("{Provider} fetching async settings items {Count} from {Path}", nameof(WindowsUserProvider), keys.Count, userSettingsFilePath);
        fileProvider.Path = userSettingsFilePath;
        ideaLogger.LogDebug("Calling FileProvider to fetch async Setting items from {Path}", userSettingsFilePath); 
        return fileProvider.FetchAsync(keys, cancellationToken);
    }

    public SortedDictionary<Key, object> FetchAll()
    {
        ideaLogger.LogDebug("{Provider} fetching all settings items from {Path}", nameof(WindowsUserProvider), userSettingsFilePath);
        fileProvider.Path = userSettingsFilePath;
        ideaLogger.LogDebug("Calling FileProvider to fetch async Setting items from {Path}", userSettingsFilePath);
        return fileProvider.FetchAll();
    }

    public async Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default)
    {
        ideaLogger.LogDebug("{Provider} fetching all settings items from {Path}", nameof(WindowsUserProvider), userSettingsFilePath);
        fileProvider.Path = userSettingsFilePath;
        ideaLogger.LogDebug("Calling FileProvider to fetch async Setting items from {Path}", userSettingsFilePath);
        return await fileProvider.FetchAllAsync(cancellationToken);
    }

    public void Write(SortedDictionary<Key, object> items)
    {
        fileProvider.Path = userSettingsFilePath;
        fileProvider.Write(items);
        // Runs only after FileProvider.Write returns, so if that write throws, the logo file is
        // left untouched.
        SaveCustomerLogoToObsoleteLocationIfNeeded(items);
    }

    /// <summary>
    /// The logo file is written synchronously, and only after the awaited file write has completed.
    /// </summary>
    public async Task WriteAsync(SortedDictionary<Key, object> items, CancellationToken cancellationToken = default)
    {
        ideaLogger.LogDebug("{Provider} writing async settings items {Count} by FileProvider to file on {Path}", nameof(WindowsUserProvider), items.Count, userSettingsFilePath);
        fileProvider.Path = userSettingsFilePath;
        ideaLogger.LogDebug("Calling FileProvider to write async Setting items from {Path}", userSettingsFilePath);
        await fileProvider.WriteAsync(items, cancellationToken);
        SaveCustomerLogoToObsoleteLocationIfNeeded(items);
    }

    /// <summary>
    /// Returns early when the written items lack the logo key, so writes without a logo leave the
    /// logo file as it is. The value is cast to byte[], so a value of any other type throws
    /// InvalidCastException.
    /// </summary>
    private static void SaveCustomerLogoToObsoleteLocationIfNeeded(SortedDictionary<Key, object> items)
    {
        // save customer logo to obsolete location to retain backward compatibility
        if (!items.TryGetValue(LogoSettingKey, out var bytes))
            return;
        byte[] bytesValue = (byte[])bytes;
        // FileMode.Create creates the file or truncates an existing one, so afterwards the file
        // holds exactly the new bytes.
        using (FileStream logoFile = new FileStream(CustomerLogoHelpers.GetCustomerLogoFilePath(), FileMode.Create, FileAccess.Write))
        {
            // Writes the whole array from offset 0 in a single call; the using block closes the
            // stream even if the write throws.
            logoFile.Write(((byte[])bytesValue), 0, ((byte[])bytesValue).Length);
        }
    }
}
