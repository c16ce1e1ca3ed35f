using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DotNetKit
{
    /// <summary>
    /// Static helper that resolves install, data and registry locations. Static field initializers
    /// run in textual order, so the version dictionary and assembly path exist before the bin
    /// folder and ini reader are resolved.
    /// </summary>
    public static class CommonInteropData
    {
        [DllImport("Common.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void unx_set_app_override_start_ini_file(string str);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool SetDllDirectory(string lpPathName);

        private static readonly string AssemblyPath = typeof(CommonInteropData).Assembly.Location;
        private static readonly string LocalAppdata = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
        private static readonly Dictionary<string, string> VersionInfo = ReadVersionInfo();

        /// <summary>
        /// Declared before the ini reader on purpose: GetTeklaStructuresIniFile reads
        /// ApplicationBinPath, so moving this below would let the reader see an empty bin path and
        /// search again.
        /// </summary>
        private static string ApplicationBinPath = GetApplicationBinFolder();
        /// <summary>
        /// Built once at type load; only SetTeklaStructuresInitFile replaces it, so later changes
        /// to the bin path alone do not change which ini file is read.
        /// </summary>
        private static FileReader teklaIniFileReader = new FileReader(GetTeklaStructuresIniFile());
        /// <summary>
        /// Initialized after the reader, so during type load the override is still null and
        /// GetTeklaStructuresIniFile skips it.
        /// </summary>
        private static string overrideIniFile = string.Empty;

        /// <summary>
        /// Internal plugins base folder for example 'C:\Program Files\Tekla\Structures\2016.0\bin\plugins'
        /// </summary>
        /// <returns></returns>
        public static string GetInternalPluginsBaseFolder()
        {
            // The bin path can be empty if resolution failed at load or a caller passed an empty
            // bin dir, so resolve again lazily.
            if (string.IsNullOrEmpty(ApplicationBinPath))
            {
                ApplicationBinPath = GetApplicationBinFolder();
            }
            return Path.Combine(ApplicationBinPath, "plugins");

        }

        /// <summary>
        /// Default extensions folder for example 'C:\ProgramData\Tekla\Structures\2016.0\environments\common\extensions'
        /// </summary>
        /// <returns></returns>
        public static string GetDefaultExtensionsFolder()
        {
            // If XSDATADIR is missing the result is relative, starting at "environments".
            return Path.Combine(new IniFileParserHelper(teklaIniFileReader).ReadProperty("XSDATADIR"), "environments", "common", "extensions");
        }

        /// <summary>
        /// Returns Local AppData folder for example 'C:\Users\username\AppData\Local\Tekla\Structures'
        /// </summary>
        /// <returns></returns>
        public static string GetCommonUserDataFolder()
        {
            // Throws KeyNotFoundException if the embedded version info lacks COMPANY_NAME or
            // PRODUCT_NAME, for example when the resource is absent and the dictionary is empty.
            return Path.Combine(LocalAppdata, GetCompanyName(), GetProductName());
        }

        [System.Obsolete("Use GetUserDataSettingsFolderPerTeklaVersion")]
        public static string GetCommonUserDataSettingsFolder()
        {
            return Path.Combine(GetCommonProgramDataFolder(), "Settings");
        }

        /// <summary>
        /// Returns application data settings folder for example 'C:\Users\username\AppData\Local\Tekla\Structures\2017.0\Settings'
        /// </summary>
        /// <returns></returns>
        public static string GetUserDataSettingsFolderPerTeklaVersion()
        {
            return Path.Combine(GetUserDataFolder(), "Settings");
        }

        /// <summary>
        /// Returns application data Settings folder common to all Tekla Structures versions for example 'C:\Users\username\AppData\Local\Tekla\Structures\Settings'
        /// </summary>
        /// <returns></returns>
        public static string GetUserDataSettingsFolderAllTeklaVersions()
        {
            return Path.Combine(GetCommonUserDataFolder(), "Settings");
        }

        public static string GetModelDbVersion()
        {
            // Indexer access throws KeyNotFoundException when the key is absent;
            // GetPropertyFromVersionInfo is the non-throwing alternative.
            return VersionInfo["MODEL_DBASE_VERSION"];
        }

        public static string GetDrawingDbVersion()
        {
            return VersionInfo["DRAWING_DBASE_VERSION"];
        }

        /// <summary>
        /// version.txt contains set of keys and values which are now stored as Embedded Resource in this assembly
        /// This function is for accessing that information. 
        /// Keys are for example 'SRV_SUPPORT', 'MODEL_DBASE_VERSION', 'COMPANY_NAME', 'TS_TYPE' etc...
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetPropertyFromVersionInfo(string key)
        {
            string value;
            // Missing keys yield an empty string instead of throwing.
            return VersionInfo.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// Returns Common program data folder for example 'C:\ProgramData\Tekla\Structures\2016.0'
        /// </summary>
        /// <returns></returns>
        public static string GetCommonProgramDataFolder()
        {
            var dataDirPath = new IniFileParserHelper(teklaIniFileReader).ReadProperty("XSDATADIR");
            // Falls back to the per-user folder when the ini file does not define XSDATADIR.
            if(!string.IsNullOrEmpty(dataDirPath))
            {
                return Path.Combine(dataDirPath, VersionInfo["VERSION_DIR_TEXT"]);
            }
            return Path.Combine(GetCommonUserDataFolder(), VersionInfo["VERSION_DIR_TEXT"]);
        }

        /// <summary>
        /// Returns user data folder for example 'C:\Users\username\AppData\Local\Tekla\Structures\2016.0'
        /// </summary>
        /// <param name="binDirIn"></param>
        /// <returns></returns>
        public static string GetUserDataFolder(string binDirIn)
        {
            // Side effect: replaces the shared bin path used by every later lookup, even though
            // the returned folder does not depend on it.
            ApplicationBinPath = binDirIn;
            return Path.Combine(GetCommonUserDataFolder(), VersionInfo["VERSION_DIR_TEXT"]);
        }

        /// <summary>
        /// Returns user data folder from LocalApplicationData
        /// </summary>
        /// <returns></returns>
        public static string GetUserDataFolder()
        {
            // Same result as combining GetCommonUserDataFolder with the version folder, but reads
            // LocalApplicationData afresh instead of the cached value.
            return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                GetCompanyName(), GetProductName(),
                VersionInfo["VERSION_DIR_TEXT"]);
        }

        /// <summary>
        /// Returns the company name
        /// </summary>
        /// <returns></returns>
        public static string GetCompanyName()
        {
            return VersionInfo["COMPANY_NAME"];
        }

        /// <summary>
        /// Returns the product name for example 'Structures' or 'Structures Grout'
        /// </summary>
        /// <returns></returns>
        public static string GetProductName()
        {
            return VersionInfo["PRODUCT_NAME"];
        }

        /// <summary>
        /// Like 'tekla-structures'
        /// </summary>
        /// <returns></returns>
        public static string GetProductNameId()
        {
            return VersionInfo["BUILD_PRODUCT_NAME"];
        }

        /// <summary>
        /// Returns Tekla Structures product technical guid
        /// </summary>
        /// <returns></returns>
        public static string GetProductGuid()
        {
            return VersionInfo["BUILD_PRODUCT_GUID"];
        }

        /// <summary>
        /// Returns the application registry key name for example 'Structures\2017.0' 
        /// </summary>
        /// <returns></returns>
        public static string GetRegistryApplicationName()
        {
            return GetProductName() + "\\" + VersionInfo["VERSION_DIR_TEXT"];
        }

        /// <summary>
        /// Returns Tekla Structures specific registry key for example 'SOFTWARE\Tekla\Structures\2017.0'
        /// </summary>
        /// <returns></returns>
        public static string GetTsRegistryPath()
        {
            return GetSharedTsVersionsRegistryPath() + "\\" + VersionInfo["VERSION_DIR_TEXT"];
        }

        /// <summary>
        /// Returns common version checking code registry key for example 'SOFTWARE\Tekla\Structures'
        /// </summary>
        /// <returns></returns>
        public static string GetSharedTsVersionsRegistryPath()
        {
            // The company and product names come from version info, so the registry root follows
            // the build, for example "SOFTWARE\Tekla\Structures".
            return "SOFTWARE\\" + GetCompanyName() + "\\" + GetProductName();
        }
        
        /// <summary>
        /// Returns available configurations for Tekla Structures in key, value pair. 
        /// Uses safeguard for avoiding MEP license to other configurations...
        /// Result for example:
        /// key="Tekla:structures:2020.0:TRI-C:2.0" value="Trial"
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetConfigurations()
        {
            // version.txt makes this RELEASE_VERSION_TEXT='2016.0.0.8392 Beta 2'. We can't have spaces in licensing code.
            string vt = "1.0";
            // "tekla-structures" becomes "structures", giving keys like
            // "Tekla:structures:2020.0:TRI-C:1.0".
            string pName = GetProductNameId().Replace("tekla-",""); ;
            string vNumber = GetFloatigVersionNumberText();
            var tsConfigs = new Dictionary<string, string>
            {
                {"Tekla:" + pName + ":" + vNumber + ":DIA-C:" + vt, "Diamond"},
                {"Tekla:" + pName + ":" + vNumber + ":CAR-C:" + vt, "Carbon"},
                {"Tekla:" + pName + ":" + vNumber + ":GRA-C:" + vt, "Graphite"},
                {"Tekla:" + pName + ":" + vNumber + ":PAR-C:" + vt, "Partner"},
                {"Tekla:" + pName + ":" + vNumber + ":TRI-C:" + vt, "Trial"},
                {"Tekla:" + pName + ":" + vNumber + ":MEP-C:" + vt, "MEP"},
                {"Tekla:" + pName + ":" + vNumber + ":PLF-C:" + vt, "Platform"}
            };
            // An MEP build gets only the MEP configuration, so its license cannot resolve to the
            // other editions.
            if (GetProductNameId().Equals("tekla-mep"))
            {
                tsConfigs = new Dictionary<string, string>
                {
                    {"Tekla:" + pName + ":" + vNumber + ":MEP-C:" + vt, "MEP"}
                };
            }
            return tsConfigs;
        }

        public static List<TeklaLanguage> AvailableLanguages()
        {
            List<TeklaLanguage> ret = new List<TeklaLanguage>();
            // Throws if the bin path is empty or missing. A file "lang_enu.dll" yields the code
            // "enu"; CreateLanguage returning null drops unknown codes.
            foreach (var file in Directory.GetFiles(ApplicationBinPath, "lang_*"))
            {
                TeklaLanguage lang = TeklaLanguage.CreateLanguage(Path.GetFileNameWithoutExtension(file).Replace("lang_", ""));
                if (lang != null)
                {
                    ret.Add(lang);
                }
            }
            return ret;
        }

        /// <summary>
        /// UI label
        /// Returns the product version for example '24.0 Release Candidate 3'
        /// For Serbian '24.0 Release Candidate 3-Latin'
        /// </summary>
        /// <returns></returns>
        public static string GetVersionLabelText()
        {
            return VersionInfo["RELEASE_VERSION_TEXT"];
        }

        /// <summary>
        /// For example '24.0.5.51608-Spain'
        /// </summary>
        /// <returns></returns>
        public static string GetFullVersionText()
        {
            return VersionInfo["VERSION_DIR_TEXT"];
        }

        public static string GetFloatigVersionNumberText()
        {
            string releaseVer = VersionInfo["RELEASE_VERSION_TEXT"];
            // UFP builds use the five characters starting at index 6 of the release text as a
            // filter id under the fixed major "2098". Throws ArgumentOutOfRangeException if the
            // text is shorter than 11 characters.
            if (releaseVer.Contains("UFP"))
            {
                string filterId = releaseVer.Substring(6, 5);
                return "2098." + filterId;
            }
            // "2017.0.1234" gives "2017".
            return VersionInfo["VERSION_TEXT"].Split('.')[0];
        }

        public static string GetVersionNumberText()
        {
            return VersionInfo["VERSION_TEXT"];
        }

        public static string GetMainVersionNumberText()
        {
            return GetVersionNumberText().Split('.')[0];
        }

        public static string GetTeklaStructuresInitFile()
        {
            return GetTeklaStructuresInitFile(string.Empty);
        }

        public static string GetTeklaStructuresInitFile(string binDir)
        {
            // Replaces the shared bin path before resolving; an empty value makes the ini lookup
            // search for the bin folder again.
            ApplicationBinPath = binDir;
            return GetTeklaStructuresIniFile();
        }

        /// <summary>
        /// for example 'TeklaStructures' will be returned if running in TeklaStructures.exe.
        /// </summary>
        /// <returns></returns>
        public static string GetProcessName()
        {
            return Process.GetCurrentProcess().ProcessName;
        }

        /// <summary>
        /// This is meant to be used when using this library without TeklaStructures.exe. 
        /// for example method TeklaLicensingInfo().GetLicenceKey() 
        /// </summary>
        /// <returns></returns>
        public static string GetBinDir()
        {
            if (string.IsNullOrEmpty(ApplicationBinPath))
            {
                ApplicationBinPath = GetApplicationBinFolder();
            }
            return ApplicationBinPath;
        }

        /// <summary>
        /// Returns the build type read from the 'TS_TYPE' version information.
        /// </summary>
        /// <returns></returns>
        public static TsBuildVersionType GetTsBuildType()
        {
            var buildType = VersionInfo["TS_TYPE"];
            switch (buildType)
            {
                case "Daily":
                    return TsBuildVersionType.DAILY;
                case "TestPackage":
                    return TsBuildVersionType.TESTPACKAGE_VERSION;
                case "Beta":
                case "Ufp":
                    return TsBuildVersionType.BETA_VERSION;
                case "Final":
                    return TsBuildVersionType.RC_SP_FINAL_VERSION;
                default:
                    return TsBuildVersionType.INVALID;
            }
        }

        public static string GetTsVersionInfo()
        {
            try
            {
                // Takes the third dot-separated part of VERSION_TEXT; "24.0.5.51608" gives "(5)".
                // Too few parts throw, which the catch turns into the fallback text.
                var validatedBuildNumberString = "(" + GetVersionNumberText().Split('.')[2] + ")";
                var versionInfoString = GetVersionLabelText() + " " + GetTsBuildType().ToString() + validatedBuildNumberString;
                // Only DAILY builds keep the build type word in the text.
                if (GetTsBuildType().ToString() != "DAILY") //No daily word included in version info string for "Beta,Final,TestPackage versions".
                {
                    versionInfoString = GetVersionLabelText() + validatedBuildNumberString;
                }
                return versionInfoString;
            }
            catch (System.Exception)
            {
                return "Invalid Version Info";
            }
        }

        /// <summary>
        /// This method overrides path to inifile. This is most useful when using library of widgetplugins outside Tekla.
        /// The path is also passed to the native Common.dll.
        /// </summary>
        /// <param name="pathToIniFile"></param>
        public static void SetTeklaStructuresInitFile(string pathToIniFile)
        {
            // Order matters: the override must be set before the reader is rebuilt, because
            // GetTeklaStructuresIniFile checks it first and throws FileNotFoundException if the
            // file is missing.
            overrideIniFile = pathToIniFile;
            teklaIniFileReader = new FileReader(GetTeklaStructuresIniFile());
            StartupPaths();
            // The native call runs after StartupPaths has set the DLL search directory, so
            // Common.dll can be found when it is first loaded.
            unx_set_app_override_start_ini_file(pathToIniFile);
        }

        /// <summary>
        /// Sets the DLL search directory to the folder containing the native libraries. 
        /// </summary>
        /// <param name="binDirIn"></param>
        private static void StartupPaths(string binDirIn = "")
        {
            // An explicit existing folder wins; otherwise search from the bin path and then from a
            // running TeklaStructures process. Any failure leaves the DLL directory unchanged.
            if (!string.IsNullOrEmpty(binDirIn) && Directory.Exists(binDirIn))
            {
                SetDllDirectory(binDirIn);
                return;
            }

            try
            {
                string mayContainCommonDll = RecursiveFolderSearch(new DirectoryInfo(ApplicationBinPath), "Common.dll");
                if (string.IsNullOrEmpty(mayContainCommonDll))
                {
                    mayContainCommonDll = Path.GetDirectoryName(GetProcessPath("TeklaStructures"));
                }
                SetDllDirectory(mayContainCommonDll);
            }
            catch (System.Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Process checker, which is limited to only one instance TeklaStructures.exe running
        /// </summary>
        /// <param name="processName"></param>
        /// <returns></returns>
        private static string GetProcessPath(string processName)
        {
            try
            {
                Process[] teklaStructuresInstances = Process.GetProcessesByName(processName);
                // Zero or several running instances give no path, because the right one cannot be
                // chosen.
                if (teklaStructuresInstances.Length == 1)
                {
                    return teklaStructuresInstances[0].MainModule.FileName;
                }
            }
            catch (System.Exception)
            {
                // ignored
            }
            return String.Empty;
        }

        /// <summary>
        /// Walks up from rootPath to each parent until a folder holds the file; it returns empty at
        /// the root, where GetParent gives null, or on any I/O error.
        /// </summary>
        private static string RecursiveFolderSearch(FileSystemInfo rootPath, string fileToLookUp)
        {
            if (rootPath == null)
            {
                return String.Empty;
            }
            try
            {
                if (File.Exists(Path.Combine(rootPath.FullName, fileToLookUp)))
                {
                    return rootPath.FullName;
                }
                return RecursiveFolderSearch(Directory.GetParent(rootPath.FullName), fileToLookUp);
            }
            catch (System.Exception)
            {
                // ignored
            }
            return String.Empty;
        }

        private static string GetApplicationBinFolder()
        {
            // Guards against repeated resolution once a bin path is known.
            if (!string.IsNullOrEmpty(ApplicationBinPath))
            {
                return ApplicationBinPath;
            }

            string retVal = "";

            if (!string.IsNullOrEmpty(AssemblyPath))
            {
                string dllDirPath = Directory.GetParent(AssemblyPath).FullName;
                // When this assembly sits next to TeklaStructures.exe, that folder is the bin
                // folder and no search is needed.
                if (File.Exists(Path.Combine(dllDirPath, "TeklaStructures.exe")))
                {
                    SetDllDirectory(dllDirPath);
                    return dllDirPath;
                }
                retVal = RecursiveFolderSearch(new DirectoryInfo(dllDirPath), "Common.dll");
                if (string.IsNullOrEmpty(retVal))
                {
                    // Path.GetDirectoryName of an empty string yields null, which the
                    // IsNullOrEmpty check below treats as not found.
                    retVal = Path.GetDirectoryName(GetProcessPath("TeklaStructures"));
                }
            }
            else
            {
                retVal = Path.GetDirectoryName(GetProcessPath("TeklaStructures"));
            }

            if (!string.IsNullOrEmpty(retVal))
            {
                SetDllDirectory(retVal);
                return retVal;
            }
            Trace.TraceError(ApplicationBinPath + 
                             " does not not contain TeklaStructures.ini. " + 
                             "DotNetKit.dll needs to be loaded from the location where TeklaStructure.exe is. " +
                             "See GacLess builds and codebase patching");
            return string.Empty;
        }

        private static string GetTeklaStructuresIniFile()
        {
            if (!string.IsNullOrEmpty(overrideIniFile))
            {
                if (!File.Exists(overrideIniFile))
                {
                    throw new FileNotFoundException(overrideIniFile + " User mistake, setting SetTeklaStructuresInitFile");
                }
                return overrideIniFile;
            }

            // The environment variable is returned without an existence check, unlike the explicit
            // override.
            var iniEnvExist = System.Environment.GetEnvironmentVariable("TS_OVERRIDE_INI_FILE");
            if (!string.IsNullOrEmpty(iniEnvExist))
            {
                return iniEnvExist;
            }

            if (string.IsNullOrEmpty(ApplicationBinPath))
            {
                ApplicationBinPath = GetApplicationBinFolder();
            }
            var regularIni = Path.Combine(ApplicationBinPath, "teklastructures.ini");
            if (File.Exists(regularIni))
            {
                return regularIni;
            }
            Trace.TraceError(ApplicationBinPath + 
                             " does not not contain TeklaStructures.ini. " +
                             "DotNetKit.dll needs to be loaded from the location where TeklaStructure.exe is. " +
                             "See GacLess builds and codebase patching");
            return string.Empty;
        }

        /// <summary>
        /// Version.txt is a file embedded into this assembly. The contents of version.txt are embedded resource bytes.
        /// This method reads version.txt contents as keys and values and inserts them into dictionary.
        /// </summary>
        /// <returns></returns> 
        private static Dictionary<string, string> ReadVersionInfo()
        {
            
            Dictionary<string, string> versionContent = new Dictionary<string, string>();
            Assembly myAsm = typeof(CommonInteropData).Assembly;
            string resName = "DotNetKit.VersionInfo";
            using (Stream myStream = myAsm.GetManifestResourceStream(resName))
            {
                if (myStream != null)
                {
                    using (StreamReader sr = new StreamReader(myStream))
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            var keyValue = line.Split('=');
                            // Each line must contain '='; a line without one throws
                            // IndexOutOfRangeException, and a repeated key throws
                            // ArgumentException. Text after a second '=' is dropped.
                            versionContent.Add(keyValue[0], keyValue[1]);
                        }
                    }
                }
            }
            return versionContent;
        }
    }
}
