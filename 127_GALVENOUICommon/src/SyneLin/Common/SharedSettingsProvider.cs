using System;
using System.Configuration;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Xml;
using System.Runtime.CompilerServices;
using PrideZa.Diagnostics;

namespace SyneLin.Common
{
	/// <summary>
	/// Shared ApplicationSettingsBase provider - stores user settings outside user application settings  (...../Application Data/SYNELIN/Product/Version/..)
	/// </summary>
	public class SharedSettingsProvider : SettingsProvider, IApplicationSettingsProvider
	{
		#region Constants
		private const string ROOT = "Settings";
		private const string COMPANY_NAME = "SYNELIN";
		private const string PRODUCT_NAME = "PrideZa";
		private const string USER_CONFIG = "user.config";
		private const string ROAMING_CONFIG = "roaming.config";
		#endregion
		#region Fields
		private object myLock = new object();
		private string myPrevRoamingConfigFileName;
		private string myPrevLocalConfigFileName;
		private static XmlDocument myRoamingSettingsXML;
		private static XmlDocument mySettingsXML;
		private readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.ui.sharedsettings");

		#endregion
		#region SettingsProvider overrides

		public override void Initialize(string name, NameValueCollection config)
		{
			GALVENO.UI.Common.UserSettingsHelper.TestCorrectnessOfUserConfigFileAndRecoverThemIfNecessary();
			if (string.IsNullOrEmpty(name))
			{
				name = "SharedSettingsProvider";
			}
			base.Initialize(name, config);
		}

		public override string ApplicationName
		{
			get
			{
				return "SharedSettingsProvider";
			}
			set
			{
				// no need
			}
		}
		/// <summary>
		/// Every setting is read from the cached XML documents; values that are not stored fall
		/// back to the setting's default value.
		/// </summary>
		public override SettingsPropertyValueCollection GetPropertyValues(
			SettingsContext context,
			SettingsPropertyCollection collection)
		{
			string sectionName = GetSectionName(context);

			// Create new collection of values
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();

			foreach (SettingsProperty setting in collection)
			{
				// Only user-scoped settings can be stored here, so any application-scoped setting
				// stops the whole read.
				if (((Hashtable)setting.Attributes)[typeof(ApplicationScopedSettingAttribute)] is ApplicationScopedSettingAttribute)
				{
					throw new Exception("SharedSettingsProvider: An application-scoped setting was encountered but the current configuration only supports user-scoped settings.");
				}
				string propName = setting.Name; 
				SettingsPropertyValue propVal = new SettingsPropertyValue(setting);

				ReadValue(propVal, setting, sectionName);

				// A freshly read value is not dirty, otherwise it would be written back on the
				// next save.
				propVal.IsDirty = false;

				// Add property value to collection.
				values.Add(propVal);
			}
			return values;
		}
		/// <summary>
		/// Every call writes both the local and the roaming file, even when only one kind of
		/// setting changed.
		/// </summary>
		public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values)
		{
			string sectionName = GetSectionName(context);
			foreach (SettingsPropertyValue prop in values)
			{
				// update xml
				SetValue(prop, sectionName);
			}
			// save to file
			SaveSettings();
		}
		#endregion
		#region ApplicationSettingsBase Provider methods
		/// <summary>
		/// Removes the current settings group - all under e.g. Setting\DockingManager0
		/// </summary>        
		public void Reset(SettingsContext context)
		{
			// Clearing the cached documents makes the next access reload them from the files that
			// were just saved.
			string sectionName = GetSectionName(context); //GroupName
			RemoveSection(sectionName);
			SaveSettings();
			mySettingsXML = null;
			myRoamingSettingsXML = null;
		}
		/// <summary>
		/// Local and roaming settings come from different previous files, so each group is upgraded
		/// against its own file.
		/// </summary>
		public void Upgrade(SettingsContext context, SettingsPropertyCollection properties)
		{
			SettingsPropertyCollection localSettings = new SettingsPropertyCollection();
			SettingsPropertyCollection roamSettings = new SettingsPropertyCollection();
			//Separate the user settings to local and roaming
			foreach (SettingsProperty prop in properties)
			{
				if (IsRoamingSetting(prop))
					roamSettings.Add(prop);
				else
					localSettings.Add(prop);
			}
			// Do the upgrade separately on local and roaming collection
			if (roamSettings.Count > 0)
				Upgrade(context, roamSettings, true);
			if (localSettings.Count > 0)
				Upgrade(context, localSettings, false);
		}

