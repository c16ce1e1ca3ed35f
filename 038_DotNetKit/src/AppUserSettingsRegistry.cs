/*
 * Reads and writes settings in the current user's registry hive through the static
 * Registry.GetValue and SetValue calls. Each call addresses the key path root\node, or just root
 * when node is blank. AppUserSettingsHelper.Create uses this class on Windows, and list add,
 * remove and sorted reads are not supported here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;

namespace DotNetKit
{
    internal class AppUserSettingsRegistry : AppUserSettingsHelper
    {
        private readonly string root;
        private readonly string node;

        internal AppUserSettingsRegistry(string root, string node = null)
            : base(root, node)
        {
            // The static Registry calls need the hive name in the path, so a root of "A\B" becomes
            // "HKEY_CURRENT_USER\A\B".
            this.root = "HKEY_CURRENT_USER\\" + root;
            this.node = !string.IsNullOrWhiteSpace(node) ? node : string.Empty;
        }

        public override bool Exists()
        {
            // Registry.GetValue returns null only when the key is missing and returns the default
            // when just the value name is absent, so any non-null result means the key exists.
            return Registry.GetValue(string.IsNullOrWhiteSpace(node) ? root : root + "\\" + node, "default", "default") != null;
        }

        public override bool RemoveValue(string key, string value)
        {
            throw new NotSupportedException();
        }

        public override bool AddValue(string valueName, string value)
        {
            throw new NotSupportedException();
        }

        public override SortedSet<string> GetValues(string key)
        {
            throw new NotSupportedException();
        }

        internal override object GetValueFromUserSettings(string valueName, object defaultValue)
        {
            // A missing key gives null, which the base GetValue turns into defaultValue; a missing
            // value name gives defaultValue directly.
            return Registry.GetValue(string.IsNullOrWhiteSpace(node) ? root : root + "\\" + node, valueName, defaultValue);
        }

        internal override bool SetValueForUserSettings<T>(string valueName, T value)
        {
            try
            {
                // Registry.SetValue creates the key if needed and chooses the registry value kind
                // from the runtime type of the value.
                // String collections are stored as a string array so they are written as a multi-string value.
                var items = value as IEnumerable<string>;
                object data = items != null ? new List<string>(items).ToArray() : (object)value;
                Registry.SetValue(string.IsNullOrWhiteSpace(node) ? root : root + "\\" + node, valueName, data);
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return false;
            }
        }
    }
}
