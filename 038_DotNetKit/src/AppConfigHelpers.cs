/*
 * Rewrites .NET app config files so that the codeBase paths of their assemblyBinding
 * dependentAssembly entries point into a bin folder, and so that each codeBase entry from a
 * reference config is present. The reference list of CodeBaseElement records comes from
 * GetCodeBaseElementsToPatch, reading the master config in binDir, a given source config, or a
 * list the caller passes. PatchCodeBaseElementsWithCodeBaseElements then loads or creates each
 * target config, runs FixUpDependentAssembly on its existing entries, appends missing reference
 * entries and saves only when something changed. The public entry points differ in which configs
 * they visit; several fan out with Parallel.ForEach, so threads share the reference list and its
 * XML elements.
 */
namespace DotNetKit
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Linq;
    using static System.Environment;

    /// <summary>
    /// Stateless helpers; no fields are kept, so all shared data between calls is the reference
    /// list and the XML elements it holds.
    /// </summary>
    public static class AppConfigHelpers
    {
        /// <summary>
        /// Normalizes the exe configs of the whole install: binDir top level, applications
        /// subfolders, the default extensions folder and Test/TestTools. Returns silently when
        /// binDir does not exist.
        /// </summary>
        public static void RunNormalizationForAllBinFolder()
        {
            string binFolder = CommonInteropData.GetBinDir();
            if (!Directory.Exists(binFolder))
            {
                return;
            }

            // Each exe owns its own config file, so the parallel workers never write the same
            // file. Each call with no master list re-reads the master config in binDir, so the
            // master exe is normalized on its own before the other exes.
            string[] binExes = Directory.GetFiles(binFolder, "*.exe", SearchOption.TopDirectoryOnly);
            // The master exe is matched by file name only, case-insensitively, so its config is
            // normalized against itself first.
            Func<string, bool> isMasterExe = x => Path.GetFileName(x).Equals("TsepFileDispatcher.exe", StringComparison.OrdinalIgnoreCase);
            foreach (string masterExe in binExes.Where(isMasterExe))
            {
                NormalizeAppConfigForApplicationExe(masterExe, binFolder);
            }

            // The remaining top-level exes run in parallel; each re-reads the master config
            // because no list is passed.
            Parallel.ForEach(binExes.Where(x => !isMasterExe(x)), (string fileExe) =>
            {
                NormalizeAppConfigForApplicationExe(fileExe, binFolder);
            });


            // RPC is excluded from this loop
            string applicationsFolder = Path.Combine(binFolder, "applications");
            // Each applications subfolder is handled in turn, while the exes inside one subfolder,
            // searched recursively, run in parallel. A missing applications folder yields an empty
            // array and the loop is skipped.
            foreach (string foldersInApplicationsFolder in Directory.Exists(applicationsFolder) ? Directory.GetDirectories(applicationsFolder) : new string[0])
            {
                // A folder whose full path ends in lowercase "rpc" is skipped; the check is
                // case-sensitive, so "RPC" is still processed.
                if (!foldersInApplicationsFolder.EndsWith("rpc"))
                {
                    Parallel.ForEach(Directory.GetFiles(foldersInApplicationsFolder, "*.exe", SearchOption.AllDirectories), (string fileExe) =>
                    {
                        NormalizeAppConfigForApplicationExe(fileExe, binFolder);
                    });
                }
            }

            // The extensions folder comes from CommonInteropData and is searched recursively only
            // when it exists; its exes are still pointed at binDir, not at the extensions folder.
            string defaultExtensionsFolder = CommonInteropData.GetDefaultExtensionsFolder();

            if (Directory.Exists(defaultExtensionsFolder))
            {
                Parallel.ForEach(Directory.GetFiles(defaultExtensionsFolder, "*.exe", SearchOption.AllDirectories), (string fileExe) =>
                {
                    NormalizeAppConfigForApplicationExe(fileExe, binFolder);
                });
            }

            // Test tools live under binDir\Test\TestTools and are also pointed at binDir.
            string testToolsFolder = Path.Combine(binFolder, "Test", "TestTools");

            if (Directory.Exists(testToolsFolder))
            {
                Parallel.ForEach(Directory.GetFiles(testToolsFolder, "*.exe", SearchOption.AllDirectories), (string fileExe) =>
                {
                    NormalizeAppConfigForApplicationExe(fileExe, binFolder);
                });
            }

        }

        /// <summary>
        /// The config path is the exe path plus ".config", e.g. "C:\bin\App.exe" gives
        /// "C:\bin\App.exe.config". With a null list the reference list is read from the master
        /// config in binDir.
        /// </summary>
        public static void NormalizeAppConfigForApplicationExe(string fullPathForExeFile, string binDir = null, List<CodeBaseElement> codeElementsToForce = null)
        {
            NormalizeAppConfig($@"{fullPathForExeFile}.config", binDir, codeElementsToForce);
        }

        /// <summary>
        /// Uses the codeBase entries of another config file as the reference list instead of the
        /// master config, so the master config need not exist for this call.
        /// </summary>
        public static void NormalizeAppConfigUsingSourceAppConfig(string applicationConfigFile, string binDir = null, string sourceAppConfig = null)
        {
            if (binDir == null)
            {
                binDir = CommonInteropData.GetBinDir();
            }

            // A null, empty or missing source path throws FileNotFoundException before any target
            // file is touched.
            if (string.IsNullOrEmpty(sourceAppConfig) || !File.Exists(sourceAppConfig))
            {
                throw new FileNotFoundException("Source app config file not found", sourceAppConfig);
            }

            // Only dependentAssembly entries that carry a codeBase become reference entries.
            List<CodeBaseElement> codeElementsToForce = GetCodeBaseElementsToPatch(sourceAppConfig);
            PatchCodeBaseElementsWithCodeBaseElements(applicationConfigFile, binDir, codeElementsToForce);
        }

        /// <summary>
        /// Normalizes one config file directly; a missing target file is created by the patch step.
        /// </summary>
        public static void NormalizeAppConfig(string applicationConfigFile, string binDir = null, List<CodeBaseElement> codeElementsToForce = null)
        {
            if (binDir == null)
            {
                binDir = CommonInteropData.GetBinDir();
            }

            // Throws FileNotFoundException when no list is given and binDir holds no master
            // config.
            List<CodeBaseElement> codeElementsToForceInternal = GetDefaultCodeBaseElements(binDir, codeElementsToForce);

            PatchCodeBaseElementsWithCodeBaseElements(applicationConfigFile, binDir, codeElementsToForceInternal);
        }

        /// <summary>
        /// Normalizes every "*.exe" and "*.Test.dll" config under a folder, at top level or
        /// recursively per searchOption. The reference list is resolved once and shared by all
        /// parallel workers. Returns silently when the folder does not exist.
        /// </summary>
        public static void NormalizeAppConfigFilesInPath(string pathToNormalize, SearchOption searchOption, string binDir = null, IEnumerable<string> excludedFiles = null, List<CodeBaseElement> codeElementsToForceIn = null)
        {
            if (!Directory.Exists(pathToNormalize))
            {
                return;
            }

            if (binDir == null)
            {
                binDir = CommonInteropData.GetBinDir();
            }

            List<CodeBaseElement> codeElementsToForce = GetDefaultCodeBaseElements(binDir, codeElementsToForceIn);

            // Excluded entries are matched by bare file name only, so excluding "X\App.exe" also
            // skips an App.exe in any other subfolder. The names must be exe or dll names, not
            // config names.
            List<string> exludedFilesLower = new List<string>();

            if (excludedFiles != null)
            {
                // Path.GetFullPath throws on an invalid path, which aborts the call before any
                // file is patched.
                exludedFilesLower.AddRange(excludedFiles.Select(x => Path.GetFullPath(x).ToLower()));
            }

            // Configs are derived by appending ".config", e.g. "Foo.exe" gives "Foo.exe.config".
            Parallel.ForEach(Directory.GetFiles(pathToNormalize, "*.exe", searchOption), (string fileExe) =>
            {
                // support also excluded list but normaly you give yourself the presumption to make a cumulative and correct normalization
                if (exludedFilesLower.Exists(x => Path.GetFileName(fileExe).ToLower().Equals(Path.GetFileName(x).ToLower())))
                {
                    return;
                }

                PatchCodeBaseElementsWithCodeBaseElements($@"{fileExe}.config", binDir, codeElementsToForce);
            });

            // Test assemblies get their own config, e.g. "Lib.Test.dll" gives
            // "Lib.Test.dll.config", created when absent.
            Parallel.ForEach(Directory.GetFiles(pathToNormalize, "*.Test.dll", searchOption), (string fileTest) =>
            {
                // support also excluded list but normaly you give yourself the presumption to make a cumulative and correct normalization
                if (exludedFilesLower.Exists(x => Path.GetFileName(fileTest).ToLower().Equals(Path.GetFileName(x).ToLower())))
                {
                    return;
                }

                PatchCodeBaseElementsWithCodeBaseElements($@"{fileTest}.config", binDir, codeElementsToForce);
            });
        }

        /// <summary>
        /// Builds reference records from the configuration/runtime/assemblyBinding section, all in
        /// the asm.v1 namespace. A missing runtime or assemblyBinding element gives an empty list,
        /// so nothing is forced.
        /// </summary>
        public static List<CodeBaseElement> GetCodeBaseElementsToPatch(string appConfigFileToCheck)
        {
            List<CodeBaseElement> toRetList = new List<CodeBaseElement>();

            // The file must exist and parse; load errors are not caught here.
            XElement appConfigRoot = XDocument.Load(appConfigFileToCheck).Element("configuration").Element("runtime");
            if (appConfigRoot == null)
            {
                return toRetList;
            }

            XElement assemblyBindingElement = appConfigRoot.Element(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyBinding");
            if (assemblyBindingElement == null)
            {
                return toRetList;
            }

            foreach (XElement dependentAssembly in assemblyBindingElement.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "dependentAssembly"))
            {
                // Identity name is null when the entry has no assemblyIdentity name attribute.
                string identityName = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyIdentity").Attributes("name").FirstOrDefault()?.Value;

                // Without a bindingRedirect both versions stay empty strings; with a redirect that
                // lacks an attribute, that version is null.
                string oldVersion = string.Empty;
                string newVersion = string.Empty;

                XElement dependentAssemblyBinding = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "bindingRedirect").FirstOrDefault();
                if (dependentAssemblyBinding != null)
                {
                    oldVersion = dependentAssemblyBinding.Attributes("oldVersion").FirstOrDefault()?.Value;
                    newVersion = dependentAssemblyBinding.Attributes("newVersion").FirstOrDefault()?.Value;
                }

                IEnumerable<XElement> codeBases = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "codeBase");
                // Entries without codeBase are left out, so an assembly that has only a
                // bindingRedirect is never forced into other configs.
                if (codeBases.Any())
                {
                    string dependentAssemblyLocalPath = codeBases.Attributes("href").FirstOrDefault()?.Value;
                    string version = codeBases.Attributes("version").FirstOrDefault()?.Value;

                    string dllName = Path.GetFileNameWithoutExtension(string.IsNullOrWhiteSpace(dependentAssemblyLocalPath) ? string.Empty : new Uri(dependentAssemblyLocalPath).AbsolutePath);

                    // XmlElement keeps a reference to the live element of the loaded document, so
                    // later fix-ups edit it in place.
                    toRetList.Add(new CodeBaseElement { IdentityName = identityName, Href = dependentAssemblyLocalPath, Version = version, DllName = dllName, XmlElement = dependentAssembly, BindingRedirectNewVersion = newVersion, BindingRedirectOldVersion = oldVersion });
                }
            }

            return toRetList;
        }

        /// <summary>
        /// Returns the privatePath of the probing element, or an empty string when the file,
        /// runtime, assemblyBinding, probing element or attribute is missing.
        /// </summary>
        public static string ReadInProbingElements(string appConfig)
        {
            if (!File.Exists(appConfig))
            {
                return string.Empty;
            }

            XElement appConfigRoot = XDocument.Load(appConfig).Element("configuration").Element("runtime");
            if (appConfigRoot == null)
            {
                return string.Empty;
            }

            XElement assemblyBindingElement = appConfigRoot.Element(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyBinding");
            if (assemblyBindingElement == null)
            {
                return string.Empty;
            }

            // SingleOrDefault throws when more than one probing element is found among the
            // descendants.
            XElement probingPathElement = assemblyBindingElement.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "probing").SingleOrDefault();
            if (probingPathElement == null)
            {
                return string.Empty;
            }

            XAttribute privatePathAttribute = probingPathElement.Attributes("privatePath").FirstOrDefault();

            if (privatePathAttribute == null)
            {
                return string.Empty;
            }

            return privatePathAttribute.Value;
        }

        /// <summary>
        /// Brings one config in line with the reference list: existing entries are redirected into
        /// binDir, and missing reference entries are appended. The file is written only when toSave
        /// turns true.
        /// </summary>
        private static void PatchCodeBaseElementsWithCodeBaseElements(string appConfig, string binDir, List<CodeBaseElement> codeElementsToForce)
        {
            // The one excluded launcher config is never created, read or written.
            if (IsExcluded(appConfig))
            {
                return;
            }

            // A missing config is first written as a default skeleton; if that write fails, e.g.
            // the folder is read-only, the file is skipped silently.
            if (!File.Exists(appConfig))
            {
                try
                {
                    WriteADefaultAppConfigFile(appConfig);
                }
                catch (Exception)
                {
                    return;
                }
            }

            bool toSave = false;
            // An existing file that does not parse is overwritten with the skeleton, which drops
            // its former contents.
            XDocument doc = ForceLoadAXmlOrCreateOne(appConfig);

            XElement appConfigRoot = doc.Element("configuration").Element("runtime");
            if (appConfigRoot == null)
            {
                // The created runtime element has no namespace, matching the lookup above.
                appConfigRoot = new XElement("runtime");
                doc.Element("configuration").Add(appConfigRoot);
                toSave = true;
            }

            XElement assemblyBindingElement = appConfigRoot.Element(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyBinding");
            if (assemblyBindingElement == null)
            {
                assemblyBindingElement = new XElement(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyBinding");
                appConfigRoot.Add(assemblyBindingElement);
                toSave = true;
            }

            // This query is lazy, so IsPresentInAppConfig below re-enumerates it and sees entries
            // appended earlier in this loop; a reference list with one identity name twice adds
            // only one entry.
            IEnumerable<XElement> dependentAssemblyCollection = assemblyBindingElement.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "dependentAssembly");

            foreach (XElement dependentAssembly in dependentAssemblyCollection)
            {
                // FixUpDependentAssembly returns null when nothing changed: codeBase already under
                // binDir, or no codeBase and no matching reference entry.
                bool edited = FixUpDependentAssembly(binDir, dependentAssembly, codeElementsToForce) != null;
                if (!toSave)
                {
                    toSave = edited;
                }
            }

            // A duplicate check is by identity name only; version differences between an existing
            // entry and the reference entry do not trigger a replace.
            foreach (CodeBaseElement codeElement in codeElementsToForce)
            {
                if (!IsPresentInAppConfig(dependentAssemblyCollection, codeElement))
                {
                    // The master element is passed and edited in place, and this shared list is
                    // reused by every parallel worker in NormalizeAppConfigFilesInPath, so it is
                    // edited and copied under a lock on it. LINQ to XML does not move a parented
                    // element on Add, so each target document receives a clone of it.
                    lock (codeElement.XmlElement)
                    {
                        XElement newElement = FixUpDependentAssembly(binDir, codeElement.XmlElement, codeElementsToForce);
                        if (newElement != null)
                        {
                            assemblyBindingElement.Add(newElement);
                        }
                        else
                        {
                            assemblyBindingElement.Add(codeElement.XmlElement);
                        }
                    }

                    // Appending always marks the file for saving, even when the added entry
                    // matches the reference unchanged.
                    toSave = true;
                }
            }

            // Save errors, such as a locked file, are swallowed, so callers get no signal that the
            // config was left unchanged.
            if (toSave)
            {
                try
                {
                    doc.Save(appConfig);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Used after the file is known to exist; the fallback rewrites the skeleton and loads
        /// again, and an error in that retry propagates.
        /// </summary>
        private static XDocument ForceLoadAXmlOrCreateOne(string appConfig)
        {
            try
            {
                return XDocument.Load(appConfig);
            }
            catch (Exception)
            {
                WriteADefaultAppConfigFile(appConfig);
                return XDocument.Load(appConfig);
            }
        }

        /// <summary>
        /// Compares the lowercased file name with one fixed launcher config name; full paths in
        /// other folders still match.
        /// </summary>
        private static bool IsExcluded(string appConfig)
        {
            if (Path.GetFileName(appConfig).ToLower().Equals("teklastructureslauncher.exe.config"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fixes one dependentAssembly in place and returns it when changed, else null. With a
        /// codeBase outside binDir, the href is moved into binDir, and version and redirect are
        /// taken from the reference only if the assembly name is on the list. Without a codeBase,
        /// one is created only for listed names.
        /// </summary>
        private static XElement FixUpDependentAssembly(string binDir, XElement dependentAssembly, List<CodeBaseElement> codeElementsToForce)
        {
            IEnumerable<XElement> codeBases = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "codeBase");

            if (codeBases.Any())
            {
                XAttribute hrefAttribute = codeBases.Attributes("href").FirstOrDefault();
                XAttribute versionAttribute = codeBases.Attributes("version").FirstOrDefault();

                // The href must be an absolute URI; its local path is compared to binDir.
                string localPath = new Uri(hrefAttribute.Value).LocalPath;

                // StartsWith is case- and culture-sensitive, so a href that differs from binDir
                // only in letter case is rewritten again.
                if (!localPath.StartsWith(binDir))
                {
                    string fileName = Path.GetFileName(localPath);
                    hrefAttribute.Value = CodeBaseElement(binDir, localPath, fileName);

                    // find
                    IEnumerable<XElement> assemblyIdentities = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyIdentity");
                    XAttribute nameAttribute = assemblyIdentities.Attributes("name").FirstOrDefault();

                    // patch dll only if it is on the patchable list
                    CodeBaseElement codeElementToFix = codeElementsToForce.Find(x => x.DllName.Equals(nameAttribute.Value, StringComparison.CurrentCultureIgnoreCase));
                    if (codeElementToFix != null)
                    {
                        if (versionAttribute != null)
                        {
                            versionAttribute.Value = codeElementToFix.Version;
                        }

                        XElement dependentAssemblyBinding = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "bindingRedirect").FirstOrDefault();
                        if (dependentAssemblyBinding != null)
                        {
                            XAttribute bindRedirectAttributeOldVersion = dependentAssemblyBinding.Attributes("oldVersion").FirstOrDefault();
                            XAttribute bindRedirectAttributeNewVersion = dependentAssemblyBinding.Attributes("newVersion").FirstOrDefault();

                            if (bindRedirectAttributeOldVersion != null && bindRedirectAttributeNewVersion != null)
                            {
                                bindRedirectAttributeOldVersion.Value = "0.0.0.0-" + codeElementToFix.Version;
                                bindRedirectAttributeNewVersion.Value = codeElementToFix.Version;
                            }
                        }
                    }

                    // Returned even when the name is not listed, because the href was still
                    // rewritten.
                    return dependentAssembly;
                }
            }
            else
            {
                // find
                IEnumerable<XElement> assemblyIdentities = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyIdentity");
                XAttribute nameAttribute = assemblyIdentities.Attributes("name").FirstOrDefault();

                // patch dll only if it is on the patchable list
                CodeBaseElement codeElementToFix = codeElementsToForce.Find(x => x.DllName.Equals(nameAttribute.Value, StringComparison.CurrentCultureIgnoreCase));
                if (codeElementToFix != null)
                {
                    // create node codeBase
                    XElement codeBase = new XElement(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "codeBase");

                    // attributes
                    string localPath = new Uri(codeElementToFix.Href).LocalPath;
                    string fileName = Path.GetFileName(localPath);

                    XAttribute hrefAttribute = new XAttribute(XName.Get("href"), CodeBaseElement(binDir, localPath, fileName));

                    XAttribute versionAttribute = new XAttribute(XName.Get("version"), codeElementToFix.Version);

                    XElement dependentAssemblyBinding = dependentAssembly.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "bindingRedirect").FirstOrDefault();
                    if (dependentAssemblyBinding != null)
                    {
                        XAttribute bindRedirectAttributeOldVersion = dependentAssemblyBinding.Attributes("oldVersion").FirstOrDefault();
                        XAttribute bindRedirectAttributeNewVersion = dependentAssemblyBinding.Attributes("newVersion").FirstOrDefault();

                        if (bindRedirectAttributeOldVersion != null && bindRedirectAttributeNewVersion != null)
                        {
                            bindRedirectAttributeOldVersion.Value = "0.0.0.0-" + codeElementToFix.Version;
                            bindRedirectAttributeNewVersion.Value = codeElementToFix.Version;
                        }
                    }

                    // create code base
                    codeBase.Add(hrefAttribute);
                    codeBase.Add(versionAttribute);

                    // append code base in the original dependant assembly
                    dependentAssembly.Add(codeBase);

                    // Returned so the caller marks the file for saving and, for reference
                    // elements, appends this edited element.
                    return dependentAssembly;
                }
            }

            // Reached when the codeBase is already under binDir or when a codeBase-less entry has
            // no matching reference.
            return null;
        }

        /// <summary>
        /// Checks whether any existing entry has an assemblyIdentity name equal to the reference
        /// IdentityName.
        /// </summary>
        private static bool IsPresentInAppConfig(IEnumerable<XElement> elements, CodeBaseElement element)
        {
            foreach (XElement elem in elements)
            {
                XAttribute nameAttribute = elem.Descendants(((XNamespace)"urn:schemas-microsoft-com:asm.v1") + "assemblyIdentity").Attributes(XName.Get("name")).FirstOrDefault();
                // Ordinal, case-sensitive equality, unlike the case-insensitive DllName match in
                // FixUpDependentAssembly.
                if (nameAttribute != null && nameAttribute.Value.Equals(element.IdentityName))
                {
                    return true;
                }
            }

            return false;
        }

        private static string CodeBaseElement(string binDir, string localPath, string fileName)
        {
            // try to find into plugins
            if (localPath.Contains("plugins"))
            {
                // split
                string[] separator = new string[] { @"/plugins/", @"\plugins\" };

                // the part after the separator is the sub path
                string[] parts = localPath.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                // A path that only contains "plugins" inside a name, like "myplugins.dll", does
                // not split and falls through to the plain file name.
                if (parts.Length > 1)
                {
                    var subPath = parts[1];
                    var newPath = $@"file:///{Path.Combine(binDir, "plugins", subPath).Replace(@"\", @"/")}";
                    return newPath;
                }
            }

            // Backslashes are turned into forward slashes so the result is a valid file URI.
            return $@"file:///{Path.Combine(binDir, fileName).Replace(@"\", @"/")}";
        }

        /// <summary>
        /// Writes a minimal config with an empty asm.v1 assemblyBinding; File.WriteAllText replaces
        /// any existing content.
        /// </summary>
        private static void WriteADefaultAppConfigFile(string appConfig)
        {
            string content = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<configuration>\r\n  <runtime>\r\n    <assemblyBinding xmlns=\"urn:schemas-microsoft-com:asm.v1\">\r\n    </assemblyBinding>\r\n  </runtime>\r\n</configuration>";
            File.WriteAllText(appConfig, content);
        }

        /// <summary>
        /// Returns the caller's list as the same instance when given, so parallel workers share it;
        /// otherwise parses the master config in binDir each call.
        /// </summary>
        private static List<CodeBaseElement> GetDefaultCodeBaseElements(string binDir, List<CodeBaseElement> codeElementsToForceIn = null)
        {
            // used the CodeBaseElements from codeElementsToForceIn instead
            if (codeElementsToForceIn != null)
            {
                return codeElementsToForceIn;
            }

            // find the appConfig file 
            string tekStuDispatcherAppConfigFile = Path.Combine(binDir, "TsepFileDispatcher.exe.config");
            if (!File.Exists(tekStuDispatcherAppConfigFile))
            {
                throw new FileNotFoundException("Main Tekla config file not found", tekStuDispatcherAppConfigFile);
            }

            return GetCodeBaseElementsToPatch(tekStuDispatcherAppConfigFile);
        }
    }
}