		/// <summary>
		/// Returns old version value for setting
		/// </summary>
		public SettingsPropertyValue GetPreviousVersion(SettingsContext context, SettingsProperty property)
		{
			// When no older version folder exists, the result is a value with a null
			// PropertyValue, not an exception.
			bool isRoaming = IsRoamingSetting(property);
			string fileName = GetPreviousConfigFileName(isRoaming);
			if (!string.IsNullOrEmpty(fileName))
			{
				SettingsPropertyCollection col = new SettingsPropertyCollection();
				col.Add(property);
				return GetSettingValuesFromFile(fileName, GetSectionName(context), col)[property.Name];
			}
			return new SettingsPropertyValue(property) { PropertyValue = null };
		}
		#endregion
		#region Helpers
		/// <summary>
		/// Folder names that are not versions give null, so foreign folders are skipped during the
		/// version search.
		/// </summary>
		private Version CreateVersion(string name)
		{
			Version version = null;
			try
			{
				version = new Version(name);
			}
			catch (ArgumentException)
			{
				version = null;
			}
			catch (System.OverflowException)
			{
				version = null;
			}
			catch (FormatException)
			{
				version = null;
			}
			return version;
		}
		/// <summary>
		/// Exactly one scope attribute is required; none or both throws.
		/// </summary>
		private bool IsUserSetting(SettingsProperty setting)
		{
			bool isUserScoped= ((Hashtable)setting.Attributes)[typeof(UserScopedSettingAttribute)] is UserScopedSettingAttribute;
			bool isApplicationScoped = ((Hashtable)setting.Attributes)[typeof(ApplicationScopedSettingAttribute)] is ApplicationScopedSettingAttribute;

			if (isUserScoped & isApplicationScoped)
				throw new ConfigurationErrorsException("BothScopeAttributes");
			else if (!(isUserScoped | isApplicationScoped))
				throw new ConfigurationErrorsException("NoScopeAttributes");

			return isUserScoped;
		}
		#endregion
		#region Private
		/// <summary>
		/// Roaming setting is marked by the SettingsManageability attribute.
		/// </summary>
		/// <param name="setting"></param>
		/// <returns></returns>
		private static bool IsRoamingSetting(SettingsProperty setting)
		{
			// Return true if the user setting has the SettingsManageability attribute
			if (((Hashtable)setting.Attributes)[typeof(SettingsManageabilityAttribute)] is SettingsManageabilityAttribute)
				return true;
			// Otherwise return false (local setting)
			return false;
		}

		/// <summary>
		/// The result is cached per kind, but only when it is not empty; a failed search is
		/// repeated on the next call.
		/// </summary>
		private string GetPreviousConfigFileName(bool isRoaming)
		{
			string result = isRoaming ? myPrevRoamingConfigFileName : myPrevLocalConfigFileName; //try read memory previas
			if (string.IsNullOrEmpty(result))
			{
				var path = Path.GetDirectoryName(GetConfigFileName(isRoaming));
				Version currentVersion = CurrentVersion;
				if (currentVersion == null) return null;

				{
					Version maxVer = null;
					DirectoryInfo maxDir = null;
					string configFileNameMax = null;

					// Sibling folders of the current version folder are candidates. For example,
					// with 2.0 current and folders 1.0, 1.5, 3.0 and "temp", 1.5 is chosen.
					DirectoryInfo upperLevelDir = Directory.GetParent(path);
					if (!upperLevelDir.Exists)
						return null;
					//iterate all directories and try find max folder name = version - but should be less than the current version
					foreach (DirectoryInfo d in upperLevelDir.GetDirectories())
					{
						Version ver = CreateVersion(d.Name);
						
						if (ver != null && ver < currentVersion)
						{
							if (maxVer == null)
							{
								maxVer = ver;
								maxDir = d;
							}
							else if (ver > maxVer)
							{
								maxVer = ver;
								maxDir = d;
							}
						}
					}
					if (maxDir != null)
					{
						configFileNameMax = Path.Combine(maxDir.FullName, Path.GetFileName(GetConfigFileName(isRoaming)));
					}
					// The highest older version wins even without a config file in it; a lower
					// version that has one is not tried.
					if (File.Exists(configFileNameMax))
					{
						result = configFileNameMax;
					}
				}
				if (isRoaming)
				{
					myPrevRoamingConfigFileName = result;
				}
				else
				{
					myPrevLocalConfigFileName = result;
				}
			}
			return result;
		}

