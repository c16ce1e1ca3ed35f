/*
 * Keeps, for each settings type and code type, an XML list of settings template entries on disk,
 * and edits it by reading, changing and rewriting the whole list. GetSettingTemplateDefaults loads
 * the list and returns null when the file is missing or cannot be read as XML. The rename, delete
 * and update methods each load the list, change it and hand the full list to the IO helper, which
 * replaces the file. UpdateDefaultTemplatesConfigFile takes AddSettingsTemplateInfo or
 * SetSettingsTemplateInfoAsDefault as its edit step. Every path comes from
 * GetDefaultTemplateConfigFilePath, so all methods of one instance work inside the templateDir
 * folder given to the constructor.
 */
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using GALVENO.ApplicationSettings;
using System.Xml.Serialization;

namespace PrideZa.SettingsStore.Services_Refactor
{
	public class SettingsTemplatesConfigHandler
	{
		readonly IIdeaLogger ideaLogger;
		/// <summary>
		/// Folder name placed under the SYNELIN folder in every config path; it is set once, in the
		/// constructor.
		/// </summary>
		private string templateDir;
		/// <summary>
		/// Writes each edited list back to disk; the constructor fills it with a
		/// SettingsTemplatesIOHelper.
		/// </summary>
		private ISettingsTemplatesIOHelper settingsTemplatesIOHelper;

		public SettingsTemplatesConfigHandler(string templateDir)
		{
			ideaLogger = IdeaDiagnostics.GetLogger("prideza.settingsstore.services_refactor.settingstemplatesconfighandler");
			this.templateDir = templateDir;
			settingsTemplatesIOHelper = new SettingsTemplatesIOHelper();
		}

