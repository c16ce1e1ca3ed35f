using System.Collections.Generic;

using SyneLin.WsLibCssService;
using GALVENO.ApplicationSettings;
using PrideZa.SettingsStore.BasicTypes;
using GALVENO.Units;

namespace PrideZa.SettingsStore.Services;

/// <summary>
/// Represents the repository which allows to read and save settings templates (json files) from/to local directory.
/// </summary>
public interface ISettingsTemplateRepository
{   
    /// <summary>
    /// Creates a new settings template.
    /// </summary>
    /// <param name="settings">The ISettings object to serialize.</param>
    /// <param name="codeType">The design code of the ISettings. </param>
    /// <param name="templateName">The name of the new settings template.</param>
    /// <param name="isDefault">(Optional, default false) Identifies whether the new settings template is the default settings template.</param>
    void CreateSettingsTemplate(ISettings settings, CodeType codeType, string templateName = null, bool isDefault = false);

    /// <summary>
    /// Makes the given template the default one for its settings type and design code.
    /// </summary>
    void SetSettingsTemplateAsDefault(SettingsType settingsType, CodeType codeType, ISettingsTemplateInfo settingsTemplateInfo);

    /// <summary>
    /// Returns all settings templates stored in the local directory.
    /// </summary>
    /// <param name="settingsType">Type of the settingsType.</param>
    /// <param name="codeType">The design code.</param>
    /// <returns>
    /// The list of the settings templates.
    /// </returns>
    List<SettingsTemplateInfo> GetSettingsTemplates(SettingsType settingsType, CodeType codeType, EUnitSystem defaultUnitSystem = EUnitSystem.Metric);

    /// <summary>
    /// Returns a settings deserialized from the given settings template.
    /// </summary>
    /// <param name="settingsType">Type of the settings to retrieve.</param>
    /// <param name="codeType">The design code of the settings to retrieve.</param>
    /// <param name="templateName">The name of the settings template.</param>
    ISettings GetSettingsFromTemplate(SettingsType settingsType, CodeType codeType, string templateName);

    /// <summary>
    /// Renames the given settings template.
    /// </summary>
    /// <param name="settingsType">Type of the renamed settings.</param>
    /// <param name="codeType">The design code of the renamed settings.</param>
    /// <param name="oldTemplateName">The name of the settings template to rename. Must not be the factory template name.</param>
    /// <param name="newTemplateName">The new name of the settings template.</param>
    void RenameSettingsTemplate(SettingsType settingsType, CodeType codeType, string oldTemplateName, string newTemplateName);

    /// <summary>
    /// Deletes the given settings template.
    /// </summary>
    /// <param name="settingsType">Type of the deleted settings.</param>
    /// <param name="codeType">The design code of the deleted settings.</param>
    /// <param name="templateName">The name of the settings template to delete. Must not be the factory template name.</param>
    void DeleteSettingsTemplate(SettingsType settingsType, CodeType codeType, string templateName);
}