		/// <summary>
		/// Get the section name specific to this user and this version of the app - e.g. Settings\DocingManager0
		/// </summary>
		/// <returns></returns>
		private string GetSectionName(SettingsContext context)
		{
			// Note: this is mostly a copy of the code in LocalFileSettingsProvider
			string groupName = (string)context["GroupName"];
			// With a SettingsKey the section becomes "Group.Key", so several instances of one
			// settings class keep separate sections.
			string key = (string)context["SettingsKey"];
			string rawGroupName = groupName;

			// If this is a SettingsGroupName, we add on the user key name to isolate
			// these user settings.  That way other processes won't accidentally pick
			// up their settings (and it doesn't show up in their settings)
			if (!string.IsNullOrEmpty(key))
			{
				// No need to append the version - the group name will simply be {AppName}.{UserKey}
				groupName = string.Format(CultureInfo.InvariantCulture,
					"{0}.{1}",
					rawGroupName,
					key);
			}
			// Group names such as "A.B+C" are not valid element names; encoding keeps them usable
			// as XML elements and in XPath.
			return XmlConvert.EncodeLocalName(groupName);
		}

		private SettingsPropertyValueCollection GetSettingValuesFromFile(string configFileName, string sectionName, SettingsPropertyCollection properties)
		{
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();

			// An unreadable previous file yields whatever values were collected so far, possibly
			// none, instead of failing the upgrade.
			try
			{
				if (File.Exists(configFileName))
				{
					XmlDocument document = new XmlDocument();
					document.Load(configFileName);

					foreach (SettingsProperty property in properties)
					{
						var name = property.Name;
						SettingsPropertyValue value = new SettingsPropertyValue(property);

						ReadValue(document, value, property, sectionName);

						value.IsDirty = false;

						values.Add(value);
					}
				}
			}
			catch
			{
				return values;
			}
			return values;
		}

		[FileIOPermissionAttribute(SecurityAction.Assert, AllFiles = FileIOPermissionAccess.Read | FileIOPermissionAccess.PathDiscovery)]
		private void Upgrade(SettingsContext context, SettingsPropertyCollection properties, bool isRoaming)
		{
			string previousFileName = GetPreviousConfigFileName(isRoaming);
			if (!string.IsNullOrEmpty(previousFileName))
			{
				SettingsPropertyCollection upgradeSettings = new SettingsPropertyCollection();
				foreach (SettingsProperty setting in properties)
				{
					// Settings marked NoSettingsVersionUpgrade keep their current value and are
					// never copied from the older version.
					var noUpgruadeAttribute = setting.Attributes[typeof(NoSettingsVersionUpgradeAttribute)] as NoSettingsVersionUpgradeAttribute;

					if (noUpgruadeAttribute == null)
					{
						upgradeSettings.Add(setting);
					}
				}

				SettingsPropertyValueCollection values = GetSettingValuesFromFile(previousFileName, GetSectionName(context), upgradeSettings);
				// Writes the old values into the current documents and saves them straight to the
				// current version's files.
				SetPropertyValues(context, values);
			}
		}

		/// <summary>
		/// The documents are static, so every provider instance in the process shares the same
		/// cache; the lock only guards the first load for this instance.
		/// </summary>
		private XmlDocument SettingsXML
		{
			get
			{
				//only user level settings with can change
				if (mySettingsXML == null)
				{
					lock (myLock)
					{
						if (mySettingsXML == null)
						{
							string configPath = GetConfigFileName(false);
							mySettingsXML = OpenOrCreateXmlDocument(configPath);							
						}
					}
				}
				return mySettingsXML;
			}
		}

		private XmlDocument RoamingSettingsXML
		{
			get
			{
				if (myRoamingSettingsXML == null)
				{
					lock (myLock)
					{
						if (myRoamingSettingsXML == null)
						{
							string configPath = GetConfigFileName(true);
							myRoamingSettingsXML = OpenOrCreateXmlDocument(configPath);                           
						}
					}
				}
				return myRoamingSettingsXML;
			}
		}