		/// <summary>
		/// The action edits the loaded list in place, for example AddSettingsTemplateInfo or
		/// SetSettingsTemplateInfoAsDefault. When the file is missing or cannot be deserialized, the action
		/// is skipped and the file is rewritten holding only the given item.
		/// </summary>
		public void UpdateDefaultTemplatesConfigFile(SettingsType settingsType, SyneLin.WsLibCssService.CodeType codeType, SettingsTemplateConfigItem settingsTemplateInfo, Action<List<SettingsTemplateConfigItem>, SettingsTemplateConfigItem> action)
		{
			ideaLogger.LogDebug($"method:UpdateDefaultTemplatesConfigFile; type of settings = '{settingsType}', codeType = {codeType}, settingsTemplateInfoName = {settingsTemplateInfo.Name}, isDefault = {action.Method.Name}");
			List<SettingsTemplateConfigItem> settingsTemplateConfigItems = GetSettingTemplateDefaults(settingsType, codeType);
			string defaultTemplateConfigFilePath = GetDefaultTemplateConfigFilePath(settingsType, codeType);
			// A null list means the file is missing or failed to deserialize, so the file is
			// recreated holding only the given item.
			if (settingsTemplateConfigItems == null)
			{
				settingsTemplatesIOHelper.SerializeData(new List<SettingsTemplateConfigItem>() { settingsTemplateInfo }, defaultTemplateConfigFilePath);
				return;
			}

			// When the list loaded, the file is read again through ExclusiveFileStream and the
			// action edits that fresh copy. The using block ends before SerializeData opens the
			// same path with FileMode.Create, so this method is no longer holding the file when
			// the write starts.
			if (File.Exists(defaultTemplateConfigFilePath))
			{
				settingsTemplateConfigItems = new List<SettingsTemplateConfigItem>();
				using (var stream = new ExclusiveFileStream(defaultTemplateConfigFilePath, FileMode.OpenOrCreate, FileOptions.None))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(List<SettingsTemplateConfigItem>));
					settingsTemplateConfigItems = (List<SettingsTemplateConfigItem>)serializer.Deserialize(stream);
					action(settingsTemplateConfigItems, settingsTemplateInfo);
				}
				settingsTemplatesIOHelper.SerializeData(settingsTemplateConfigItems, defaultTemplateConfigFilePath);
			}
		}

		/// <summary>
		/// Adds the item only when no entry already has the same Name, so adding "A" twice leaves
		/// one "A"; names are compared as exact, case-sensitive strings.
		/// </summary>
		public void AddSettingsTemplateInfo(List<SettingsTemplateConfigItem> data, SettingsTemplateConfigItem item)
		{
			var items = data.Find(d => d.Name == item.Name);
			if (items == null)
				data.Add(item);
		}
		/// <summary>
		/// Sets IsDefault to true on every entry whose Name equals the item's name and to false on
		/// all others. When no name matches, every entry ends up non-default, and the item itself
		/// is never added.
		/// </summary>
		public void SetSettingsTemplateInfoAsDefault(List<SettingsTemplateConfigItem> data, SettingsTemplateConfigItem item)
		{
			foreach (var d in data)
			{
				d.IsDefault = d.Name == item.Name ? true : false;
			}
		}

		/// <summary>
		/// Renames every entry named oldTemplateName, not only the first, then rewrites the file;
		/// nothing is written when the file is missing or unreadable.
		/// </summary>
		public void RenameDefaultTemplatesConfigFile(SettingsType settingsType, SyneLin.WsLibCssService.CodeType codeType, string oldTemplateName, string newTemplateName)
		{
			ideaLogger.LogDebug($"method:RenameDefaultTemplatesConfigFile; type of settings = '{settingsType}', codeType = {codeType}, oldtemplateName = {oldTemplateName}, newTemplateName = {newTemplateName}");
			List<SettingsTemplateConfigItem> settingsTemplateConfigItems = GetSettingTemplateDefaults(settingsType, codeType);
			if (settingsTemplateConfigItems != null)
			{
				foreach (SettingsTemplateConfigItem item in settingsTemplateConfigItems)
				{
					if (item.Name == oldTemplateName)
						item.Name = newTemplateName;
				}
				string templateConfigFilePath = GetDefaultTemplateConfigFilePath(settingsType, codeType);
				settingsTemplatesIOHelper.SerializeData(settingsTemplateConfigItems, templateConfigFilePath);
			}
		}

		/// <summary>
		/// Writes back a filtered copy with no entry named templateName; when no name matches, the
		/// file is rewritten with the same entries.
		/// </summary>
		public void DeleteDefaultTemplatesConfigFile(SettingsType settingsType, SyneLin.WsLibCssService.CodeType codeType, string templateName)
		{
			ideaLogger.LogDebug($"method:DeleteDefaultTemplatesConfigFile; type of settings = '{settingsType}', codeType = {codeType}, templateName = {templateName}");
			List<SettingsTemplateConfigItem> settingsTemplateConfigItems = GetSettingTemplateDefaults(settingsType, codeType);
			if (settingsTemplateConfigItems != null)
			{
				List<SettingsTemplateConfigItem> newList = settingsTemplateConfigItems.Where(d => d.Name != templateName).ToList();
				string templateConfigFilePath = GetDefaultTemplateConfigFilePath(settingsType, codeType);
				settingsTemplatesIOHelper.SerializeData(newList, templateConfigFilePath);
			}
		}

		/// <summary>
		/// Get Setting Template Defaults from CONFIG
		/// </summary>
		public List<SettingsTemplateConfigItem> GetSettingTemplateDefaults(SettingsType settingsType, SyneLin.WsLibCssService.CodeType codeType)
		{
			ideaLogger.LogDebug($"method:GetSettingTemplateDefaults; type of settings = '{settingsType}', codeType = {codeType}");
			// Check in config file
			string filePath = GetDefaultTemplateConfigFilePath(settingsType, codeType);
			// XmlSerializer reports malformed XML by throwing InvalidOperationException, so that
			// case returns null just like a missing file; exceptions of other types are not caught
			// here and reach the caller.
			if (File.Exists(filePath))
			{
				try
				{
					// Read from config file
					using (var stream = new ExclusiveFileStream(filePath, FileMode.OpenOrCreate, FileOptions.None))
					{
						XmlSerializer serializer = new XmlSerializer(typeof(List<SettingsTemplateConfigItem>));
						var xmlDeserializedObject = (List<SettingsTemplateConfigItem>)serializer.Deserialize(stream);
						return xmlDeserializedObject;
					}
				}
				catch (InvalidOperationException)
				{
					ideaLogger.LogInformation("method:GetSettingTemplateDefaults: Config settings template items failed to deserialize (template items will be restored)");
					return null;
				}
			}
			// Config file does not exist
			ideaLogger.LogInformation("method:GetSettingTemplateDefaults: Config file doesn't exist");
			return null;
		}

		/// <summary>
		/// Builds the path under the user's local application data folder, with hard-coded
		/// backslashes. Enums print their member names, so templateDir "T", settings type X and
		/// code type AISC give "&lt;LocalAppData&gt;\SYNELIN\T\X\AISC\defaults.ideaSettingsConfig".
		/// </summary>
		private string GetDefaultTemplateConfigFilePath(SettingsType settingsType, SyneLin.WsLibCssService.CodeType codeType)
		{
			string appPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			return $"{appPath}\\SYNELIN\\{templateDir}\\{settingsType}\\{codeType}" + "\\defaults.ideaSettingsConfig";
		}
	}
}
