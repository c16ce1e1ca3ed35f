/*
 * Persists settings objects as XML template files and keeps a parallel config of template names
 * and default flags through SettingsTemplatesConfigHandler. Creation serializes through the IO
 * helper and registers the name only after a successful write; rename and delete change the file
 * first and the config afterwards. Listing starts with factory entries built from the design code
 * name, then adds on-disk user templates only when the config knows them. Loading deserializes a
 * file matched by exact name, using the type mapped from the settings type. Both path builders and
 * the config handler share templateDir.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVENO.ApplicationSettings;
using GALVENO.Common;
using SyneLin.WsLibCssService;
using PrideZa.SettingsStore.BasicTypes;
using GALVENO.Units;
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using PrideZa.SettingsStore.Services_Refactor;

namespace PrideZa.SettingsStore.Services
{
	/// <summary>
	/// Stores each template as an XML file under
	/// LocalApplicationData\SYNELIN\templateDir\settingsType\codeType, and tracks names and
	/// default flags through the config handler, so the files and the config must be kept in step.
	/// </summary>
	public class TemplatesOnDisk : ISettingsTemplateRepository
	{
		private readonly IIdeaLogger ideaLogger;
		/// <summary>
		/// Folder segment placed under SYNELIN in every path; the same value goes to the config
		/// handler, so files and config refer to one location.
		/// </summary>
		private string templateDir;

		ISettingsTemplatesIOHelper settingsTemplatesIOHelper;
		SettingsTemplatesConfigHandler configHandler;

		public TemplatesOnDisk(string templateDir)
		{
			ideaLogger = IdeaDiagnostics
							.GetLogger("prideza.settingsstore.services.templatesondisk");
			this.templateDir = templateDir;

			settingsTemplatesIOHelper = new SettingsTemplatesIOHelper();
			configHandler = new SettingsTemplatesConfigHandler(templateDir);
		}

		/// <summary>
		/// Does nothing for null settings or when a file with the resulting name already exists, so
		/// an existing template is never overwritten and its config entry is left as it is.
		/// </summary>
		public void CreateSettingsTemplate(ISettings settings, CodeType codeType, string templateName = null, bool isDefault = false)
		{
			ideaLogger.LogDebug($"method:{nameof(CreateSettingsTemplate)}; type of settings = '{settings?.GetType().Name}', codeType = {codeType}, templateName = {templateName}, isDefault = {isDefault}");

			if (settings != null)
			{
				// The unit-system suffix is used only when templateName is null, which gives names
				// such as "Factory settings template X - Metric"; a non-null templateName drops it.
				string appendix = settings.UnitSystem == EUnitSystem.Undefined ? string.Empty : " - " + settings.UnitSystem.ToString();
				// With templateName null, design code name X and UnitSystem Undefined, the file
				// becomes 'Factory settings template X.ideasettings' because the appendix is
				// empty.
				string settingsTemplateFilePath = CreateSettingsTemplateFilePath(settings.GetSettingsType(), codeType, templateName, appendix);

				if (!File.Exists(settingsTemplateFilePath))
				{
					var directoryPath = Path.GetDirectoryName(settingsTemplateFilePath);
					// A missing directory is logged as an error but then created, so the write
					// still proceeds.
					if (!Directory.Exists(directoryPath))
					{
						ideaLogger.LogError($"{nameof(TemplatesOnDisk)}.{nameof(CreateSettingsTemplate)} - directory {directoryPath} in path:{settingsTemplateFilePath} does not exist'");
						Directory.CreateDirectory(directoryPath);
					}

					// The config entry is added only when the helper reports success. Its name is
					// the file name without extension, which is what listing and loading match
					// against.
					bool isWriteSucceeded = settingsTemplatesIOHelper.SerializeData(settings, settingsTemplateFilePath);
					if (isWriteSucceeded)
					{
						// Update the config file
						configHandler.UpdateDefaultTemplatesConfigFile(settings.GetSettingsType(), codeType, new SettingsTemplateConfigItem
						{
							Name = Path.GetFileNameWithoutExtension(settingsTemplateFilePath),
							IsDefault = isDefault
						}, configHandler.AddSettingsTemplateInfo);
					}
				}
			}
		}

		/// <summary>
		/// Touches only the config; no template file is read or written. A null
		/// settingsTemplateInfo throws when the log message reads its Name.
		/// </summary>
		public void SetSettingsTemplateAsDefault(SettingsType settingsType, CodeType codeType, ISettingsTemplateInfo settingsTemplateInfo)
		{
			ideaLogger.LogDebug($"method:{nameof(SetSettingsTemplateAsDefault)}; type of settings = '{settingsType}', codeType = {codeType}, templateName = {settingsTemplateInfo.Name}");

			configHandler.UpdateDefaultTemplatesConfigFile(settingsType, codeType, MapToSettingsConfigItem(settingsTemplateInfo), configHandler.SetSettingsTemplateInfoAsDefault);
		}

		/// <summary>
		/// Returns factory entries first, marked top-level, followed by user templates found both
		/// on disk and in the config, marked not top-level with an undefined unit system.
		/// </summary>
		public List<SettingsTemplateInfo> GetSettingsTemplates(SettingsType settingsType, CodeType codeType, EUnitSystem initialUnitSystem)
		{
			// Null means no config data for this settings and code type; it decides the factory
			// defaults below and suppresses user templates entirely.
			var defaultsFromConfig = configHandler.GetSettingTemplateDefaults(settingsType, codeType);
			bool ifDefaultsFromConfigAreAvailable = defaultsFromConfig != null;

			var factory = new PrideZa.SettingsStore.SettingsFactory.SettingsFactoryCreator(codeType).CreateSettingsFactory();
			var designCodeName = factory.GetDesignCodeName();

			var list = new List<SettingsTemplateInfo>();
			switch (settingsType)
			{
				case SettingsType.Cost:
					// The single factory entry is default when there is no config or no config
					// item is default. For example, config items A (not default) and B (default)
					// make it non-default.
					list.Add(new SettingsTemplateInfo(
						name: "Factory settings template " + designCodeName,
						isDefault: ifDefaultsFromConfigAreAvailable == false ||
									 !defaultsFromConfig.Any(t => t.IsDefault),
						isToplevel: true,
						unitSystem: EUnitSystem.Undefined));
					break;
				case SettingsType.PreDesign:
					var metricTemplateName = "Factory settings template " + designCodeName + " - Metric";
					// With config, a factory entry is default only if a config item with exactly
					// its name says so, and a missing item gives false. Without config,
					// initialUnitSystem picks one, and Undefined makes neither default.
					var isMetricTemplateDefault = ifDefaultsFromConfigAreAvailable 
						? defaultsFromConfig.Find(t => t.Name.Equals(metricTemplateName))?.IsDefault ?? false
						: initialUnitSystem == EUnitSystem.Metric; 

					list.Add(new SettingsTemplateInfo(
						name: metricTemplateName,
						isDefault: isMetricTemplateDefault,
						isToplevel: true,
						unitSystem: EUnitSystem.Metric));

					var imperialTemplateName = "Factory settings template " + designCodeName + " - Imperial";
					var isImperialTemplateDefault = ifDefaultsFromConfigAreAvailable 
						? defaultsFromConfig.Find(t => t.Name.Equals(imperialTemplateName))?.IsDefault ?? false
						: initialUnitSystem == EUnitSystem.Imperial;
					list.Add(new SettingsTemplateInfo(
						name: imperialTemplateName,
						isDefault: isImperialTemplateDefault,
						isToplevel: true,
						unitSystem: EUnitSystem.Imperial));

					// Update the config file
					configHandler.UpdateDefaultTemplatesConfigFile(SettingsType.PreDesign, codeType, new SettingsTemplateConfigItem
					{
						Name = metricTemplateName,
						IsDefault = isMetricTemplateDefault
					}, configHandler.AddSettingsTemplateInfo);

					// Update the config file
					configHandler.UpdateDefaultTemplatesConfigFile(SettingsType.PreDesign, codeType, new SettingsTemplateConfigItem
					{
						Name = imperialTemplateName,
						IsDefault = isImperialTemplateDefault
					}, configHandler.AddSettingsTemplateInfo);
					break;
				case SettingsType.ConcreteFireDesign:
				case SettingsType.SteelFireDesign:
				case SettingsType.LoadExtremes:
					list.Add(new SettingsTemplateInfo(
						name: "Factory settings template " + designCodeName,
						isDefault: ifDefaultsFromConfigAreAvailable == false ||
									 !defaultsFromConfig.Any(t => t.IsDefault),
						isToplevel: true,
						unitSystem: EUnitSystem.Undefined));
					break;
				// Code settings get no factory entry, so only user templates can appear.
				case SettingsType.Code:
					break;
			}

			var fullPathToTemplates = GetTemplateDirectoryFullPath(settingsType, codeType);
			ideaLogger.LogDebug($"method:{nameof(GetSettingsTemplates)}; type of settings = '{settingsType}', codeType = {codeType}");

			// Both conditions must hold. The non-short-circuit & evaluates both sides but still
			// requires a config, so with no config even existing files are not listed.
			if (Directory.Exists(fullPathToTemplates) & ifDefaultsFromConfigAreAvailable)
			{
				var allFilesPaths = Directory.GetFiles(fullPathToTemplates, "*.ideasettings");

				if (allFilesPaths.Length > 0)
				{
					foreach (var filePath in allFilesPaths)
					{
						var fileName = Path.GetFileNameWithoutExtension(filePath);
						// Files without a matching config entry, such as one copied in by hand,
						// are skipped; the match is exact and case-sensitive.
						var configItem = defaultsFromConfig.Find(t => t.Name == fileName);

						if (configItem != null)
						{
							list.Add(new SettingsTemplateInfo(
								name: fileName,
								isDefault: configItem.IsDefault,
								isToplevel: false,
								unitSystem: EUnitSystem.Undefined));
						}
					}
				}
			}

			return list;
		}

		/// <summary>
		/// Returns null when no file matches or the deserialized object is not ISettings. A missing
		/// directory or name makes the path empty, which File.Exists rejects, so the warning branch
		/// runs.
		/// </summary>
		public ISettings GetSettingsFromTemplate(SettingsType settingsType, CodeType codeType, string templateName)
		{
			// The lookup matches the file name without its extension exactly.
			var fileFullPath = GetSettingsTemplateFilePath(settingsType, codeType, templateName);
			
			ideaLogger.LogDebug($"method:{nameof(GetSettingsFromTemplate)}; type of settings = '{settingsType}', codeType = {codeType}, templateName = '{templateName}', " +
				$"settingsTemplateFilePath = '{fileFullPath}'");

			if (File.Exists(fileFullPath))
			{
				object settingsObject = null;

				using (var exclusiveSettingsTemplateStream = new ExclusiveFileStream(fileFullPath, FileMode.OpenOrCreate, FileOptions.None))
				{
					var settingsTypeObj = GetSettingsType(settingsType);
					XmlSerializer serializerSettingsType = new XmlSerializer(settingsTypeObj);

					settingsObject = serializerSettingsType.Deserialize(exclusiveSettingsTemplateStream);
					Convert.ChangeType(settingsObject, settingsTypeObj);					
				}

				return settingsObject as ISettings; 
			}
			else
			{
				ideaLogger.LogWarning($"Template '{fileFullPath}' doesn't exist");
			}

			return null;
		}

		/// <summary>
		/// Builds both paths directly with the .ideasettings extension. File.Move throws if the old
		/// file is missing or the new name already exists, and the config is then left unchanged
		/// because the rename call is never reached.
		/// </summary>
		public void RenameSettingsTemplate(SettingsType settingsType, CodeType codeType, string oldTemplateName, string newTemplateName)
		{
			ideaLogger.LogDebug($"method:{nameof(RenameSettingsTemplate)}; type of settings = '{settingsType}', " +
				$"', codeType = {codeType}', {nameof(oldTemplateName)} ='{oldTemplateName}', {nameof(newTemplateName)} = '{newTemplateName}'");

			var fullPathToTemplates = GetTemplateDirectoryFullPath(settingsType, codeType);

			var existingTemlateName = Directory.GetFiles(fullPathToTemplates, "*")
											.Select(Path.GetFileName).ToList()
											.FirstOrDefault((templateName) => Path.GetFileNameWithoutExtension(templateName).Equals(oldTemplateName));
			var oldTemplateFullPath = fullPathToTemplates + "\\" + oldTemplateName + ".ideasettings";
			var newTemplateFullPath = fullPathToTemplates + "\\" + newTemplateName + ".ideasettings";

			File.Move(sourceFileName: oldTemplateFullPath, destFileName: newTemplateFullPath);

			// Update the config File to match the new template name.
			configHandler.RenameDefaultTemplatesConfigFile(settingsType, codeType, oldTemplateName, newTemplateName);
		}

		/// <summary>
		/// The config entry is removed only when the file existed; a missing file only logs a
		/// warning and leaves any config entry in place.
		/// </summary>
		public void DeleteSettingsTemplate(SettingsType settingsType, CodeType codeType, string templateName)
		{
			ideaLogger.LogDebug($"method:{nameof(DeleteSettingsTemplate)}; type of settings = '{settingsType}', " +
				$"', codeType = {codeType}', {nameof(templateName)} ='{templateName}'");

			var tempateFullPath = GetTemplateDirectoryFullPath(settingsType, codeType) + "\\" + templateName + ".ideasettings";
			if (File.Exists(tempateFullPath))
			{
				File.Delete(tempateFullPath);
				configHandler.DeleteDefaultTemplatesConfigFile(settingsType, codeType, templateName);				
			}
			else
			{
				ideaLogger.LogWarning("TemplatesOnDisk.DeleteSettingsTemplate failed - file does not exist.");
			}
		}

		/// <summary>
		/// For PreDesign and a code type C, the result ends in
		/// \SYNELIN\&lt;templateDir&gt;\PreDesign\C. This is the same layout
		/// CreateSettingsTemplateFilePath uses, so created files are found here.
		/// </summary>
		private string GetTemplateDirectoryFullPath(SettingsType settingsType, CodeType codeType)
		{
			string localAppDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			return $"{localAppDataPath}\\SYNELIN\\{templateDir}\\{settingsType.ToString()}\\{codeType.ToString()}";
		}

		/// <summary>
		/// The appendix is used only for generated factory names; a supplied templateName is taken
		/// as is, and a null appendix concatenates as empty.
		/// </summary>
		private string CreateSettingsTemplateFilePath(SettingsType settingsType, CodeType codeType, string templateName, string appendix = null)
		{
			string localAppDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

			var factory = new PrideZa.SettingsStore.SettingsFactory.SettingsFactoryCreator(codeType).CreateSettingsFactory();			
			var designCodeName = factory.GetDesignCodeName();
			string name = templateName != null ? templateName : "Factory settings template " + designCodeName + appendix;
			const string extension = ".ideasettings";

			return $"{localAppDataPath}\\SYNELIN\\{templateDir}\\{settingsType}\\{codeType}\\{name}{extension}";
		}

		/// <summary>
		/// Returns the empty string when the directory is missing or no file name, ignoring its
		/// extension, equals fileName; a null fileName therefore finds nothing.
		/// </summary>
		private string GetSettingsTemplateFilePath(SettingsType settingsType, CodeType codeType, string fileName = null)
		{
			var fullPathToTemplates = GetTemplateDirectoryFullPath(settingsType, codeType);
			if (!Directory.Exists(fullPathToTemplates))
				return string.Empty;
			var foundTemaplatePath = Directory.GetFiles(fullPathToTemplates, "*")
											.Select(Path.GetFileName).ToList()
											.FirstOrDefault((st) => Path.GetFileNameWithoutExtension(st).Equals(fileName));

			if (String.IsNullOrEmpty(foundTemaplatePath))
				return string.Empty;

			return fullPathToTemplates + "\\" + foundTemaplatePath;
		}

		/// <summary>
		/// Maps each settings kind to the concrete class XmlSerializer needs; unlisted values yield
		/// null.
		/// </summary>
		private Type GetSettingsType(SettingsType settingsType)
		{
			switch (settingsType)
			{
				case SettingsType.Code:
					return typeof(GALVENO.ApplicationSettings.Code.CodeSettings);
				case SettingsType.Cost:
					return typeof(GALVENO.ApplicationSettings.Cost.CostSettings);
				case SettingsType.PreDesign:
					return typeof(GALVENO.ApplicationSettings.PreDesign.PDSettings);
				case SettingsType.SteelFireDesign:
					return typeof(GALVENO.ApplicationSettings.FireDesign.SteelFireDesignSettings);
				case SettingsType.ConcreteFireDesign:
					return typeof(GALVENO.ApplicationSettings.FireDesign.ConcreteFireDesignSettings);
				case SettingsType.LoadExtremes:
					return typeof(GALVENO.ApplicationSettings.LoadExtremes.LoadExtremesSettings);
				default:
					return null;
			}
		}

		/// <summary>
		/// Copies only Name and IsDefault into the config item.
		/// </summary>
		private SettingsTemplateConfigItem MapToSettingsConfigItem(ISettingsTemplateInfo settingsTemplateInfo)
		{
			return new SettingsTemplateConfigItem
			{
				Name = settingsTemplateInfo.Name,
				IsDefault = settingsTemplateInfo.IsDefault
			};
		}
	}
}
