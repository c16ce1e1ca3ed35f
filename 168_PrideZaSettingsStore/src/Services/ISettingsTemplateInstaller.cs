/*
 * Declares creating the settings template directories under a given template directory.
 */
namespace PrideZa.SettingsStore.Services;

public interface ISettingsTemplateInstaller
{           
    void CreateSettingsTemplateDirectories(string templateDir);
}
