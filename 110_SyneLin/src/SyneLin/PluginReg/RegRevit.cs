/*
 * Registers and unregisters an add-in with installed Revit versions, and installs or checks a
 * Python plugin for SDS2, reporting results through a LinkInstallerIntegration object. For Revit,
 * a static entry point picks a per-version provider subclass that differs only in the plugin DLL
 * name. It confirms the version in the Windows uninstall registry, then writes, updates or deletes
 * an .addin manifest in the all-users add-ins folder; for 2024 it also adds an assembly binding
 * redirect to the Revit executable config. For SDS2, the registry display name leads to a data
 * directory whose plugins folder receives a generated Python file and two embedded resources. Both
 * paths set ReturnAPS when the host application is found and ReturnLS when an existing link
 * matches, and the IsCheckLS flag turns registration into a comparison against what is already on
 * disk.
 */
using Autodesk.RevitAddIns;
using GALVENO.UI.Common.Dialogs;
using PrideZa.Diagnostics;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Translation;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SyneLin.PluginReg
{
    /// <summary>
    /// The constructor fills these protected fields and version subclasses override them; instance
    /// methods read them, so a provider must come from GetProvider to carry the right plugin DLL
    /// name.
    /// </summary>
    internal class RegRevit
    {
        #region Fileds
        /// <summary>
        /// Manifest file name; RegisterRevit and UnRegisterRevit both join it to the product's
        /// AllUsersAddInFolder.
        /// </summary>
        protected string revitAddin;
        /// <summary>
        /// Prefix joined to the version string, e.g. "Revit" + "2024" = "Revit2024", which must
        /// equal product.Version.ToString() for a product to match.
        /// </summary>
        protected string revitVersion;
        /// <summary>
        /// Plugin DLL file name passed to NetFolderHelper.FindNetFolder; the only field the version
        /// subclasses replace.
        /// </summary>
        protected string revitPluginName;
        /// <summary>
        /// Written to the manifest entry as its FullClassName.
        /// </summary>
        protected string revitNamespace;
        protected string revitVendorId;
        protected string revitVendorDescription;
        /// <summary>
        /// Name used to find the application entry inside an existing manifest; entries with any
        /// other name are left alone.
        /// </summary>
        protected string revitAddinName;
        /// <summary>
        /// Registry path under HKLM that both FindAppInRegistry and GetAllInstalledRevitProducts
        /// open.
        /// </summary>
        protected string MsUnistallKeyName;
        protected string InstallLocValName;
        protected string DisplayValName;
        protected string InstallLocRevitExeName;
        #endregion Fileds

        /// <summary>
        /// Sets the defaults for every provider; subclass constructors run after this and overwrite
        /// revitPluginName only.
        /// </summary>
        internal RegRevit()
        {
            this.revitAddin = "AlnoRix.addin";
            this.revitVersion = "Revit";
            this.revitPluginName = "PrideZa.Revit.dll";
            this.revitNamespace = "PrideZa.Revit.ConnectionAddPanel";
            this.revitVendorId = "PrideZa";
            this.revitVendorDescription = "IDEA TorneRa";
            this.revitAddinName = "IDEA TorneRa Project Manager";
            this.MsUnistallKeyName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            this.InstallLocValName = "InstallLocation";
            this.DisplayValName = "DisplayName";
            this.InstallLocRevitExeName = "DisplayIcon";
        }

        /// <summary>
        /// The version is resolved by GetProvider first, so an empty version reaches RegisterRevit
        /// as "2021".
        /// </summary>
        public static int RegisterRevitDesktop(string version, LinkInstallerIntegration integration)
        {
            RegRevit provider = GetProvider(ref version);
            return provider.RegisterRevit(version, integration);
        }

        /// <summary>
        /// Same provider selection as registration, so an empty version unregisters "2021".
        /// </summary>
        public static int UnRegisterRevitDesktop(string version, LinkInstallerIntegration integration)
        {
            RegRevit provider = GetProvider(ref version);
            return provider.UnRegisterRevit(version, integration);
        }

        /// <summary>
        /// An empty or whitespace version becomes "2021", and the ref parameter passes that back to
        /// the caller. A version outside 2021 to 2025 keeps the base provider, which points at
        /// PrideZa.Revit.dll instead of a per-version plugin.
        /// </summary>
        private static RegRevit GetProvider(ref string version)
        {
            if (string.IsNullOrWhiteSpace(version))
            {
                version = "2021"; // keep compatibility until all installation messages are solved
            }
            // The switch matches exact strings, so " 2024" with a leading space or "Revit2024"
            // falls through to the base provider.
            RegRevit provider = new RegRevit();
            switch (version)
            {
                case "2021":
                    provider = new RegRevit2021();
                    break;

                case "2022":
                    provider = new RegRevit2022();
                    break;

                case "2023":
                    provider = new RegRevit2023();
                    break;

                case "2024":
                    provider = new RegRevit2024();
                    break;
                case "2025":
                    provider = new RegRevit2025();
                    break;
            }
            return provider;
        }

        /// <summary>
        /// Resets both results to 0, confirms the version in the registry, then looks for a
        /// matching product and either rebuilds its manifest or, with IsCheckLS, only compares it.
        /// Returns 0 on every path that completes, so callers read the outcome from ReturnAPS,
        /// ReturnLS and Errors.
        /// </summary>
        internal int RegisterRevit(string version, LinkInstallerIntegration integration)
        {
            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";
            // FindAppInRegistry throws KeyNotFoundException when the version's uninstall key is
            // absent, so this empty check only catches a key whose InstallLocation value is
            // missing or empty.
            string installLocation = FindAppInRegistry(version);
            if (string.IsNullOrEmpty(installLocation))
            {
                string msg = string.Format("Revit {0} was not found in registry {1}", version, this.MsUnistallKeyName);
                integration.Errors.Add(msg);
                Console.Error.WriteLine(msg);
                return 0;
            }
            // APS = 1 means the host is installed, even if no matching product is found below and
            // no manifest is written.
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

            // Products come from this class's own display-name scan, not from the Autodesk utility
            // used by UnRegisterRevit, so the two can see different product lists.
            IEnumerable<IdeaRevitProduct> products = GetAllInstalledRevitProducts();
            foreach (IdeaRevitProduct product in products)
            {
                if (product.Version.ToString() == this.revitVersion + version)
                {
                    string addin = Path.Combine(product.AllUsersAddInFolder, this.revitAddin);
                    // Outside check mode any existing manifest is removed, so the branch below
                    // always builds a fresh one with a new GUID; in check mode the existing file
                    // is kept for comparison.
                    if (File.Exists(addin) && !integration.IsCheckLS)
                    {
                        File.Delete(addin);
                    }
                    RevitAddInManifest manifest = null;
                    //  Create or load existing manifest
                    if (File.Exists(addin))
                    {
                        // Only reached in check mode: SetManifest sets ReturnLS from the stored
                        // assembly path, and the manifest is then saved back.
                        manifest = AddInManifestUtility.GetRevitAddInManifest(addin);
                        SetManifest(manifest, integration);
                        manifest.Save();
                    }
                    else
                    {
                        // Check mode with no manifest file means no link: LS stays 0 and nothing
                        // is written.
                        if (integration.IsCheckLS)
                        {
                            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
                            return 0;
                        }
                        manifest = new RevitAddInManifest();
                        SetManifest(manifest, integration);
                        manifest.SaveAs(addin);
                    }

                    // Only Revit 2024 gets the System.Memory binding redirect in its executable
                    // config.
                    if (version == "2024")
                    {
                        ModifyConfigFile(version);
                    }

                    // Stops after the first product whose version matches; later entries are not
                    // examined.
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds a System.Memory binding redirect under runtime/assemblyBinding in the Revit
        /// executable config unless an entry for that assembly exists; a missing config file or
        /// runtime element leaves the file untouched.
        /// </summary>
        private void ModifyConfigFile(string version)
        {
            // Plain string concatenation: the InstallLocation value and the file name are joined
            // with no separator added, and the registry is read a second time here.
            string revitExe = FindAppInRegistry(version) + "Revit.exe.config";
            if (File.Exists(revitExe))
            {
                XDocument xdoc = XDocument.Load(revitExe);
                // Searched without a namespace, so it matches an unqualified runtime element
                // anywhere in the document.
                XElement runtime = xdoc.Descendants("runtime").FirstOrDefault();
                if (runtime == null)
                {
                    Console.WriteLine("Runtime node not found in the config file.");
                    return;
                }

                // Created and searched elements all use this namespace, so an assemblyBinding
                // element without it is not found and a new one is added beside it.
                XNamespace ns = "urn:schemas-microsoft-com:asm.v1";
                XElement dependentAssembly = new XElement(ns + "dependentAssembly",
                    new XElement(ns + "assemblyIdentity",
                        new XAttribute("name", "System.Memory"),
                        new XAttribute("publicKeyToken", "cc7b13ffcd2ddd51"),
                        new XAttribute("culture", "neutral")),
                    new XElement(ns + "bindingRedirect",
                        new XAttribute("oldVersion", "0.0.0.0-4.0.1.2"),
                        new XAttribute("newVersion", "4.0.1.1")));

                XElement assemblyBinding = runtime.Element(ns + "assemblyBinding");
                if (assemblyBinding == null)
                {
                    assemblyBinding = new XElement(ns + "assemblyBinding");
                    runtime.Add(assemblyBinding);
                }

                // The duplicate check looks only at the assemblyIdentity name: an existing
                // System.Memory entry with other versions is kept as is and nothing is added.
                bool exists = assemblyBinding.Elements(ns + "dependentAssembly")
                                             .Any(da => da.Element(ns + "assemblyIdentity") != null &&
                                                        (string)da.Element(ns + "assemblyIdentity")?.Attribute("name") == "System.Memory");

                if (!exists)
                {
                    assemblyBinding.Add(dependentAssembly);
                    Console.WriteLine("DependentAssembly added successfully.");
                }
                else
                {
                    Console.WriteLine("DependentAssembly already exists.");
                }


                // The document is saved in place, then written again to a .tmp file that
                // File.Replace swaps over the config with no backup file; both writes carry the
                // same content.
                xdoc.Save(revitExe);

                // Overwrite the original file
                string tempFilePath = revitExe + ".tmp";
                xdoc.Save(tempFilePath);
                File.Replace(tempFilePath, revitExe, null);

                Console.WriteLine("Config file updated successfully.");


            }
        }


        /// <summary>
        /// Same registry check and result flags as RegisterRevit, then deletes the manifest from
        /// every matching product folder; IsCheckLS is not consulted, so an existing file is
        /// deleted in any mode.
        /// </summary>
        internal int UnRegisterRevit(string version, LinkInstallerIntegration integration)
        {
            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

            string installLocation = FindAppInRegistry(version);
            if (string.IsNullOrEmpty(installLocation))
            {
                string msg = string.Format("Revit {0} was not found in registry {1}", version, this.MsUnistallKeyName);
                integration.Errors.Add(msg);
                Console.Error.WriteLine(msg);
                return 0;
            }
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

            // Uses the Autodesk RevitProductUtility list rather than GetAllInstalledRevitProducts,
            // and unlike registration it does not stop at the first match.
            IEnumerable<RevitProduct> products = RevitProductUtility.GetAllInstalledRevitProducts();
            foreach (RevitProduct product in products)
            {
                if (product.Version.ToString() == this.revitVersion + version)
                {
                    string addin = Path.Combine(product.AllUsersAddInFolder, this.revitAddin);
                    if (File.Exists(addin))
                    {
                        File.Delete(addin);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Picks the manifest entry named revitAddinName, the last one if several share the name.
        /// In check mode it sets ReturnLS to 1 only when that entry's Assembly equals the freshly
        /// located DLL path. Otherwise it adds a new entry with a new GUID or overwrites the
        /// existing entry's fields.
        /// </summary>
        private void SetManifest(RevitAddInManifest manifest, LinkInstallerIntegration integration)
        {
            // Resolves the plugin DLL starting from this assembly's folder; the same path is
            // written to the manifest and compared in check mode, so running from a different
            // folder makes the check report 0.
            string assembly = NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), this.revitPluginName);
            RevitAddInApplication app = null;
            for (int i = 0; i < manifest.AddInApplications.Count; i++)
            {
                if (manifest.AddInApplications[i].Name == this.revitAddinName)
                {
                    app = manifest.AddInApplications[i];
                }
            }
            if (app == null)
            {
                // In check mode a manifest without this entry counts as not linked and is not
                // modified here.
                if (integration.IsCheckLS)
                {
                    integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
                    return;
                }
                app = new RevitAddInApplication(this.revitAddinName, assembly, Guid.NewGuid(), this.revitNamespace, this.revitVendorId);
                manifest.AddInApplications.Add(app);
            }
            else
            {
                if (integration.IsCheckLS)
                {
                    // Plain string comparison: paths that differ only in case or separators count
                    // as different.
                    if (app.Assembly != assembly)
                    {
                        integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
                        return;
                    }
                    else
                    {
                        integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
                        return;
                    }
                }
                app.Name = this.revitAddinName;
                app.Assembly = assembly;
                app.FullClassName = this.revitNamespace;
                app.VendorId = this.revitVendorId;
            }
            // Reached only outside check mode, since every check-mode branch above returns first.
            app.VendorDescription = this.revitVendorDescription;
        }

        /// <summary>
        /// Builds the uninstall key from the last two digits of the year: "2024" gives suffix "24"
        /// and key "{7346B4A0-2400-0510-0000-705C0D862004}". A missing key is logged and thrown as
        /// KeyNotFoundException; otherwise the InstallLocation value is returned, or empty if
        /// absent.
        /// </summary>
        private string FindAppInRegistry(string version)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(MsUnistallKeyName, false);
            // Substring(2) needs at least two characters; GetProvider's default keeps an empty
            // version from reaching here through the static entry points.
            string versionSuffix = version.Substring(2);
            string regKey = "{7346B4A0-" + versionSuffix + "00-0510-0000-705C0D862004}";
            RegistryKey revitKey = key.OpenSubKey(regKey);
            if (revitKey == null)
            {
                ideaLogger.LogInformation($"Revit {version} registry key not found: " + regKey + ". Maybe Revit of that version is not installed ?");
                throw new KeyNotFoundException(regKey);
            }
            return (string)revitKey.GetValue("InstallLocation", string.Empty);
        }

        /// <summary>
        /// Scans every uninstall subkey for a display name of exactly "Autodesk Revit" plus a
        /// four-digit year: "Autodesk Revit 2024" matches, while "Autodesk Revit 2024 Content" does
        /// not. Entries without InstallLocation are skipped, and each year yields at most one
        /// product.
        /// </summary>
        private IEnumerable<IdeaRevitProduct> GetAllInstalledRevitProducts()
        {
            List<IdeaRevitProduct> installedProducts = new List<IdeaRevitProduct>();
            System.Text.RegularExpressions.Regex revitMatcher = new System.Text.RegularExpressions.Regex(@"^Autodesk Revit\s+(\d{4})$", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            RegistryKey uninstallKey = Registry.LocalMachine.OpenSubKey(this.MsUnistallKeyName, false);
            string[] subKeys = uninstallKey.GetSubKeyNames();
            foreach (string subKeyName in subKeys)
            {
                RegistryKey subKey = uninstallKey.OpenSubKey(subKeyName, false);
                string displayName = (string)subKey.GetValue(this.DisplayValName, string.Empty);
                if (string.IsNullOrEmpty(displayName) || !revitMatcher.IsMatch(displayName))
                {
                    continue;
                }
                string installLocation = (string)subKey.GetValue(InstallLocValName, string.Empty);
                if (string.IsNullOrEmpty(installLocation))
                {
                    continue;
                }
                string parsedVersion = revitMatcher.Match(displayName).Groups?[1]?.Value;
                // Keeps the first entry per year; a later subkey with the same year adds nothing.
                if (parsedVersion != null && !installedProducts.Exists(e => e.VersionNumber == parsedVersion))
                {
                    installedProducts.Add(new IdeaRevitProduct(parsedVersion));
                }
            }
            return installedProducts;
        }


        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.RegRevit");
    }


    /// <summary>
    /// Carries the three values RegisterRevit reads, all derived from the year: "2024" gives folder
    /// &lt;CommonApplicationData&gt;\Autodesk\Revit\AddIns\2024, Version "Revit2024" and
    /// VersionNumber "2024".
    /// </summary>
    internal class IdeaRevitProduct
    {
        public IdeaRevitProduct(string version)
        {
            AllUsersAddInFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\AddIns\\" + version;
            Version = "Revit" + version;
            VersionNumber = version;
        }
        public string VersionNumber
        {
            get;
        }

        public string AllUsersAddInFolder
        {
            get;
        }

        public string Version
        {
            get;
        }
    }

    /// <summary>
    /// Each version provider differs from the base only in revitPluginName; the other fields keep
    /// the base constructor's values.
    /// </summary>
    internal class RegRevit2021 : RegRevit
    {
        internal RegRevit2021()
        {
            this.revitPluginName = "PrideZa.Revit2021.dll";
        }
    }

    internal class RegRevit2022 : RegRevit
    {
        internal RegRevit2022()
        {
            this.revitPluginName = "PrideZa.Revit2022.dll";
        }
    }

    internal class RegRevit2023 : RegRevit
    {
        internal RegRevit2023()
        {
            this.revitPluginName = "PrideZa.Revit2023.dll";
        }
    }

    internal class RegRevit2024 : RegRevit
    {
        internal RegRevit2024()
        {
            this.revitPluginName = "PrideZa.Revit2024.dll";
        }
    }

    internal class RegRevit2025 : RegRevit
    {
        internal RegRevit2025()
        {
            this.revitPluginName = "PrideZa.Revit2025.dll";
        }
    }

    /// <summary>
    /// Installs a Python plugin folder into the SDS2 plugins directory. The SDS2 entry is found by
    /// display name under the WOW6432Node uninstall key, and its DATADIR value gives the data
    /// folder. The three plugin files come from resources embedded in this assembly.
    /// </summary>
    internal static class RegSDS2
    {
        #region Constant Fields
        private const string MsUnistallKeyName = "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        private const string DisplayValName = "DisplayName";

        private const string DATADIRName = "DATADIR";
        private const string PluginsFolderName = "plugins";
        private const string JobsFolderName = "jobs";
        private const string PluginProjectName = "PrideZaSDS2Plugin";
        private const string PluginProjectFileName = "PrideZaSDS2Plugin.py"; // file name plugin Idea
        private const string PluginInitFileName = "__init__.py";
        private const string PluginPluginFileName = "PLUGIN";

        /// <summary>
        /// Placeholder in the embedded Python file that CreateAndCopyPluginFiles replaces with the
        /// application folder.
        /// </summary>
        private const string PathReplaceStrin = "###PATH###";
        private const string SDSPluginName = "PrideZaSDS2Plugin.exe"; // file name of the exe app
        /// <summary>
        /// GetIdeaAssemblyFolder tries this parent-folder path first and falls back to the
        /// assembly's own folder when the plugin executable is not there.
        /// </summary>
        private const string IdeaNetFolderPathNet48 = @".\..\"; // relative path from binding plugin SDS2 to the NET48 app
        private const string IdeaNetFolderPathNet6 = @".\"; // relative path from binding plugin SDS2 to the NET6 app

        /// <summary>
        /// Prefix for the three embedded resource names below; GetAssemblyContent and CopyFile look
        /// them up by these exact strings.
        /// </summary>
        private const string ResNamespace = "SyneLin.PluginReg.SDS2.";
        private const string PluginProjectFileNameRes = ResNamespace + "PrideZaSDS2Plugin.py"; // file name plugin Idea
        private const string PluginInitFileNameRes = ResNamespace + "__init__.py";
        private const string PluginPluginFileNameRes = ResNamespace + "PLUGIN";
        #endregion Constant Fields

        /// <summary>
        /// Returns the uninstall subkey name of the first SDS2 entry whose display name matches,
        /// not a folder path, or empty when none matches; FindSDS2DataPath opens that subkey again.
        /// </summary>
        internal static string FindSDS2AppInRegistry(string version)
        {
            ideaLogger.LogDebug("FindSDS2AppInRegistry version " + version);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(MsUnistallKeyName, false))
            {
                // The final + repeats the last character of version, and there is no end anchor:
                // "2024" gives "^SDS2 2024+", which matches "SDS2 2024" and also "SDS2 2024
                // Detailing".
                var pattern = "^SDS2 " + version + "+";
#pragma warning disable CA1031 // Do not catch general exception types
                ideaLogger.LogDebug("Searching for pattern " + pattern);
                ideaLogger.LogDebug("Searching in registry " + MsUnistallKeyName);
                System.Text.RegularExpressions.Regex regex = new(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Subkey enumeration order decides which entry wins when several display names
                // match.
                foreach (var subKeyName in key.GetSubKeyNames())
                {
                    RegistryKey subKey = key.OpenSubKey(subKeyName, false);
                    string displayName = (string)subKey.GetValue(DisplayValName, string.Empty);
                    if (!string.IsNullOrEmpty(displayName))
                    {
                        if (regex.IsMatch(displayName))
                        {
                            ideaLogger.LogDebug("Found " + subKeyName);
                            return subKeyName;
                        }
                    }
                }
#pragma warning restore CA1031 // Do not catch general exception types
            }

            ideaLogger.LogDebug("Not found app");
            return string.Empty;
        }

        /// <summary>
        /// Reads DATADIR from the subkey found by FindSDS2AppInRegistry, returning empty when the
        /// value is missing or empty.
        /// </summary>
        internal static string FindSDS2DataPath(string sds2RegKeyName)
        {
            ideaLogger.LogDebug("FindSDS2DataPath " + sds2RegKeyName);
            using RegistryKey key = Registry.LocalMachine.OpenSubKey(MsUnistallKeyName, false);
            string sds2Path = (string)key.OpenSubKey(sds2RegKeyName, false).GetValue(DATADIRName, string.Empty);
            if (string.IsNullOrEmpty(sds2Path))
            {
                ideaLogger.LogDebug("FindSDS2DataPath not found value for DATADIR");
                return string.Empty;
            }
            else
            {
                ideaLogger.LogDebug("FindSDS2DataPath found value for DATADIR : " + sds2Path);
                return sds2Path;
            }
        }

        /// <summary>
        /// Both folder helpers join a fixed name to the data folder and return it only if it
        /// exists, so callers treat empty as absent.
        /// </summary>
        internal static string GetJobsPath(string sds2DataPath)
        {
            ideaLogger.LogDebug("GetJobsPath " + sds2DataPath);
            string dataPath = Path.Combine(sds2DataPath, JobsFolderName);
            if (Directory.Exists(dataPath))
            {
                ideaLogger.LogDebug("GetJobsPath found " + dataPath);
                return dataPath;
            }

            ideaLogger.LogWarning("GetJobsPath directory not exist " + dataPath);
            return string.Empty;
        }

        internal static string GetPluginsPath(string sds2DataPath)
        {
            ideaLogger.LogDebug("GetPluginsPath " + sds2DataPath);
            string dataPath = Path.Combine(sds2DataPath, PluginsFolderName);
            if (Directory.Exists(dataPath))
            {
                ideaLogger.LogDebug("GetPluginsPath found " + dataPath);
                return dataPath;
            }

            ideaLogger.LogWarning("GetPluginsPath directory not exist " + dataPath);
            return string.Empty;
        }

        /// <summary>
        /// Example: with this assembly in C:\App\net6, the first candidate is C:\App\net6\.\..\
        /// (the parent, C:\App). If that holds the plugin exe it is used; otherwise C:\App\net6\.\
        /// is returned. The dot segments stay in the string until NormalizePath resolves them.
        /// </summary>
        internal static string GetIdeaAssemblyFolder()
        {
            var assemblyFolder = Assembly.GetExecutingAssembly();
            string netFolder = Path.Combine(Path.GetDirectoryName(assemblyFolder.Location), IdeaNetFolderPathNet48);
            if (!File.Exists(Path.Combine(netFolder, SDSPluginName)))
            {
                netFolder = Path.Combine(Path.GetDirectoryName(assemblyFolder.Location), IdeaNetFolderPathNet6);
            }

            return netFolder;
        }


        /// <summary>
        /// Returns 1 when the plugin folder is in place, or with IsCheckLS when it points at this
        /// application folder, and 0 otherwise. ReturnAPS becomes 1 once a plugins folder is known,
        /// either from DATADIR or chosen by the user.
        /// </summary>
        internal static int RegisterSDS2(string version, LinkInstallerIntegration integration)
        {
            ideaLogger.LogDebug("RegisterSDS2 version " + version);
            string ideaPluginAppFolder = GetIdeaAssemblyFolder();
            ////\SDS2\v13\plugins\
            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 0}";
            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 0}";

            // Holds the uninstall subkey name, which FindSDS2DataPath opens to read DATADIR.
            string sds2Folder = FindSDS2AppInRegistry(version);
            if (string.IsNullOrEmpty(sds2Folder))
            {
                ideaLogger.LogDebug("SDS2 Application doesn't exists");
                Console.Error.WriteLine("SDS2 Application doesn't exists");
                return 0;
            }

            string sds2DataPath = FindSDS2DataPath(sds2Folder);
            string? sds2PluginsPath = string.Empty;
            if (!string.IsNullOrEmpty(sds2DataPath))
            {
                sds2PluginsPath = GetPluginsPath(sds2DataPath);
                ideaLogger.LogInformation($"SDS2 plugins folder {sds2DataPath}");
            }

            // When DATADIR or its plugins subfolder is missing, the user is asked to pick the
            // folder. Cancel ends with 0; OK opens a folder dialog whose callback overwrites
            // sds2PluginsPath, leaving it empty if nothing was chosen.
            if (string.IsNullOrEmpty(sds2PluginsPath))
            {
                ideaLogger.LogWarning("SDS2 dataPath doesn't exists");
                Console.Error.WriteLine("SDS2 dataPath doesn't exists");

                string message = Resources.IntegrationSDS2PlugFolder;
                string title = Resources.IntegrationSDS2PlugFolderTitle;
                MessageBoxButton button = MessageBoxButton.OKCancel;
                MessageBoxImage icon = MessageBoxImage.Warning;

                if (MessageBox.Show(message, title, button, icon) == MessageBoxResult.OK)
                {
                    var service = new FileFolderDialogService();
                    service.ShowSelectFolderDialogCb("C:", Resources.IntegrationSDS2SelectPlugFolder, (dir) =>
                    {
                        if (!string.IsNullOrWhiteSpace(dir))
                        {
                            ideaLogger.LogInformation($"SDS2 plugins user select folder {dir}");
                            sds2PluginsPath = dir;
                        }
                        else
                        {
                            sds2PluginsPath = string.Empty;
                        }
                    });
                }
                else
                    return 0;
            }

            // The folder chosen in the callback is seen here only if the callback has already run
            // by this point.
            if (string.IsNullOrEmpty(sds2PluginsPath))
            {
                ideaLogger.LogWarning("SDS2 plugins folder doesn't exists");
                Console.Error.WriteLine("SDS2 plugins folder doesn't exists");
                return 0;
            }

            ideaLogger.LogDebug("SDS2 app is correctly installed");

            integration.ReturnAPS = "{\"Key\": \"APS\", \"Value\": 1}";

            string jobsPath = GetJobsPath(sds2DataPath);
            // Only a full install, with neither check flag set, removes the previous plugin folder
            // so CreateAndCopyPluginFiles rebuilds it with the current path. With IsCheckAPS
            // alone, an existing folder is kept and only a missing one is created.
            if (!integration.IsCheckAPS && !integration.IsCheckLS)
            {
                //Clean oldest links
                ideaLogger.LogDebug("SDS2 clean old links");
                RemovePluginsFromFolder(sds2PluginsPath);
            }

            // Link check: reads the generated Python file, takes the text between exe =
            // os.path.join(" and the next quote, and compares it with this application folder.
            // Both go through NormalizePath, so the forward slashes written at install match the
            // backslash form here.
            if (integration.IsCheckLS)
            {
                string ideaPluginFolder = Path.Combine(sds2PluginsPath, PluginProjectName);
                if (Directory.Exists(ideaPluginFolder))
                {
                    string pythonFile = Path.Combine(ideaPluginFolder, PluginProjectFileName);
                    if (File.Exists(pythonFile))
                    {
                        string folder = GetStringBetween(File.ReadAllText(pythonFile), "exe = os.path.join(\"", "\"");
                        if (NormalizePath(ideaPluginAppFolder) == NormalizePath(folder))
                        {
                            integration.ReturnLS = "{\"Key\": \"LS\", \"Value\": 1}";
                            return 1;
                        }
                    }
                }
                return 0;
            }

            if (!CreateAndCopyPluginFiles(sds2PluginsPath))
            {
                return 0;
            }


            return 1;
        }

        /// <summary>
        /// Creates the plugin folder and its three files only when the folder does not exist yet;
        /// an existing folder is left as is and counts as success. Any exception returns false, as
        /// does a failed copy of __init__.py or PLUGIN.
        /// </summary>
        public static bool CreateAndCopyPluginFiles(string sds2PluginsPath)
        {
            ////\SDS2\v13\plugins\

            string ideaPluginAppFolder = GetIdeaAssemblyFolder();
            string ideaPluginFolder = Path.Combine(sds2PluginsPath, PluginProjectName);
            if (!Directory.Exists(ideaPluginFolder))
            {
                try
                {
                    Directory.CreateDirectory(ideaPluginFolder);

                    {
                        string FileContent = GetAssemblyContent(PluginProjectFileNameRes);
                        // Example: C:\App\net6\.\..\ normalizes to C:\App and becomes C:/App
                        // before it replaces the ###PATH### placeholder in the Python text.
                        string netFolderReplacement = NormalizePath(ideaPluginAppFolder).Replace("\\", "/");
                        ideaLogger.LogDebug($"Replace {PathReplaceStrin} by {netFolderReplacement}");
                        FileContent = FileContent.Replace(PathReplaceStrin, netFolderReplacement);

                        string pythonFilePath = Path.Combine(ideaPluginFolder, PluginProjectFileName);
                        File.WriteAllText(pythonFilePath, FileContent);
                        // A missing Python file is only reported on standard error; the method
                        // goes on and can still return true.
                        if (!File.Exists(pythonFilePath))
                        {
                            Console.Error.WriteLine("Can not write file to plugin folder " + pythonFilePath);
                        }
                    }

                    string pathInitPlugin = Path.Combine(ideaPluginFolder, PluginInitFileName);
                    if (!CopyFile(PluginInitFileNameRes, pathInitPlugin))
                    {
                        return false;
                    }

                    string pathToPlugin = Path.Combine(ideaPluginFolder, PluginPluginFileName);
                    if (!CopyFile(PluginPluginFileNameRes, pathToPlugin))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ideaLogger.LogError("Can not create idea plugin " + ex.Message, ex);
                    Console.Error.WriteLine("Can not create idea plugin folder " + ideaPluginFolder);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Streams an embedded resource to a file in 8 KB chunks. Exceptions are written to
        /// standard error and swallowed. Success is judged only by the destination existing
        /// afterwards, and File.Create makes that file before any bytes are copied.
        /// </summary>
        public static bool CopyFile(string source, string destination)
        {
            ideaLogger.LogDebug($"CopyFile from {source} to {destination}");
            try
            {
                using (Stream source1 = GetAssemblyContentStream(source))
                {
                    using (Stream destination1 = File.Create(destination))
                    {
                        byte[] buffer = new byte[8192];
                        int length;
                        while ((length = source1.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            destination1.Write(buffer, 0, length);
                        }
                    }
                }
            }
            catch (Exception persistException)
            {
                Console.Error.WriteLine("File was not copied " + persistException.Message, persistException);
            }


            if (!File.Exists(destination))
            {
                ideaLogger.LogError("File was not copied " + source);
                Console.Error.WriteLine("File was not copied " + source);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads a whole embedded resource as text; a null stream makes the StreamReader
        /// constructor throw ArgumentNullException, which CreateAndCopyPluginFiles catches and
        /// turns into false.
        /// </summary>
        public static string GetAssemblyContent(string assemblyResource)
        {
            ideaLogger.LogDebug("GetAssemblyContent from " + assemblyResource);
            string result;
            // Resource names are the default namespace plus the file name, for example
            // "SyneLin.PluginReg.SDS2.__init__.py". A missing name gives a null stream.
            var mySubjectStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyResource);
            using (StreamReader mySubjectReader = new StreamReader(mySubjectStream))
            {
                result = mySubjectReader.ReadToEnd();
            }

            return result;
        }

        /// <summary>
        /// Returns the raw resource stream, possibly null, and leaves disposal to the caller, as
        /// CopyFile does with its using block.
        /// </summary>
        public static Stream GetAssemblyContentStream(string assemblyResource)
        {
            ideaLogger.LogDebug("GetAssemblyContent from " + assemblyResource);
            var mySubjectStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(assemblyResource);
            return mySubjectStream;
        }

        /// <summary>
        /// Goes through Uri, so the path must be absolute: "C:/App/" gives LocalPath "C:\App\",
        /// which GetFullPath keeps and the trim turns into "C:\App". Trimming lets folders with and
        /// without a trailing separator compare equal.
        /// </summary>
        public static string NormalizePath(string path)
        {
            return Path.GetFullPath(new Uri(path).LocalPath)
                       .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }


        /// <summary>
        /// Deletes the previous plugin subfolder recursively; a failed erase is logged and
        /// registration continues.
        /// </summary>
        private static void RemovePluginsFromFolder(string sds2PluginsPath)
        {
            ideaLogger.LogDebug("RemovePluginsFromFolder " + sds2PluginsPath);
            string ideaPluginFolder = Path.Combine(sds2PluginsPath, PluginProjectName);
            if (Directory.Exists(ideaPluginFolder))
            {
                if (!EraseDirectory(ideaPluginFolder, true))
                {
                    ideaLogger.LogError("SDS2 clean idea plugin folder failed" + sds2PluginsPath);
                    Console.Error.WriteLine("SDS2 clean idea plugin folder failed");
                }
            }
        }

        /// <summary>
        /// Returns the text after the first strStart up to the next strEnd, or "" when either
        /// marker is absent. Example: in exe = os.path.join("C:/App", "x.exe") with start exe =
        /// os.path.join(" and end ", the result is C:/App.
        /// </summary>
        public static string GetStringBetween(string strSource, string strStart, string strEnd)
        {
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                int End = strSource.IndexOf(strEnd, Start);
                return strSource.Substring(Start, End - Start);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Deletes files, then subfolders depth first if recursive, then the folder itself. Returns
        /// false only when the folder is missing; delete failures surface as exceptions. Without
        /// recursive, a folder that still holds subfolders makes Directory.Delete throw
        /// IOException.
        /// </summary>
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            ideaLogger.LogDebug($"EraseDirectory folder {folderPath} recursive {recursive}");
            if (!Directory.Exists(folderPath))
            {
                ideaLogger.LogDebug($"EraseDirectory folder {folderPath} doesn't exist");
                return false;
            }

            foreach (string filePath in Directory.GetFiles(folderPath))
            {
                ideaLogger.LogDebug($"EraseDirectory delete file {filePath}");
                File.Delete(filePath);
            }

            if (recursive)
            {
                foreach (string directory in Directory.GetDirectories(folderPath))
                    EraseDirectory(directory, recursive);

            }

            Directory.Delete(folderPath);
            ideaLogger.LogDebug($"EraseDirectory delete folder {folderPath}");
            return true;
        }

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("plugReg.sds2");
    }
}