		private XmlDocument OpenOrCreateXmlDocument(string configFilePath)
		{


			XmlDocument document = new XmlDocument();
			if (File.Exists(configFilePath))
			{
				try
				{
					this.ideaLogger.LogDebug("Load shared application settings {configFilePath}", configFilePath);
					// A corrupt file is deleted and replaced by an empty root, so all stored
					// settings are lost and defaults are used instead.
					document.Load(configFilePath);
				}
				catch (Exception ex)
				{

					this.ideaLogger.LogInformation("Loading of the shared application config file failed", ex);
					try
					{
						File.Delete(configFilePath);
					}
					catch (Exception e)
					{
                        this.ideaLogger.LogWarning("Unable to delete user settings '{configFilePath}'", e, configFilePath);
                       
					}
					finally
					{
						this.ideaLogger.LogInformation("Add default root element to the shared application settings");
						AddRootElement(document);
					}
				}
			}
			else
			{
                this.ideaLogger.LogDebug("The shared application file doesn't exist. Add default root element.");
                AddRootElement(document);
			}
			return document;
		}

		private static void AddRootElement(XmlDocument userSettings)
		{
			// The Settings root must exist, because SetValue appends new sections to it without
			// checking.
			XmlDeclaration dec = userSettings.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
			userSettings.AppendChild(dec);
			XmlNode node = userSettings.CreateNode(XmlNodeType.Element, SharedSettingsProvider.ROOT, string.Empty);
			userSettings.AppendChild(node);
		}

		private void SaveSettings()
		{
			// Note: this is mostly a copy of the code in LocalFileSettingsProvider, with a coupe of changes (some code removed for
			// brevity).

			//user
			var path = Path.GetDirectoryName(GetConfigFileName(false));
						
			// The local folder may fail to be created when a file named after the company is in
			// its place; that file is deleted and the folder created again. Any other failure is
			// rethrown.
			if (!Directory.Exists(path))
			{
				try
				{
                    this.ideaLogger.LogDebug("Directory \"" + path + "\" does not exist, creating it.");
                    Directory.CreateDirectory(path);
                }
				catch(Exception ex)
				{
                    this.ideaLogger.LogDebug("Creation of directory failed with error ", ex);

					// It can happen that a file with the same name as the application exists in the
					// C:\Users\<username>\AppData\Local\SYNELIN directory. The corresponding settings directory then
					// cannot be created because a file with the same name exists. The solution is to delete that file.

                    var specialFilePath = Path.Combine(Environment.GetFolderPath(
						Environment.SpecialFolder.LocalApplicationData),
                        COMPANY_NAME);

                    if (File.Exists(specialFilePath))
					{
                        this.ideaLogger.LogInformation("File \"" + specialFilePath + "\" exists, deleting it.");
                        File.Delete(specialFilePath);

											
						this.ideaLogger.LogDebug("Creating directory \"" + path + "\".");
						Directory.CreateDirectory(path);

                        this.ideaLogger.LogInformation($"Recovered from unability to create directory directory \"{path}\" because the file \"{specialFilePath}\" existed.");
                    }
					else
					{
                        this.ideaLogger.LogDebug("File \"" + specialFilePath + "\" does not exist. Rethrowing the original exception.");
                        throw;
                    }
                }
			}
			// A document that was never loaded is not saved, so a file that was never read stays
			// untouched.
			if (mySettingsXML != null)
				mySettingsXML.Save(GetConfigFileName(false));
			//roaming
			path = Path.GetDirectoryName(GetConfigFileName(true));
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			if (myRoamingSettingsXML != null)
				myRoamingSettingsXML.Save(GetConfigFileName(true));
		}

