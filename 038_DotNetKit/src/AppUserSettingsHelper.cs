using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DotNetKit
{
    /// <summary>
    /// Base type and factory for settings storage; the base methods are inert or throw, and the
    /// platform subclasses supply the real storage.
    /// </summary>
    public class AppUserSettingsHelper : IAppSettingsHelper
    {
        protected AppUserSettingsHelper(string root, string node = null)
        {
            if (string.IsNullOrEmpty(root))
            {
                throw new ArgumentNullException(nameof(root));
            }
        }

        /// <summary>
        /// Creat the object based on the OS
        /// </summary>
        /// <param name="node">The node level string of the settings, e.g. "Organization.Product"</param>
        public static IAppSettingsHelper Create(string node = null)
        {
            return Create(CommonInteropData.GetSharedTsVersionsRegistryPath(), node);
        }

        /// <summary>
        /// Creat the object based on the OS
        /// </summary>
        /// <param name="node">The node level string of the settings, e.g. "Organization.Product"</param>
        public static IAppSettingsHelper CreateTeklaVersionSpecific(string node = null)
        {
            return Create(CommonInteropData.GetTsRegistryPath(), node);
        }

        /// <summary>
        /// Creat the object based on the OS
        /// </summary>
        /// <param name="root">The root level string of the settings, e.g. "Publisher/Product/Version"</param>
        /// <param name="node">The node level string of the settings, e.g. "Organization.Product"</param>
        public static IAppSettingsHelper Create(string root, string node)
        {
            // The registry is used on Windows and the shared XML file everywhere else.
            return IsWindows()
                    ? new AppUserSettingsRegistry(root, node)
                    : new AppUserSettingsFile(root, node) as IAppSettingsHelper;
        }

        /// <summary>
        /// Is operating system Windows
        /// </summary>
        public static bool IsWindows()
        {
            return System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows);
        }

        public virtual bool Exists()
        {
            return false;
        }

        /// <summary>
        /// Converts the stored value to T: a direct cast, then a SortedSet built from a string
        /// list, then a TypeDescriptor conversion, so "42" becomes 42. A null or unconvertible
        /// value returns defaultValue.
        /// </summary>
        public T GetValue<T>(string valueName, T defaultValue = default)
        {
            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException(nameof(valueName));
            }

            var value = GetValueFromUserSettings(valueName, defaultValue);
            if (value is T result)
            {
                return result;
            }

            if (value == null)
            {
                return defaultValue;
            }

            // This path is taken only when defaultValue is a non-null SortedSet; otherwise a list
            // falls through to the converter.
            if (value is IEnumerable<string> collection && defaultValue is SortedSet<string>)
            {
                return (T)(object)new SortedSet<string>(collection);
            }

            try
            {
                return (T) TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(value);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                return defaultValue;
            }
        }

        public virtual bool SetValue<T>(string valueName, T value)
        {
            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException(nameof(valueName));
            }
            else
            {
                return SetValueForUserSettings(valueName, value);
            }
        }

        public virtual IList<string> GetValueList(string valueName)
        {
            throw new NotSupportedException();
        }

        public virtual SortedSet<string> GetValues(string valueName)
        {
            throw new NotSupportedException();
        }

        public virtual bool RemoveValue(string valueName, string value)
        {
            throw new NotSupportedException();
        }

        public virtual bool AddValue(string valueName, string value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Read from derived class behind interface
        /// </summary>
        internal virtual object GetValueFromUserSettings(string valueName, object defaultValue)
        {
            return defaultValue;
        }

        /// <summary>
        /// Set from derived class behind interface
        /// </summary>
        internal virtual bool SetValueForUserSettings<T>(string valueName, T value)
        {
            return false;
        }

        /// <summary>
        /// Clear from derived class behind interface
        /// </summary>
        internal virtual bool RemoveValueForUserSettings<T>(string valueName, T value, bool isClear)
        {
            return false;
        }
    }
}
