/*
 * Reads the brand and user-mode settings, either from a given config file parsed as XML or from
 * the running application's own appSettings through ConfigurationManager. Missing, empty or
 * unparseable values fall back to Brand.Default for the brand or 0 for the user mode, so none of
 * these methods lets a parse error escape to the caller.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SyneLin.TestLinkRobot
{
    public static class AppSettingsHelper
    {
        /// <summary>
        /// Text equal to the name of the matching Brand member.
        /// </summary>
        public const string Welvidex = "Welvidex";

        public const string Elteza = "Elteza";
        private const string BrandKey = "Brand";

        private const string UserModeKey = "UserMode";

        /// <summary>
        /// Reads branding from given config file.
        /// Returns Brand.Default if no branding was found.
        /// </summary>
        public static Brand GetBrand(string configFilePath)
        {
            // A missing file skips parsing and yields Brand.Default.
            if (File.Exists(configFilePath))
            {
                XDocument xdoc = XDocument.Load(configFilePath);
                // Descendants matches every add element anywhere in the document, not only under
                // appSettings, and the first matching one in document order is used.
                var appSettings = xdoc.Root.Descendants(XName.Get("add"));
                if (appSettings != null)
                {
                    // An element qualifies only if its key is exactly "Brand", compared
                    // case-sensitively, and its value attribute is present and non-empty. An entry
                    // with an empty value is skipped, so a later entry can still match.
                    XElement appSetting = appSettings.FirstOrDefault(a =>
                    {
                        XAttribute at = a.Attribute(XName.Get("key"));
                        if (at != null && at.Value == BrandKey)
                        {
                            XAttribute avalue = a.Attribute(XName.Get("value"));
                            if (avalue != null && !string.IsNullOrEmpty(avalue.Value))
                            {
                                return true;
                            }
                        }

                        return false;
                    });
                    if (appSetting != null)
                    {
                        return ConvertBrand(appSetting.Attribute(XName.Get("value")).Value);
                    }
                }
            }

            return Brand.Default;
        }

        public static Brand GetBrand()
        {
            return ConvertBrand(GetAppSettings(BrandKey, string.Empty));
        }

        /// <summary>
        /// Text that uint.Parse rejects throws, is caught, and yields 0. For example, "3" gives 3,
        /// while "-1" or "abc" gives 0.
        /// </summary>
        public static uint GetUserMode()
        {
            uint retValue = 0;

            try
            {
                string userMode = GetAppSettings(UserModeKey, string.Empty);
                if (string.IsNullOrEmpty(userMode))
                {
                    return retValue;
                }

                retValue = uint.Parse(userMode);
            }
            catch
            {
                //do nothing
            }
            return retValue;
        }

        private static Brand ConvertBrand(string brandString)
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric text. For example,
            // "Welvidex" and "2" both give Brand.Welvidex, while "welvidex" gives Default.
            if (!Enum.TryParse(brandString, out Brand result))
            {
                result = Brand.Default;
            }
            return result;
        }

        private static string GetAppSettings(string key, string defaultValue)
        {
            try
            {
                // A missing key yields null and so the default. A malformed configuration throws
                // ConfigurationErrorsException, which also maps to the default.
                return ConfigurationManager.AppSettings[key] ?? defaultValue;
            }
            catch (ConfigurationErrorsException)
            {
                return defaultValue;
            }
        }
    }
}