		private string GetConfigFileName(bool isRoaming)
		{
			// Use the roaming config fileName if the requested value is flagged IsRoaming. This allows settings
			// to round trip across machines.
			string path;
			if (isRoaming)
			{
				// Roaming -> Users/[username]/Application Data/[companyname]
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), COMPANY_NAME);
			}
			else
			{
				// Local -> Users/[username]/Local Settings/Application Data/[companyname]
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), COMPANY_NAME);
			}            
			path = Path.Combine(path, PRODUCT_NAME); 
			// The assembly version is part of the path, so each version has its own files and
			// Upgrade reads from the older folders.
			path = Path.Combine(path, CurrentVersion.ToString()); // We need to include the application version since user settings 
																  // are scoped to the application version
			if (isRoaming)
			{
				path = Path.Combine(path, ROAMING_CONFIG); 
			}
			else
			{
				path = Path.Combine(path, USER_CONFIG); 
			}
			return path;
		}
		private void ReadValue(SettingsPropertyValue settingsPropertyValue, SettingsProperty settingsProperty, string sectionName)
		{
			if (IsRoamingSetting(settingsProperty))
			{
				this.ReadValue(RoamingSettingsXML, settingsPropertyValue, settingsProperty, sectionName);
				return;

		}
			this.ReadValue(SettingsXML, settingsPropertyValue, settingsProperty, sectionName);
		}
		private void ReadValue(XmlDocument doc, SettingsPropertyValue settingsPropertyValue, SettingsProperty settingsProperty, string sectionName)
		{
			// Paths take the form Settings/<section>/<property>; the stored text is the serialized
			// value.
			XmlNode xmlNode = doc.SelectSingleNode(ROOT + @"/" + sectionName + @"/" + settingsProperty.Name);
			if (xmlNode != null)
			{
				settingsPropertyValue.SerializedValue = xmlNode.InnerText;
			}
			else if (settingsProperty.DefaultValue != null)
			{
				settingsPropertyValue.SerializedValue = settingsProperty.DefaultValue;
			}
			else
			{
				settingsPropertyValue.PropertyValue = null;
			}
		}
		private void SetValue(SettingsPropertyValue propVal, string section)
		{
			//find section in the xml. If the section does not exist, create it

			XmlElement xmlSection = null;
			XmlElement xmlNode = null;
			try
			{
				if (IsRoamingSetting(propVal.Property))
				{
					// Names that form invalid XPath raise an exception; that is treated the same
					// as a missing node.
					xmlNode = (XmlElement)RoamingSettingsXML.SelectSingleNode(ROOT + @"/" + section + @"/" + propVal.Name);
				}
				else
				{
					xmlNode = (XmlElement)SettingsXML.SelectSingleNode(ROOT + @"/" + section + @"/" + propVal.Name);
				}
			}
			catch
			{ 
				xmlNode = null;
			}
			if (xmlNode != null)
			{
				xmlNode.InnerText = propVal.SerializedValue.ToString();
				return;
			}
			if (IsRoamingSetting(propVal.Property))
			{
				xmlSection = (XmlElement)RoamingSettingsXML.SelectSingleNode(ROOT + @"/" + section);
				if (xmlSection == null)
				{ 
					// section doesn't exist create it
					xmlSection = RoamingSettingsXML.CreateElement(section);
					RoamingSettingsXML.SelectSingleNode(ROOT).AppendChild(xmlSection);
				}
				if (propVal.SerializedValue != null)
				{
					xmlNode = RoamingSettingsXML.CreateElement(propVal.Name);
					xmlNode.InnerText = propVal.SerializedValue.ToString(); 
					xmlSection.AppendChild(xmlNode);                    // create a new node
				}
				return;

			}
			xmlSection = (XmlElement)SettingsXML.SelectSingleNode(ROOT + @"/" + section);
			if (xmlSection == null)
			{ // section doesn't exist create it
				xmlSection = SettingsXML.CreateElement(section);
				SettingsXML.SelectSingleNode(ROOT).AppendChild(xmlSection);
			}

			// Null serialized values are skipped, as for roaming settings; no node is created.
			if (propVal.SerializedValue != null)
			{
				xmlNode = SettingsXML.CreateElement(propVal.Name);
				xmlNode.InnerText = propVal.SerializedValue.ToString();
				xmlSection.AppendChild(xmlNode);                    // create a new node
			}
		}
		private Version CurrentVersion
		{
			get
			{
				// The version comes from this provider's own assembly, not from the entry
				// assembly.
				Assembly entryAssembly = GetType().Assembly;
				return entryAssembly == null ? null : entryAssembly.GetName().Version;
			}
		}

		private void RemoveSection(string sectionName)
		{
			XmlNode section = SettingsXML.SelectSingleNode(ROOT + @"/" + sectionName);
			if (section != null) SettingsXML.SelectSingleNode(ROOT).RemoveChild(section);

			section = RoamingSettingsXML.SelectSingleNode(ROOT + @"/" + sectionName);
			if (section != null) RoamingSettingsXML.SelectSingleNode(ROOT).RemoveChild(section);
		}
		#endregion
	}
}
