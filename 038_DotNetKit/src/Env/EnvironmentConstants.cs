/*
 * Holds the settings keys, file names and endpoint tables that the environment helpers share.
 * AuthEnvFromSettings turns a stored account endpoint into an AtcEnvironment. The per-environment
 * dictionaries then map that value to the tracking, cloud, model sharing and front-end endpoints,
 * so one stored setting selects a consistent set of services.
 */
using System;
using System.Collections.Generic;
using Tekla.Environment.Api.ContractTypes;

namespace DotNetKit.Env
{
    public static class EnvironmentConstants
    {
        public const string LauncherPreRoleDefinitions = "launcher.before-role.ini";
        public const string AtcKey = "AccountTeklaCom.EndpointUrl";
        public const string EnvCacheDefFile = "env-cache.json";
        
        /// <summary>
        /// Settings keys the helpers read: the saved license id in GetUserLicense, the last role in
        /// GetRole, and the launcher language for the Localizer.
        /// </summary>
        public const string LaucherLicenseKey = "LauncherLicense";
        public const string LaucherLastRoleKey = "LauncherLastRole";
        public const string LauncherLanguageKey = "LauncherLanguage";
        /// <summary>
        /// Uses a 24-hour clock with minute precision and no seconds.
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm";


        public const string ModelSharingSettingsFile = "TeklaStructuresModelSharingSettings.xml";
        public const string ModelSharingServersList = "ModelSharingServersList";
        public const string ModelSharingServerLastSelection = "ModelSharingServerLastSelection";
        public const string ModelSharingLastRevision = "ModelSharingLastRevision";
        public const string ModelSharingLastComment = "ModelSharingLastComment";
        public const string ModelSharingOnPremises = "OnPremises";

        /// <summary>
        /// Maps a stored endpoint to an environment. When XAT_FARMI_RUNNING is exactly "true", it
        /// returns STAGING whatever the setting says. Otherwise, trailing slashes are removed and
        /// an empty value becomes "default", which maps to PRODUCTION.
        /// </summary>
        public static AtcEnvironment AuthEnvFromSettings(string atcFromSettings)
        {
            if (System.Environment.GetEnvironmentVariable("XAT_FARMI_RUNNING") == "true")
            {
                return AtcEnvironment.STAGING;
            }

            if (!string.IsNullOrEmpty(atcFromSettings) && atcFromSettings.EndsWith("/"))
                atcFromSettings = atcFromSettings.TrimEnd('/');
            if (string.IsNullOrEmpty(atcFromSettings))
                atcFromSettings = "default";
            // Lookup is exact and case-sensitive, and any other value throws KeyNotFoundException.
            return AtcMapping[atcFromSettings];
        }

        /// <summary>
        /// Covers both the empty setting, through "default", and each known endpoint. Two keys lead
        /// to PRODUCTION.
        /// </summary>
        public static readonly IReadOnlyDictionary<string, AtcEnvironment> AtcMapping =
            new Dictionary<string, AtcEnvironment>
            {
                { "default", AtcEnvironment.PRODUCTION },
                { "https://api.account.dev.tekla.com", AtcEnvironment.DEVELOPMENT },
                { "https://account.stg.tekla.com", AtcEnvironment.STAGING },
                { "https://account.tekla.com", AtcEnvironment.PRODUCTION },
            };
            
        /// <summary>
        /// Development and staging share one tracking endpoint. Production has its own.
        /// </summary>
        public static readonly IReadOnlyDictionary<AtcEnvironment, string> AtcTrimbleTrackingMapping =
            new Dictionary<AtcEnvironment, string>
            {
                { AtcEnvironment.DEVELOPMENT, "https://tracking.stg.tekla.com" },
                { AtcEnvironment.STAGING, "https://tracking.stg.tekla.com" },
                { AtcEnvironment.PRODUCTION, "https://tracking.tekla.com" },
            };

        /// <summary>
        /// Read by InstallEnvironmentAsync to create the package client. It has one entry for each
        /// environment that AtcMapping can return.
        /// </summary>
        public static readonly IReadOnlyDictionary<AtcEnvironment, string> AtcTrimbleCloudMapping =
            new Dictionary<AtcEnvironment, string>
            {
                { AtcEnvironment.DEVELOPMENT, "https://cloud.dev.api.trimblecloud.com/tekla/environments/v1" },
                { AtcEnvironment.STAGING, "https://cloud.stage.api.trimblecloud.com/tekla/environments/v1" },
                { AtcEnvironment.PRODUCTION, "https://cloud.api.trimble.com/tekla/environments/v1" },
            };
        
        /// <summary>
        /// Development and staging both point to the test model sharing service.
        /// </summary>
        public static readonly IReadOnlyDictionary<AtcEnvironment, string> ModelSharingApiMapping =
            new Dictionary<AtcEnvironment, string>
            {
                { AtcEnvironment.DEVELOPMENT, "https://tmss-test-eu.teklamodelsharing.com" },
                { AtcEnvironment.STAGING, "https://tmss-test-eu.teklamodelsharing.com" },
                { AtcEnvironment.PRODUCTION, "https://tmss-eu.teklamodelsharing.com" },
            };
        
        /// <summary>
        /// Only DAILY builds get the staging front end. Every other build type, including INVALID,
        /// gets the production one.
        /// </summary>
        public static readonly IReadOnlyDictionary<TsBuildVersionType, string> FrontendUiMapping =
            new Dictionary<TsBuildVersionType, string>
            {
                { TsBuildVersionType.RC_SP_FINAL_VERSION, "https://tekla-launcher-frontend-prod-endpoint.azureedge.net" },
                { TsBuildVersionType.TESTPACKAGE_VERSION, "https://tekla-launcher-frontend-prod-endpoint.azureedge.net" },
                { TsBuildVersionType.BETA_VERSION, "https://tekla-launcher-frontend-prod-endpoint.azureedge.net" },
                { TsBuildVersionType.DAILY, "https://tekla-launcher-frontend-stg-endpoint.azureedge.net" },
                { TsBuildVersionType.INVALID, "https://tekla-launcher-frontend-prod-endpoint.azureedge.net" },
            };
    }
}
