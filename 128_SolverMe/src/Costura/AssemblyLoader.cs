/*
 * Resolves assemblies the runtime cannot find by checking, in order, the assemblies already
 * loaded, a folder under the temp directory, and compressed manifest resources inside the
 * executing assembly. Attach runs its work only once. It first extracts the native files listed
 * for the current pointer size into that temp folder while holding a named mutex. It checks any
 * copy already there against a stored SHA-1 and loads the .dll files with LoadLibrary. Only then
 * does it hook ResolveAssembly onto AppDomain.AssemblyResolve. The static constructor fills the
 * name maps, checksums and preload lists before any of this runs, and a requested name that misses
 * all three sources is remembered so later requests return null at once.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Threading;

namespace Costura
{
    internal static class AssemblyLoader   
    {
        /// <summary>
        /// Guards nullCache, because AssemblyResolve can be raised on several threads at once.
        /// </summary>
        private static readonly Object nullCacheLock = new Object();

        /// <summary>
        /// Keys are the full requested names exactly as given in ResolveEventArgs.Name. The value
        /// is only ever set to true, so only the presence of a key matters.
        /// </summary>
        private static readonly Dictionary<string, bool> nullCache = new Dictionary<string, bool>();

        /// <summary>
        /// Attach assigns this before it hooks the resolve handler, so ReadFromDiskCache always
        /// sees a path.
        /// </summary>
        private static String tempBasePath;

        /// <summary>
        /// Maps a lower-case short name, with a culture prefix such as "de.name" when the request
        /// has a culture, to the manifest resource that holds its deflate-compressed image.
        /// </summary>
        private static readonly Dictionary<String, String> assemblyNames = new Dictionary<String, String>();

        /// <summary>
        /// Uses the same keys as assemblyNames but points at symbol resources; only names found
        /// here are loaded together with their symbols.
        /// </summary>
        private static readonly Dictionary<String, String> symbolNames = new Dictionary<String, String>();

        /// <summary>
        /// Attach picks this list when IntPtr.Size is not 8. The static constructor adds nothing to
        /// it, so a 32-bit process extracts no native files.
        /// </summary>
        private static List<String> preload32List = new List<String>();

        /// <summary>
        /// Holds the resource names of native files to extract in a 64-bit process.
        /// InternalPreloadUnmanagedLibraries writes every entry to disk, but loads only those that
        /// map to a .dll path.
        /// </summary>
        private static List<String> preload64List = new List<String>();

        /// <summary>
        /// Stores an upper-case hex SHA-1 for each preload resource name.
        /// InternalPreloadUnmanagedLibraries indexes this map with every preload entry, so each
        /// entry needs a checksum here or the lookup throws.
        /// </summary>
        private static readonly Dictionary<string, string> checksums = new Dictionary<string, string>();

        /// <summary>
        /// Points the native DLL search path at the temp folder, so dependencies of the preloaded
        /// DLLs can be found there.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetDllDirectory(string lpPathName);

        [DllImport("kernel32.dll")]
        private static extern uint SetErrorMode(uint uMode);

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern IntPtr LoadLibrary(string dllToLoad);

        /// <summary>
        /// Runs before the first use of the class, so the maps and lists are complete before Attach
        /// or ResolveAssembly read them.
        /// </summary>
        static AssemblyLoader()
        {
            checksums.Add("costura64.wrapper.dll.compressed", "B3FC72765A41908EB7DA57F3451BD7DB89D60135");
            checksums.Add("costura64.wrapper.pdb.compressed", "A59A3987A9C5F1919B29DCE7F551F82C3511DD18");
            assemblyNames.Add("costura", "costura.costura.dll.compressed");
            assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll.compressed");
            assemblyNames.Add("solvermc", "costura.solvermc.dll.compressed");
            symbolNames.Add("solvermc", "costura.solvermc.pdb.compressed");
            assemblyNames.Add("solvermi", "costura.solvermi.dll.compressed");
            symbolNames.Add("solvermi", "costura.solvermi.pdb.compressed");
            assemblyNames.Add("solvermi.xmlserializers", "costura.solvermi.xmlserializers.dll.compressed");
            preload64List.Add("costura64.wrapper.dll.compressed");
            preload64List.Add("costura64.wrapper.pdb.compressed");
        }

        /// <summary>
        /// Maps a null culture to an empty string, so a null culture and the invariant culture
        /// compare equal.
        /// </summary>
        private static string CultureToString(System.Globalization.CultureInfo culture)
        {
            if (culture == null)
            {
                return "";
            }

            return culture.Name;
        }

        /// <summary>
        /// Matches on the simple name and the culture name only, both ignoring case. Version and
        /// public key token are not compared, so any loaded version of a name satisfies the
        /// request.
        /// </summary>
        private static Assembly ReadExistingAssembly(AssemblyName name)
        {
            var currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (var currentAssembly in currentAssemblies)
            {
                var testName = currentAssembly.GetName();
                if (String.Equals(testName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) && String.Equals(CultureToString(testName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
                {
                    return currentAssembly;
                }
            }

            return null;
        }

        /// <summary>
        /// Builds the file stem from the lower-cased name with any culture prefix. For "Foo" in a
        /// 64-bit process it probes base\foo.dll, base\foo.exe, base\64\foo.dll and base\64\foo.exe
        /// in that order. It loads the first file that exists with Assembly.LoadFile, and returns
        /// null if none exists.
        /// </summary>
        private static Assembly ReadFromDiskCache(string tempBasePath, AssemblyName requestedAssemblyName)
        {
            var path = requestedAssemblyName.Name.ToLowerInvariant();
            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                path = requestedAssemblyName.CultureInfo.Name + "." + path;
            }

            var arch = IntPtr.Size == 8 ? "64" : "32";

            var fullPath = Path.Combine(tempBasePath, path + ".dll");
            if (File.Exists(fullPath))
            {
                return Assembly.LoadFile(fullPath);
            }
            
            // Keeps the folder and swaps only the extension, so the .exe probe looks in the same
            // place as the .dll probe above it.
            fullPath = Path.ChangeExtension(fullPath, "exe");
            if (File.Exists(fullPath))
            {
                return Assembly.LoadFile(fullPath);
            }
            
            fullPath = Path.Combine(Path.Combine(tempBasePath, arch), path + ".dll");
            if (File.Exists(fullPath))
            {
                return Assembly.LoadFile(fullPath);
            }
            
            fullPath = Path.ChangeExtension(fullPath, "exe");
            if (File.Exists(fullPath))
            {
                return Assembly.LoadFile(fullPath);
            }

            return null;
        }

        /// <summary>
        /// Copies in 80 KB chunks until Read returns 0.
        /// </summary>
        private static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        /// <summary>
        /// Resource names ending in ".compressed" hold raw deflate data. They are inflated
        /// completely into a MemoryStream, which the caller owns and must dispose; the resource
        /// stream itself is closed here. Any other name returns the manifest stream directly, and
        /// that stream is null when no such resource exists.
        /// </summary>
        private static Stream LoadStream(string fullName)
        {
            var thisAssembly = Assembly.GetExecutingAssembly();
            if (fullName.EndsWith(".compressed")) {
              using(var input = thisAssembly.GetManifestResourceStream(fullName)) 
              using(var decompressStream = new DeflateStream(input, CompressionMode.Decompress)) {
                var output = new MemoryStream();
                CopyTo(decompressStream, output);
                // Rewinds the stream because the copy left the position at the end, and ReadStream
                // reads from the current position.
                output.Position = 0;
                return output;
              }
            }
            return thisAssembly.GetManifestResourceStream(fullName);
        }

        /// <summary>
        /// Returns null when the name is not in the map, which callers treat as "not embedded".
        /// </summary>
        private static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }

            return null;
        }

        /// <summary>
        /// Sizes the buffer from stream.Length, so it relies on a stream that reports its length,
        /// such as the MemoryStream that LoadStream returns for compressed resources.
        /// </summary>
        private static byte[] ReadStream(Stream stream)
        {
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        /// <summary>
        /// Builds the key the same way as the disk probe. A neutral request "SolverMc" has an empty
        /// culture name, gives the key "solvermc" and maps to costura.solvermc.dll.compressed.
        /// Because symbolNames also holds "solvermc", that image is loaded together with its pdb. A
        /// name missing from assemblyNames returns null before any symbol lookup.
        /// </summary>
        private static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            var assemblyShortName = requestedAssemblyName.Name.ToLowerInvariant();

            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                assemblyShortName = requestedAssemblyName.CultureInfo.Name + "." + assemblyShortName;
            }

            byte[] assemblyData;
            using (var stream = LoadStream(assemblyNames, assemblyShortName))
            {
                if (stream == null)
                {
                    return null;
                }

                assemblyData = ReadStream(stream);
            }

            using (var stream = LoadStream(symbolNames, assemblyShortName))
            {
                if (stream != null)
                {
                    var symbolData = ReadStream(stream);
                    return Assembly.Load(assemblyData, symbolData);
                }
            }

            return Assembly.Load(assemblyData);
        }

        /// <summary>
        /// The null cache is checked under the lock, but the lock is released before the slower
        /// lookups. Two threads can therefore both miss and both try to resolve the same name.
        /// </summary>
        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            lock (nullCacheLock)
            {
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }

            var requestedAssemblyName = new AssemblyName(e.Name);

            var existing = ReadExistingAssembly(requestedAssemblyName);
            if (existing != null)
            {
                return existing;
            }

            var fromCache = ReadFromDiskCache(tempBasePath, requestedAssemblyName);
            if (fromCache != null)
            {
                return fromCache;
            }

            var fromResources = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);
            // Records the miss before the retargetable fallback runs, so every later request for
            // the same full name returns null without trying again.
            if (fromResources == null)
            {
                lock (nullCacheLock)
                {
                    nullCache[e.Name] = true;
                }

                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    // This is needed to load retargetable assemblies
                    // See https://github.com/dotnet/runtime/issues/13051
                    return Assembly.Load(requestedAssemblyName);
                }
            }

            return fromResources;
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders, so the temp base
        /// folder does not need to exist beforehand.
        /// </summary>
        private static void CreateDirectory(string tempBasePath)
        {
            if (!Directory.Exists(tempBasePath))
            {
                Directory.CreateDirectory(tempBasePath);
            }
        }

        /// <summary>
        /// Turns a resource name into a path relative to the temp folder. In a 64-bit process,
        /// "costura64.wrapper.dll.compressed" loses its 10-character "costura64." prefix and
        /// becomes 64\wrapper.dll. A "costura." name loses its 8 characters and stays at the top
        /// level. A trailing ".compressed", 11 characters, is removed, and names with neither
        /// prefix are kept as they are.
        /// </summary>
        private static string ResourceNameToPath(string lib)
        {
            var arch = IntPtr.Size == 8 ? "64" : "32";

            var dllPath = lib;

            if (lib.StartsWith("costura" + arch + "."))
            {
                dllPath = Path.Combine(arch, lib.Substring(10));
            }
            else if (lib.StartsWith("costura."))
            {
                dllPath = lib.Substring(8);
            }

            if (dllPath.EndsWith(".compressed"))
            {
                dllPath = dllPath.Substring(0, dllPath.Length - 11);
            }

            return dllPath;
        }

        /// <summary>
        /// Produces 40 upper-case hex characters, two per byte, which matches the format of the
        /// checksums map. The file is opened with read, write and delete sharing, so handles that
        /// other processes hold on it do not block the read.
        /// </summary>
        private static string CalculateChecksum(string filename)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete))
            using (BufferedStream bufferedStream = new BufferedStream(stream))
            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
            {
                byte[] checksum = sha1.ComputeHash(bufferedStream);
                StringBuilder result = new StringBuilder(checksum.Length * 2);
                foreach (byte a in checksum)
                    result.AppendFormat("{0:X2}", a);
                return result.ToString();
            }
        }
        
        /// <summary>
        /// Works in two passes. The first pass makes every file on disk match its resource: a file
        /// whose hash differs is deleted, and a missing file is written from the resource, inflated
        /// when its name ends in ".compressed". The second pass adds the folder to the DLL search
        /// path and loads only the .dll entries, so a .pdb is written but never loaded.
        /// </summary>
        private static void InternalPreloadUnmanagedLibraries(string tempBasePath, IList<string> libs, Dictionary<string, string> checksums)
        {
            foreach (var lib in libs)
            {
                string dllPath = ResourceNameToPath(lib);
                string fullFileName = Path.Combine(tempBasePath, dllPath);
                if (File.Exists(fullFileName) && (CalculateChecksum(fullFileName) != checksums[lib]))
                {
                    File.Delete(fullFileName);
                }
                // Checked again after the possible delete, so a file removed for a bad checksum is
                // written anew in the same pass.
                if (!File.Exists(fullFileName))
                {
                    using (Stream stream = LoadStream(lib))
                    using(var file = File.OpenWrite(fullFileName))
                    {
                        CopyTo(stream, file);
                    }
                }
            }

            SetDllDirectory(tempBasePath);
            // Keeps Windows from showing error dialogs while the libraries load, and the previous
            // mode is put back afterwards.
            var prevMode = SetErrorMode(0x8003); //SEM_FAILCRITICALERRORS | SEM_NOGPFAULTERRORBOX | SEM_NOOPENFILEERRORBOX
            foreach (var lib in libs)
            {
                string dllPath = ResourceNameToPath(lib);

                if (dllPath.EndsWith(".dll"))
                {
                    // The return value is not checked, so a library that fails to load does not
                    // stop the remaining ones.
                    LoadLibrary(Path.Combine(tempBasePath, dllPath));                    
                }
            }
            SetErrorMode(prevMode);
        }

        /// <summary>
        /// The mutex name comes from the same hash that names the temp folder, so processes sharing
        /// that folder extract one at a time. A process waits up to 60 seconds and then throws
        /// TimeoutException.
        /// </summary>
        private static void PreloadUnmanagedLibraries(string hash, string tempBasePath, List<string> libs, Dictionary<string, string> checksums)
        {
            string mutexId = $"Costura{hash}";

            using (var mutex = new Mutex(false, mutexId))
            {
                var hasHandle = false;
                try
                {
                    try
                    {
                        hasHandle = mutex.WaitOne(60000, false);
                        if (hasHandle == false)
                            throw new TimeoutException("Timeout waiting for exclusive access");
                    }
                    catch (AbandonedMutexException)
                    {
                        // An abandoned mutex means its last owner exited while holding it. This
                        // thread now owns the mutex, so extraction goes ahead and the finally
                        // block releases it.
                        hasHandle = true;
                    }

                    var arch = IntPtr.Size == 8 ? "64" : "32";
                    // Creates the arch subfolder, and the base folder with it, before any file is
                    // written to a path such as 64\wrapper.dll.
                    CreateDirectory(Path.Combine(tempBasePath, arch));
                    InternalPreloadUnmanagedLibraries(tempBasePath, libs, checksums);
                }
                finally
                {
                    // Releases only when the mutex is owned, because ReleaseMutex throws on a
                    // mutex this thread does not hold.
                    if (hasHandle)
                        mutex.ReleaseMutex();
                }
            }
        }

        /// <summary>
        /// Stays 0 until the first Attach, which sets it to 1 atomically.
        /// </summary>
        private static int isAttached;

        /// <summary>
        /// Only the first caller proceeds, because Interlocked.Exchange returns the old value.
        /// Later or concurrent callers return at once, even while the first one is still
        /// preloading.
        /// </summary>
        public static void Attach()
        {
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            const string hash = "A479BE1FBDB6ECB23BDDBF26C23D9C27";
            // Gives a path such as <temp>\Costura\<hash>, so a different hash gets a separate
            // folder and separate mutex.
            tempBasePath = Path.Combine(Path.Combine(Path.GetTempPath(), "Costura"), hash);

            var preloadList = (IntPtr.Size == 8) ? preload64List : preload32List;
            PreloadUnmanagedLibraries(hash, tempBasePath, preloadList, checksums);

            // The handler is hooked last, after tempBasePath is set and the native files are in
            // place.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }
    }
}
