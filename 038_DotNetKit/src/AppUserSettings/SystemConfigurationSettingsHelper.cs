/*
 * Keeps named settings in one settings file by passing each call to a single AppUserSettingsFile,
 * built with the same two section names in both constructors. The constructors differ only in how
 * the file path is found: the ITeklaSettings per-version user folder joined with a file name, or
 * an absolute path. Both create the folder before the path is set. Only SetValue adds logic of its
 * own; every other member forwards directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace DotNetKit.AppUserSettings
{
    public class SystemConfigurationSettingsHelper : IAppSettingsHelper
    {
        private readonly AppUserSettingsFile appUserSettingsFile;

        public SystemConfigurationSettingsHelper(ITeklaSettings commonInteropSettings, string settingsFileName)
        {
            if (commonInteropSettings == null) throw new ArgumentNullException(nameof(commonInteropSettings));

            var baseDir = commonInteropSettings.GetPerVersionUserSettingsFolder();
            // Makes sure the folder exists; CreateDirectory does nothing when it already does.
            Directory.CreateDirectory(baseDir);
            appUserSettingsFile = new AppUserSettingsFile("SystemConfigurationSettings", "appSettings") { SettingsFile = Path.Combine(baseDir, settingsFileName) };
        }

        public SystemConfigurationSettingsHelper(string absolutePathNameForSettingsFile)
        {
            // An empty path is rejected along with null, and both throw ArgumentNullException.
            if (string.IsNullOrEmpty(absolutePathNameForSettingsFile)) throw new ArgumentNullException(nameof(absolutePathNameForSettingsFile));

            // Creates only the folder that holds the file, not the file itself.
            Directory.CreateDirectory(Directory.GetParent(absolutePathNameForSettingsFile).FullName);
            appUserSettingsFile = new AppUserSettingsFile("SystemConfigurationSettings", "appSettings") { SettingsFile = absolutePathNameForSettingsFile };
        }

        public bool Exists()
        {
            return File.Exists(appUserSettingsFile.SettingsFile);
        }

        public T GetValue<T>(string valueName, T defaultValue = default)
        {
            return appUserSettingsFile.GetValue(valueName, defaultValue);
        }

        public bool SetValue<T>(string valueName, T value)
        {
            // A null value is refused with false instead of being stored. For a non-nullable value
            // type this test is never true.
            if (value == null) return false;
            try
            {
                // Any values already stored under the name are cleared before the new one is set.
                // An exception from either step is traced with the name and value, then reported
                // as false.
                appUserSettingsFile.ClearValues(valueName);
                return appUserSettingsFile.SetValue(valueName, value);
            }
            catch (Exception e)
            {
                Trace.TraceError($"Failed to set value for {valueName} => {value} : {e.Message}");
                return false;
            }
        }

        public IList<string> GetValueList(string valueName)
        {
            return appUserSettingsFile.GetValueList(valueName);
        }

        public SortedSet<string> GetValues(string valueName)
        {
            return appUserSettingsFile.GetValues(valueName);
        }

        public bool AddValue(string valueName, string value)
        {
            return appUserSettingsFile.AddValue(valueName, value);
        }

        public bool RemoveValue(string valueName, string value)
        {
            return appUserSettingsFile.RemoveValue(valueName, value);
        }
    }
}
