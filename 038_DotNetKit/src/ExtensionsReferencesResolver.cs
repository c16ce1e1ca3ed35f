using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace DotNetKit
{
    /// <summary>
    /// Static resolver shared by the whole process; its static constructor fills the
    /// loaded-assembly map and hooks AssemblyLoad before any Register call can add an
    /// AssemblyResolve handler.
    /// </summary>
    public static class ExtensionsReferencesResolver
    {
        /// <summary>
        /// Built once at type initialization from the bin folder and the probing elements of
        /// TeklaStructures.exe.config; checked last, after the package manager paths.
        /// </summary>
        private static List<string> ProbingPaths = ReadInProbingPaths();

        /// <summary>
        /// Replaced on each RegisterResolverWithTpackManager call; stays empty when no package
        /// manager is given.
        /// </summary>
        private static List<string> Tep3SearchPaths = new List<string>();

        /// <summary>
        /// Default base for relative paths and the plugins folders;
        /// RegisterResolverWithExternalExecutionPath can overwrite it before registration.
        /// </summary>
        private static string executingPath = Directory.GetParent(typeof(ExtensionsReferencesResolver).Assembly.Location).FullName;

        /// <summary>
        /// Folders searched on demand when preloading is off; duplicates are skipped when adding,
        /// compared as exact strings.
        /// </summary>
        private static IList<string> assemblyPaths = new List<string>();

        /// <summary>
        /// Keyed by assembly full name; EnumerateDllReferencesFromPathAndSubFolders keeps only one
        /// entry per key, the file with the higher file version.
        /// </summary>
        private static Dictionary<string, AssemblyNameAndPath> dllsToBeUsedAsReferecesForPluginsInInstallation;

        /// <summary>
        /// Keyed by full name and written from the AssemblyLoad event, which can be raised on any
        /// thread, hence the concurrent dictionary.
        /// </summary>
        private static ConcurrentDictionary<string, Assembly> assembliesInDomain;

        /// <summary>
        /// Remembers every successful resolve by requested full name so each assembly is located
        /// and loaded from disk only once.
        /// </summary>
        private static Dictionary<string, Assembly> cachedAssemblies;

        /// <summary>
        /// Full names that every lookup step failed on; later requests for them return null at
        /// once.
        /// </summary>
        private static HashSet<string> missingAssemblies;

        static ExtensionsReferencesResolver()
        {
            // Collections must exist before the domain scan and before the event handler can fire.
            InitializeCachedCollections();
            GenerateAssemblyDomainInformation();
            // Subscribed after the initial scan, so assemblies loaded later are still recorded;
            // TryAdd ignores duplicates from overlap.
            AppDomain.CurrentDomain.AssemblyLoad += NewAssemblyLoadedIntoDomain;
        }

        /// <summary>
        /// TS18 derivative - This method takes into account the downgrade of the library addon from the installation to the execution domain.
        /// </summary>
        /// <param name="featuresFolders">Additional feature folders</param>
        /// <param name="userExtensionsFolder">User extensions folder</param>
        /// <param name="externalPaths">External paths</param>
        /// <param name="userExecutionPath">User execution path</param>
        /// <param name="preloadAssemblyPaths">Determines whether optional probing should be peformed</param>
        public static void RegisterResolverWithExternalExecutionPath(string featuresFolders, string userExtensionsFolder, string userExecutionPath, IList<string> externalPaths = null, bool preloadAssemblyPaths = true)
        {
            if (userExecutionPath != null)
            {
                // A null argument keeps the path of this assembly's own folder.
                executingPath = userExecutionPath;
            }

            RegisterResolver(featuresFolders, userExtensionsFolder, externalPaths, preloadAssemblyPaths);
        }

        /// <summary>
        /// Register the resolver without feature, user extension or external folders, preloading the installation references.
        /// </summary>
        public static void SimpleRegisterResolver()
        {
            RegisterResolverWithTpackManager(string.Empty, string.Empty, null, true, null);
        }

        /// <summary>
        /// Register the resolver with better semantic guarantees ensuring upwards compatibility
        ///  with potential future changes to the manifest, which could break the existing
        ///  package configuration or file selection orders.
        /// </summary>
        /// <param name="featuresFolders">Additional feature folders</param>
        /// <param name="userExtensionsFolder">User extensions folder</param>
        /// <param name="externalPaths">Additional external search paths</param>
        /// <param name="preloadAssemblyPaths">Determines whether optional probing should be performed</param>
        /// <param name="tpackManager">Reference to <see cref="ITPackManager" /> object</param>
        public static void RegisterResolverWithTpackManager(string featuresFolders, string userExtensionsFolder, IList<string> externalPaths = null, bool preloadAssemblyPaths = true, ITPackManager tpackManager = null)
        {
            // Preloading scans every folder now and indexes all DLLs; otherwise folders are only
            // remembered and searched when a resolve request arrives.
            if(preloadAssemblyPaths)
            {
                CacheFeaturesReferenceDlls(featuresFolders, dllsToBeUsedAsReferecesForPluginsInInstallation); // Load Referencing dlls from Feature folders in installation
                // Scanned before the general plugins folder; an equal or lower file version found
                // later for the same full name does not replace this entry.
                CachePluginReferencesFromFolder(Path.Combine(executingPath, @"plugins\Tekla"), null, dllsToBeUsedAsReferecesForPluginsInInstallation); // Load Referencing dlls from Common/plugins/Tekla folder in installation
                // Any path containing "referenceplugins" is excluded from this scan.
                CachePluginReferencesFromFolder(Path.Combine(executingPath, "plugins"), new List<string> { "referenceplugins" }, dllsToBeUsedAsReferecesForPluginsInInstallation); // Load Referencing dlls from Common/plugins/ folder in installation
                // Paths containing \Features\ are excluded here because feature folders were
                // scanned above with their own exclusion.
                CachePluginReferencesFromFolder(userExtensionsFolder, new List<string> { @"\Features\" }, dllsToBeUsedAsReferecesForPluginsInInstallation); // Load Referencing dlls from UserExtensions folder
                if (externalPaths != null)
                {
                    foreach (string p in externalPaths)
                    {
                        // Load Referencing dlls from external folders passed in
                        CachePluginReferencesFromFolder(ToAbsolutePath(p), null, dllsToBeUsedAsReferecesForPluginsInInstallation);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(featuresFolders))
                {
                    foreach (var folder in featuresFolders.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // The bare entry "Features" is skipped, matching
                        // CacheFeaturesReferenceDlls.
                        if (!folder.Equals("Features") && !assemblyPaths.Contains(ToAbsolutePath(folder)))
                        {
                            assemblyPaths.Add(ToAbsolutePath(folder));
                        }
                    }
                }

                // Added as given, not through ToAbsolutePath, unlike the other folders.
                if (!assemblyPaths.Contains(userExtensionsFolder))
                {
                    assemblyPaths.Add(userExtensionsFolder);
                }

                if (externalPaths != null)
                {
                    foreach (var path in externalPaths)
                    {
                        if (!assemblyPaths.Contains(ToAbsolutePath(path)))
                        {
                            assemblyPaths.Add(ToAbsolutePath(path));
                        }
                    }
                }
            }

            Tep3SearchPaths = ReadInTep3AdditionalSearchPaths(tpackManager);
            // Each call adds another handler; calling register twice makes every resolve run the
            // lookup chain twice.
            AppDomain.CurrentDomain.AssemblyResolve += (s, a) => { return CurrentDomainAssemblyResolve(a, preloadAssemblyPaths); };
        }

        /// <summary>
        /// This method is the 'older' explicit variant of registering the resolver.
        /// This method does NOT yet take into account the downgrade process from the installation context, to the execution context.
        /// For this, please use <see cref="ExtensionsReferencesResolver.RegisterResolverWithExternalExecutionPath"/> instead
        /// </summary>
        /// <param name="featuresFolders">Additional feature folders</param>
        /// <param name="userExtensionsFolder">User extensions folder</param>
        /// <param name="externalPaths">Additional external search paths</param>
        /// <param name="preloadAssemblyPaths">Determines whether optional probing should be performed</param>
        public static void RegisterResolver(string featuresFolders, string userExtensionsFolder, IList<string> externalPaths = null, bool preloadAssemblyPaths = true)
        {
            RegisterResolverWithTpackManager(featuresFolders, userExtensionsFolder, externalPaths, preloadAssemblyPaths);
        }

        /// <summary>
        /// Register the resolver with explicitly provided lookup-ed paths.
        /// These paths serve as probing locations of 3rd party dependencies, that are referenced by plugins not deployed with Tekla Structures.
        /// </summary>
        /// <param name="customPaths">Probing locations of unrecognized assemblies during the 3rd party initialization process.</param>
        /// <param name="preloadAssemblyPaths">Determines whether optional probing should be performed</param>
        public static void RegisterResolver(IList<string> customPaths, bool preloadAssemblyPaths = true)
        {
            // This overload replaces the cached results and the preloaded index, dropping anything
            // indexed by an earlier registration.
            cachedAssemblies = new Dictionary<string, Assembly>();
            dllsToBeUsedAsReferecesForPluginsInInstallation = new Dictionary<string, AssemblyNameAndPath>();
            if (customPaths != null)
            {
                if (preloadAssemblyPaths)
                {
                    foreach (string p in customPaths)
                    {
                        CachePluginReferencesFromFolder(ToAbsolutePath(p), null, dllsToBeUsedAsReferecesForPluginsInInstallation);
                    }
                }
                else
                {
                    foreach (var path in customPaths)
                    {
                        if (!assemblyPaths.Contains(ToAbsolutePath(path)))
                        {
                            assemblyPaths.Add(ToAbsolutePath(path));
                        }
                    }
                }
            }
            AppDomain.CurrentDomain.AssemblyResolve += (s, a) => { return CurrentDomainAssemblyResolve(a, preloadAssemblyPaths); };
        }

        /// <summary>
        /// This method is used to force resolving certain referenced assemblies ahead of the shadow copying consolidation mechanism.
        /// (TK-107615, TK-107447)
        /// 
        /// It resolved the assembly in the same order as the main assembly resolved event handler, however this bypasses the shadow copy consolidation procedures.
        /// </summary>
        /// <param name="assemblyName">Assembly name</param>
        /// <returns>Resolved Assembly</returns>
        public static Assembly ResolveAssembly(string assemblyName)
        {
            // Guards against a reset leaving these null; the static constructor normally creates
            // them.
            if (dllsToBeUsedAsReferecesForPluginsInInstallation == null)
            {
                dllsToBeUsedAsReferecesForPluginsInInstallation = new Dictionary<string, AssemblyNameAndPath>();
            }

            if (cachedAssemblies == null)
            {
                cachedAssemblies = new Dictionary<string, Assembly>();
            }

            // Always uses the preloaded index path, whatever flag the registered handler was
            // given.
            return CurrentDomainAssemblyResolve(new ResolveEventArgs(assemblyName), true);
        }

        private static void NewAssemblyLoadedIntoDomain(object sender, AssemblyLoadEventArgs args)
        {
            assembliesInDomain.TryAdd(args.LoadedAssembly.FullName, args.LoadedAssembly);
        }

        private static void GenerateAssemblyDomainInformation()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                assembliesInDomain.TryAdd(assembly.FullName, assembly);
            }
        }

        /// <summary>
        /// Handles the AssemblyResolve event for the current AppDomain. Several steps to find the requesting assembly.
        /// 
        /// 1. Try to find it in all available AppDomain assemblies 
        /// 2. Check if we already resolved this assembly before, and if so returns the resolving blind-shot (d'oh) so resolving an Assemlby will be done only once.  
        /// 3. Try to find in installed dlls
        /// 4. Try to find in user installed dlls
        /// 5. Try to find in directory of main executable
        /// </summary>
        private static Assembly CurrentDomainAssemblyResolve(ResolveEventArgs args, bool preloadAssemblyPaths = true)
        {
            // Lookup steps run in order and the first hit is cached; reordering them changes which
            // copy of a DLL wins.
            var requestedAssembly = new AssemblyName(args.Name);

            if (missingAssemblies.Contains(requestedAssembly.FullName))
            {
                // we do not check this for every GAC assembly, because we don't need to as compiler does it only once (and dynamically typed languages won't check every module they use)
                return null;
            }

            if (requestedAssembly.Name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase))
            {
                // do not check for satelite resources assemblies as multiple resources can refer to a single assembly. One for each culture
                return null;
            }

            if (requestedAssembly.Name.EndsWith(".XmlSerializers", StringComparison.OrdinalIgnoreCase))
            {
                // Do not check for XmlSerializationAssemblies since these are proprietary assemblies, which should not be loaded interactively
                return null;
            }

            Assembly findAssembly = null;
            // Matched on the exact requested name string, so a request differing only in version
            // or key misses here.
            if (assembliesInDomain.TryGetValue(args.Name, out findAssembly))
            {
                return findAssembly;
            }

            if (cachedAssemblies.ContainsKey(requestedAssembly.FullName))
            {
                return cachedAssemblies[requestedAssembly.FullName];
            }

            // On-demand search of remembered folders first, then the executing folder; \Features\
            // folders are skipped.
            if (!preloadAssemblyPaths)
            {
                findAssembly = GetAndLoadAssembly(requestedAssembly, assemblyPaths.Append(executingPath), new List<string> { @"\Features\" });
                if (findAssembly != null)
                {
                    cachedAssemblies.Add(requestedAssembly.FullName, findAssembly);
                    return findAssembly;
                }
            }

            // Exact full-name match in the preloaded index before the looser name-only match.
            findAssembly = LookupAssemblyFromListUsingFullName(dllsToBeUsedAsReferecesForPluginsInInstallation, requestedAssembly.FullName, args);
            if (findAssembly != null)
            {
                cachedAssemblies.Add(requestedAssembly.FullName, findAssembly);
                return findAssembly;
            }

            // 1 step back, now lookup using Partial name, if versions do not match - still continue on resolution
            findAssembly = LookupAssemblyFromListUsingName(dllsToBeUsedAsReferecesForPluginsInInstallation, requestedAssembly.Name, args);
            if (findAssembly != null)
            {
                cachedAssemblies.Add(requestedAssembly.FullName, findAssembly);
                return findAssembly;
            }

            findAssembly = LookUpUsingSearchPaths(requestedAssembly, Tep3SearchPaths);
            if (findAssembly != null)
            {
                cachedAssemblies.Add(requestedAssembly.FullName, findAssembly);
                return findAssembly;
            }

            // Config probing folders are the last fallback; when it fails too the name is marked
            // missing for good.
            findAssembly = LookUpUsingSearchPaths(requestedAssembly, ProbingPaths);
            if (findAssembly != null)
            {
                cachedAssemblies.Add(requestedAssembly.FullName, findAssembly);
                return findAssembly;
            }

            missingAssemblies.Add(requestedAssembly.FullName);

            return null;
        }

        private static Assembly LookUpUsingSearchPaths(AssemblyName requestedAssembly, List<string> searchPaths)
        {
            foreach (var path in searchPaths)
            {
                if (!Directory.Exists(path))
                {
                    continue;
                }

                // Top folder only; SingleOrDefault is safe because a file name can occur once per
                // folder.
                string file = Directory.GetFiles(path, $"{requestedAssembly.Name}.dll").SingleOrDefault();
                if (file != null)
                {
                    // The file is loaded before the version check, so a version mismatch still
                    // leaves it loaded in the domain.
                    Assembly assembly = Assembly.LoadFile(file);
                    Version version = assembly.GetName().Version;
                    if (requestedAssembly.Version == null || requestedAssembly.Version.Equals(version))
                    {
                        return assembly;
                    }
                }
            }

            return null;
        }

        private static Assembly LookupAssemblyFromListUsingName(IDictionary<string, AssemblyNameAndPath> loopUpDictionary, string name, ResolveEventArgs args)
        {
            foreach (var item in loopUpDictionary)
            {
                if (item.Value.AssemblyName.Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                {
                    return LoadAssemblyFromDisk(item.Value, args);
                }
            }

            return null;
        }

        private static Assembly LookupAssemblyFromListUsingFullName(IDictionary<string, AssemblyNameAndPath> loopUpDictionary, string fullName, ResolveEventArgs args)
        {
            if (loopUpDictionary.ContainsKey(fullName))
            {
                return LoadAssemblyFromDisk(loopUpDictionary[fullName], args);
            }

            return null;
        }

        private static Assembly LoadAssemblyFromDisk(AssemblyNameAndPath assemblyNameAndPath, ResolveEventArgs args)
        {
            try
            {
                // Load failures are traced and turn into null so resolution continues with the
                // next step.
                return Assembly.LoadFile(assemblyNameAndPath.FilePath);
            }
            catch (Exception ex)
            {
                Trace.WriteLine($"Partial Name: Something went wrong: Cannot Load >{assemblyNameAndPath.AssemblyName.FullName}< because {ex.Message} requestion assembly: {args.RequestingAssembly}");
                Trace.WriteLine($"Stack >{Environment.StackTrace}< ");
            }

            return null;
        }

        private static void CachePluginReferencesFromFolder(string basePathDirectory, IList<string> exclusions, IDictionary<string, AssemblyNameAndPath> dllsToBeUsedAsReferecesForPluginsInInstallation)
        {
            EnumerateDllReferencesFromPathAndSubFolders(basePathDirectory, exclusions, dllsToBeUsedAsReferecesForPluginsInInstallation);
        }

        private static void CacheFeaturesReferenceDlls(string configuredSettingsFolders, IDictionary<string, AssemblyNameAndPath> dllsToBeUsedAsReferecesForFeaturesIn)
        {
            // Entries are split on ';', empty entries dropped, and relative ones made absolute
            // against the executing path.
            List<string> absolutePaths = new List<string>();
            List<string> exclusions;
            foreach (var path in configuredSettingsFolders.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!path.Equals("Features"))
                {
                    absolutePaths.Add(ToAbsolutePath(path));
                }
            }

            // Any file path containing "Feature.dll" is left out of the index.
            exclusions = new List<string> { "Feature.dll" };
            foreach (var absolutPath in absolutePaths)
            {
                EnumerateDllReferencesFromPathAndSubFolders(absolutPath, exclusions, dllsToBeUsedAsReferecesForFeaturesIn);
            }
        }

        private static Assembly GetAndLoadAssembly(AssemblyName requestedAssembly, IEnumerable<string> baseLookupFolders, IList<string> exclusions)
        {
            foreach (var baseLookupFolder in baseLookupFolders)
            {
                if (!Directory.Exists(baseLookupFolder))
                {
                    continue;
                }

                // Exclusions are substring tests on the folder path, not on files below it.
                if (exclusions != null && exclusions.Count > 0 && exclusions.FirstOrDefault(x => baseLookupFolder.Contains(x)) != null)
                {
                    continue;
                }

                // Searches all subfolders and takes the first match in enumeration order, with no
                // version check.
                string files = Directory.GetFiles(baseLookupFolder, requestedAssembly.Name + ".dll", SearchOption.AllDirectories).FirstOrDefault();

                if (files != null)
                {
                    try
                    {
                        AssemblyName assemblyName = AssemblyName.GetAssemblyName(files);
                        // The returned assembly is loaded by path; only BadImageFormatException is
                        // caught, so other load errors propagate to the resolve caller.
                        return Assembly.LoadFile(
                            new AssemblyNameAndPath
                            {
                                AssemblyName = assemblyName,
                                AssemblyFileVersion = FileVersionInfo.GetVersionInfo(files),
                                FilePath = files
                            }.FilePath);
                    }
                    catch (BadImageFormatException badImageFormatException)
                    {
                        Trace.WriteLine($"Skip reference because not manage {files} : {badImageFormatException.Message}");
                    }
                }
            }

            return null;
        }

        private static void EnumerateDllReferencesFromPathAndSubFolders(string basePath, IList<string> exclusion, IDictionary<string, AssemblyNameAndPath> dllsToBeUsedAsReferencesForPluginsInInstallation)
        {
            if (!Directory.Exists(basePath))
            {
                return;
            }

            ConcurrentQueue<AssemblyNameAndPath> assemblies = new ConcurrentQueue<AssemblyNameAndPath>();

            // Metadata is read in parallel into a concurrent queue; the shared dictionary is only
            // changed afterwards on this thread.
            Parallel.ForEach(Directory.GetFiles(basePath, "*.dll", SearchOption.AllDirectories), filePath =>
            {
                // Exclusions are substring tests on the full file path.
                if (exclusion != null && exclusion.Count > 0 && exclusion.FirstOrDefault(x => filePath.Contains(x)) != null)
                {
                    return;
                }

                try
                {
                    // Throws BadImageFormatException for native DLLs, which are skipped.
                    AssemblyName assemblyName = AssemblyName.GetAssemblyName(filePath);

                    FileVersionInfo assemblyFileVersion = FileVersionInfo.GetVersionInfo(filePath);

                    assemblies.Enqueue(new AssemblyNameAndPath
                    {
                        AssemblyName = assemblyName,
                        AssemblyFileVersion = assemblyFileVersion,
                        FilePath = filePath
                    });
                }
                catch (BadImageFormatException bie)
                {
                    Trace.WriteLine($"Skip reference because not managed {filePath} : {bie.Message}");
                }
            });

            foreach (var item in assemblies)
            {
                if (dllsToBeUsedAsReferencesForPluginsInInstallation.TryGetValue(item.AssemblyName.FullName, out AssemblyNameAndPath f))
                {
                    if (!string.IsNullOrEmpty(item.AssemblyFileVersion.FileVersion) && !string.IsNullOrEmpty(f.AssemblyFileVersion.FileVersion))
                    {
                        if (CompareFileVersions(f.AssemblyFileVersion.FileVersion, item.AssemblyFileVersion.FileVersion) < 0)
                        {
                            dllsToBeUsedAsReferencesForPluginsInInstallation.Remove(item.AssemblyName.FullName);
                        }
                        else
                        {
                            // Equal versions keep the first entry, so earlier scanned folders win
                            // ties.
                            continue;
                        }
                    }
                    else if (string.IsNullOrEmpty(item.AssemblyFileVersion.FileVersion))
                    {
                        // A file without a file version never replaces an existing entry; one with
                        // a version replaces an entry that has none.
                        continue;
                    }
                    else
                    {
                        dllsToBeUsedAsReferencesForPluginsInInstallation.Remove(item.AssemblyName.FullName);
                    }
                }

                dllsToBeUsedAsReferencesForPluginsInInstallation.Add(item.AssemblyName.FullName, item);
            }
        }

        private static int CompareFileVersions(string left, string right)
        {
            // Numeric comparison when both parse; otherwise ordinal-by-culture string compare,
            // where "10" sorts before "9".
            if (Version.TryParse(left, out Version leftVersion) && Version.TryParse(right, out Version rightVersion))
            {
                return leftVersion.CompareTo(rightVersion);
            }

            return left.CompareTo(right);
        }

        private static string ToAbsolutePath(string path)
        {
            if (Path.IsPathRooted(path))
            {
                return path;
            }

            // Relative paths are resolved against executingPath as it is at call time.
            return Path.Combine(executingPath, path);
        }

        internal class AssemblyNameAndPath
        {
            public string FilePath { get; set; }

            public AssemblyName AssemblyName { get; set; }

            public FileVersionInfo AssemblyFileVersion { get; set; }
        }

        private static void InitializeCachedCollections()
        {
            if (assembliesInDomain == null)
            {
                assembliesInDomain = new ConcurrentDictionary<string, Assembly>();
            }

            if (cachedAssemblies == null)
            {
                cachedAssemblies = new Dictionary<string, Assembly>();
            }

            if (dllsToBeUsedAsReferecesForPluginsInInstallation == null)
            {
                dllsToBeUsedAsReferecesForPluginsInInstallation = new Dictionary<string, AssemblyNameAndPath>();
            }

            if (missingAssemblies == null)
            {
                missingAssemblies = new HashSet<string>();
            }
        }

        /// <summary>
        /// Reads in tep3 / package manager probing / search paths.
        /// </summary>
        /// <param name="tPackManager"></param>
        /// <returns></returns>
        private static List<string> ReadInTep3AdditionalSearchPaths(ITPackManager tPackManager)
        {
            if (tPackManager == null)
            {
                return new List<string>();
            }

            return tPackManager.GetAdditionSearchPaths();
        }

        /// <summary>
        /// Reads in the contents of TeklaStructures.exe.config to determine which folders to scan for dependencies
        /// </summary>
        /// <returns></returns>
        static List<string> ReadInProbingPaths()
        {
            string binDirectory = CommonInteropData.GetBinDir();
            List<string> probingPaths = new List<string>() { binDirectory };

            string teklaStructuresDotExeConfigFilePath = Path.Combine(CommonInteropData.GetBinDir(), "TeklaStructures.exe.config");
            string probingFolders = AppConfigHelpers.ReadInProbingElements(teklaStructuresDotExeConfigFilePath);
            if (string.IsNullOrEmpty(probingFolders))
            {
                return probingPaths;
            }

            // Entries starting with "test/" in any case are left out; the rest are combined with
            // the bin folder.
            var probingPathCollections = probingFolders.Split(';')
                .Where(x => !x.ToLower().StartsWith("test/"))
                .Select(x => Path.Combine(binDirectory, x));

            probingPaths.AddRange(probingPathCollections);
            return probingPaths;
        }
    }
}
