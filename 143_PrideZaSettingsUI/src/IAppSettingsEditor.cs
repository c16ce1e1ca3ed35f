using GALVENO.ProjectData;

namespace PrideZa.SettingsUI
{
    /// <summary>
    /// Opens an editor over the given settings; callers use the result to tell whether anything
    /// changed.
    /// </summary>
    public interface IAppSettingsEditor
    {
        /// <summary>
        /// Edits the settings
        /// </summary>
        /// <param name="appSettingsService">The settings</param>
        /// <returns>Returns true if settings were edited</returns>
        bool EditSettings(IAppSettings appSettingsService);
    }
}
