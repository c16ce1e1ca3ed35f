/*
 * Prepares a local environment for a model folder. It reads the environment name, id and version
 * the model records, installs that environment, picks a role and writes a startup ini built from
 * the stock ini in the bin directory. PrepareEnvironment runs these steps in order, because role
 * choice needs the installed environment and the ini needs both. License and token lookup are
 * separate entry points, so a caller resolves the license and token first and passes them in. Both
 * ini writers join the patched lines with CRLF, and the headless writer also registers its file
 * with CommonInteropData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DotNetKit.Configuration;
using Microsoft.Extensions.Logging;
using Tekla.Environment.Api.Client;
using Tekla.Environment.Api.Client.Types;
using Tekla.Environment.Api.ContractTypes;
using Tekla.Environment.Api.Extensions.Types;
using System.Xml.Linq;
using Tekla.Environment.Api.Logic;
using Version = Tekla.Environment.Api.Logic.Version;

namespace DotNetKit.Env
{
    public static class EnvSupportHelpers
    {
        /// <summary>
        /// Blocks on the async install. If the install reports failure it returns null, and GetRole
        /// then throws ArgumentNullException. The XS_RUNPATH value itself is passed on as the run
        /// path, while the versioned subfolder beneath it only receives the ini file.
        /// </summary>
        public static void PrepareEnvironment(string modelPath, TeklaLicense licenseToUse, string roleName, string trimbleIdToken, bool headless = true)
        {
            TeklaSettingsProvider teklaSettingsProvider = new TeklaSettingsProvider();
            ILocalizer localizer = new Localizer(teklaSettingsProvider, EnvironmentConstants.LauncherLanguageKey);
            (string modelEnvName, string modelEnvId, string modelEnvVersion) = ReadModelInformation(modelPath);
            TeklaDeployedEnvironment envToUse = InstallEnvironmentAsync(modelEnvName, modelEnvId, modelEnvVersion, trimbleIdToken, teklaSettingsProvider,new LoggerPublisher()).GetAwaiter().GetResult();
            TeklaRole roleToUse = GetRole(teklaSettingsProvider, envToUse, roleName);
            var strBinDir = CommonInteropData.GetBinDir();
            string runContext = teklaSettingsProvider.ReadAdvancedOption("XS_RUNPATH");
            var currentEnvVersion = teklaSettingsProvider.GetVersion();
            var runPath = Path.Combine(runContext, currentEnvVersion);
            // CreateDirectory succeeds when the folder already exists, so repeated runs reuse the
            // same versioned folder.
            Directory.CreateDirectory(runPath);
            var teklaStructuresInit = Path.Combine(runPath, "teklastructuresheadless.ini");
            string tsDefaultDataFolder = teklaSettingsProvider.GetDefaultDataDirFolder();
            string tsUserSettingsFolderProvider = Path.Combine(teklaSettingsProvider.GetUserDataFolder(), "UserSettings");
            // Both branches write to the same teklastructuresheadless.ini path. Only the headless
            // branch adds extra settings and registers the file.
            if (headless)
            {
                InitHeadlessIniFile(localizer,
                    licenseToUse, envToUse, roleToUse, tsUserSettingsFolderProvider, strBinDir, runContext,
                    teklaStructuresInit,
                    tsDefaultDataFolder);
            }
            else
            {
                InitIniFile(localizer,
                    licenseToUse, envToUse, roleToUse, tsUserSettingsFolderProvider, strBinDir, runContext,
                    teklaStructuresInit,
                    tsDefaultDataFolder);
            }
        }

        /// <summary>
        /// Builds the ini lines from the stock TeklaStructures.ini in binDir with the role, license
        /// and current language, then overwrites iniFileToWrite.
        /// </summary>
        public static void InitIniFile(ILocalizer localizer, TeklaLicense licenseToUse, TeklaDeployedEnvironment teklaDepenv,
            TeklaRole role, string userIniSettingsFolder, string binDir, string runPath,string iniFileToWrite, string envBaseDir)
        {

            if (localizer == null)
            {
                throw new ArgumentNullException(nameof(localizer));
            }
            (List<string> initFile, List<string> directoriesToCreat, string binDirPath) = TeklaStructuresIniPatcher.CreateABypassInitWithFullRoleAndConfiguration(
                Path.Combine(binDir, "TeklaStructures.ini"),
                envBaseDir,
                runPath,
                binDir,
                userIniSettingsFolder,
                localizer.GetCurrentLanguage(),
                teklaDepenv,
                licenseToUse,role);
            // Joins with CRLF and adds no trailing newline, so ["a","b"] becomes "a\r\nb".
            // Aggregate throws InvalidOperationException if the patcher returns no lines.
            string finalInitFile = initFile.Aggregate((a, b) => a + "\r\n" + b);
            File.WriteAllText(iniFileToWrite,finalInitFile);
        }

        /// <summary>
        /// Produces the same patched lines as InitIniFile and then appends fixed settings, so the
        /// list is never empty when it is joined.
        /// </summary>
        public static void InitHeadlessIniFile(ILocalizer localizer, TeklaLicense licenseToUse, TeklaDeployedEnvironment teklaDepenv,TeklaRole role, string userIniSettingsFolder, string binDir, string runPath, string headlesInifile, string envBaseDir, bool trackEnvVersion = true)
        {
            if (localizer == null)
            {
                throw new ArgumentNullException(nameof(localizer));
            }
            (List<string> initFile, List<string> directoriesToCreat, string binDirPath) = TeklaStructuresIniPatcher.CreateABypassInitWithFullRoleAndConfiguration(
                Path.Combine(binDir, "TeklaStructures.ini"),
                envBaseDir,
                runPath,
                binDir,
                userIniSettingsFolder,
                localizer.GetCurrentLanguage(),
                teklaDepenv,
                licenseToUse, role);
            initFile.Add("set XS_DISABLE_DOTNET_FEATURES=false");
            initFile.Add("set XS_LOG_LEVEL=WARNING");
            initFile.Add("set XS_MAX_ASSERT_NUMBER=0");
            initFile.Add("set XST_ERROR_LOG_CLOSE_AFTER_EACH_WRITE=true");
            initFile.Add("set XS_SHARING_TEMP=%TEMP%");
            File.WriteAllText(headlesInifile,initFile.Aggregate((a, b) => a + "\r\n" + b));
            // Makes the written file the init file in CommonInteropData, so later code that reads
            // it there sees this headless configuration.
            CommonInteropData.SetTeklaStructuresInitFile(headlesInifile);
        }

        /// <summary>
        /// Refreshes the auth session before reading the token, so a stale session is renewed
        /// first. Returns the resolved license with the identity token in both the second and third
        /// items, each read by its own call.
        /// </summary>
        public static Tuple<TeklaLicense, string, string> GetUserLicenseAndTrimbleTokens(ITeklaSettings settingsHelper, IAuthManager authManager, string userDefinedLicenseName)
        {
            if (settingsHelper == null || authManager == null)
            {
                throw new ArgumentNullException(nameof(settingsHelper));
            }
            authManager.RefreshTokenAsync().Wait();
            // A null or empty token means there is no signed-in user, and this is reported as a
            // LicenseException before any license lookup.
            if (string.IsNullOrEmpty(authManager.GetTrimbleIdTokenAsync().GetAwaiter().GetResult()))
            {
                throw new LicenseException("Could not get access token, please login first");
            }

            return new Tuple<TeklaLicense,string,string>(GetUserLicense(settingsHelper,authManager, userDefinedLicenseName),
                authManager.GetTrimbleIdTokenAsync().GetAwaiter().GetResult(),
                authManager.GetTrimbleIdTokenAsync().GetAwaiter().GetResult()
                );
        }

        /// <summary>
        /// Chooses a role in this order: the requested name, then the last role saved in settings,
        /// then an error. With no roles, it throws if a name was requested and returns null
        /// otherwise.
        /// </summary>
        public static TeklaRole GetRole(TeklaSettingsProvider settingsHelper, TeklaDeployedEnvironment environment,string userDefinedRole)
        {
         
            if (settingsHelper == null || environment == null)
            {
                throw new ArgumentNullException(nameof(settingsHelper));
            }
            if (!environment.Roles.Any() && !string.IsNullOrEmpty(userDefinedRole))
            { 
                throw new EnvException($"Role {userDefinedRole} => Not found Available.");
            }
            if (!environment.Roles.Any() && string.IsNullOrEmpty(userDefinedRole))
            {
                return null;
            }
            // string.Equals is ordinal and case-sensitive, and roles with a null name are skipped.
            // For example, with roles "Engineer" and "Detailer", a request for "detailer" does not
            // match and falls through to the saved last role. A null request also falls through.
            TeklaRole roleToUse = environment.Roles.FirstOrDefault(x => x.RoleName != null && x.RoleName.Equals(userDefinedRole));
            if (roleToUse != null)
            {
                return roleToUse;
            }
            // Defaults to "", which matches no named role, so with no saved role the method ends
            // in the exception below.
            string lastRole = settingsHelper.ReadSetting(EnvironmentConstants.LaucherLastRoleKey, "");
            roleToUse = environment.Roles.FirstOrDefault(x => x.RoleName != null && x.RoleName.Equals(lastRole));
            if (roleToUse != null)
            {
                return roleToUse;
            }
            throw new EnvException($"Role {userDefinedRole} => Not defined.");
        }
        
        /// <summary>
        /// Fetches the licenses available to the user. The saved license id, or the first license's
        /// id when none is saved, selects the default. A user-supplied name, when given, replaces
        /// that choice and is matched on LicenseName rather than LicenseNameId.
        /// </summary>
        public static TeklaLicense GetUserLicense(ITeklaSettings settingsHelper, IAuthManager authManager, string userDefinedLicense)
        {

            if (settingsHelper == null)
            {
                throw new ArgumentNullException(nameof(settingsHelper));
            }
            List<TeklaLicense> userLicenses = authManager.GetAvailableLicenses(settingsHelper).GetAwaiter().GetResult();
            if (!userLicenses.Any())
            {
                throw new LicenseException("No licenses available");
            }
            // Example: licenses A (id a1) and B (id b1) with nothing saved gives saved id a1, so A
            // is chosen. A request for "B" gives B. A request for "C" throws "License C => Not
            // found Available: A,B".
            string savedLicenseNameId = settingsHelper.ReadSetting(EnvironmentConstants.LaucherLicenseKey, userLicenses[0].LicenseNameId);
            TeklaLicense licenseToUse = userLicenses.FirstOrDefault(x => x.LicenseNameId == savedLicenseNameId);
            // A user-defined name that matches nothing does not fall back to the saved license. It
            // leaves null, which leads to the exception.
            if (!string.IsNullOrEmpty(userDefinedLicense))
            {
                licenseToUse = userLicenses.FirstOrDefault(x => x.LicenseName == userDefinedLicense);
            }
            if (licenseToUse == null)
            {
                string userLicensesNames= string.Join(",", userLicenses.Select(x=> x.LicenseName));
                throw new LicenseException($"License {userDefinedLicense} => Not found Available: {userLicensesNames}");
            }
            return licenseToUse;
        }
        /// <summary>
        /// Picks the cloud endpoint from the account endpoint stored in settings, sets up the disk
        /// cache and folders, and delegates the download and install. Returns null when the helper
        /// reports failure. On success it returns the environment object after ReadRoles has been
        /// called on it.
        /// </summary>
        public static async Task<TeklaDeployedEnvironment> InstallEnvironmentAsync(string envName, string envId, string version, string trimbleIdToken,
            ITeklaSettings settingsHelper, ILogger logger)
        {
            if (settingsHelper == null)
            {
                throw new ArgumentNullException(nameof(settingsHelper));
            }
            TeklaDeployedEnvironment teklaDepenv = new TeklaDeployedEnvironment(envName, envId, version);
            // An endpoint setting that is not a key of AtcMapping makes AuthEnvFromSettings throw
            // KeyNotFoundException before anything is installed.
            AtcEnvironment usedEnv = EnvironmentConstants.AuthEnvFromSettings(settingsHelper.ReadSetting( EnvironmentConstants.AtcKey,string.Empty));
            ICacheManager cacheManager = new Tekla.Environment.Api.Client.DiskCacheManager(
                settingsHelper.GetEnvironmentCacheEnvDataFolder());
            IPackageClient packageClient = new PackageClient(EnvironmentConstants.AtcTrimbleCloudMapping[usedEnv], cacheManager);
            var cacheDir = settingsHelper.GetEnvironmentCacheExtDataFolder();
            var cacheDir1 = settingsHelper.GetEnvironmentCacheEnvDataFolder();
            var envsFolder = settingsHelper.GetEnvsFolder();
            // Creates the cache and environments folders up front. CreateDirectory does nothing
            // for folders that already exist.
            Directory.CreateDirectory(cacheDir);
            Directory.CreateDirectory(cacheDir1);
            Directory.CreateDirectory(envsFolder);
            if (!await Tekla.Environment.Api.Client.Helpers.TeklaEnvDeploymentHelper.InstallEnvironmentAsync(teklaDepenv, version,
                    envsFolder,
                    CommonInteropData.GetBinDir(),
                    logger,
                    packageClient, trimbleIdToken))
            {
                return null;
            }
            // Runs only after a successful install. GetRole later reads this environment's Roles.
            Tekla.Environment.Api.Client.Helpers.TeklaEnvDeploymentHelper.ReadRoles(teklaDepenv);

            return teklaDepenv;
        }
        
        /// <summary>
        /// Returns (environment name, environment id, environment version) from the model's
        /// environment info XML. A missing folder yields null rather than an exception. A missing
        /// file, wrong root or missing Model element throws FileNotFoundException.
        /// </summary>
        public static Tuple<string, string, string> ReadModelInformation(string modelFolder)
        {
            if (!Directory.Exists(modelFolder))
            {
                return null;
            }
            string modelDefFile = Path.Combine(modelFolder, "TeklaStructuresModelWithEnvInfo.xml");
            if (!File.Exists(modelDefFile))
            {
                throw new FileNotFoundException($"The file {modelDefFile} does not exist. Will not read any info");
            }
            XDocument doc = XDocument.Parse(File.ReadAllText(modelDefFile));
            XElement root = doc.Root;

            if (root == null || root.Name != "TeklaStructuresModels")
            {
                throw new FileNotFoundException($"The file {modelDefFile} contains an unexpected root element. Will not read any info");
            }
            XElement modelElement = root.Element("Model");
            if (modelElement == null)
            {
                throw new FileNotFoundException($"The file {modelDefFile} doesnt contain model info");
            }

            // Each missing child element gives an empty string instead of an error, so callers can
            // receive a tuple of blanks.
            string envId = ReadElementFromDoc(modelElement, "Environment");
            string envIdId = ReadElementFromDoc(modelElement, "EnvironmentId");
            string envVersion = ReadElementFromDoc(modelElement, "EnvironmentVersion");
            return new Tuple<string, string,string>(envId, envIdId, envVersion);
        }

        private static string ReadElementFromDoc(XContainer modelElement, string id)
        {
            XElement element = modelElement.Element(id);
            // Trims only control characters 0 to 31 from both ends, so "\n  Foo\t" becomes "
            // Foo", because the space character, code 32, stops the trim.
            return element != null ? element.Value.Trim(invalidChars) : string.Empty;
        }

        /// <summary>
        /// Holds the characters with codes 0 to 31, used as the trim set by ReadElementFromDoc.
        /// </summary>
        private static char[] invalidChars = Enumerable.Range(0, 32).Select(i => (char)i).ToArray();
    }
}
