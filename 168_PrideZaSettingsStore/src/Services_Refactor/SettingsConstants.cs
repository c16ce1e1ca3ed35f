/*
 * Shared string constants for settings templates: factory and default names, settings names, and
 * the file name and extensions for template files and their defaults configuration.
 */
namespace PrideZa.SettingsStore.Services_Refactor;

public static class SettingsConstants
{
    public const string  FactoryStr = "Factory";

    public const string DefaultStr = "default";

    public const string ApplicationSettingsStr = "ApplicationSettings";

    public const string FactorySettingsTemplateStr = "Factory settings template";

    public const string SettingsStr = "Settings";

    public const string SettingsExtension = ".ideasettings";

    /// <summary>
    /// Together with DefaultTemplateSettingsConfigFileExtension this forms the file name
    /// defaults.ideaSettingsConfig.
    /// </summary>
    public const string DefaultTemplateSettingsConfigFilename = "defaults";

    public const string DefaultTemplateSettingsConfigFileExtension = ".ideaSettingsConfig";

    public const string DefaultValueHeader = "DefaultValueHeader";
}
