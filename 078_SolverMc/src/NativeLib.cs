using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace SolverMc {
	/// <summary>
	/// Finding the solver's native libraries: folders added here are searched (in the order
	/// added) before the system's own search when a library is loaded by name.
	/// </summary>
	public static class NativeLib {
		static readonly List<string> folders = new List<string>();
		static readonly object gate = new object();

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		static extern bool SetDllDirectory(string path);

		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "LoadLibraryW")]
		static extern IntPtr LoadLibraryWin(string path);

		[DllImport("kernel32.dll", SetLastError = true, EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi)]
		static extern IntPtr GetProcAddressWin(IntPtr module, string name);

		[DllImport("libdl.so.2", EntryPoint = "dlopen")]
		static extern IntPtr dlopen(string path, int flags);

		[DllImport("kernel32.dll", SetLastError = true, EntryPoint = "FreeLibrary")]
		static extern bool FreeLibraryWin(IntPtr module);

		[DllImport("libdl.so.2", EntryPoint = "dlclose")]
		static extern int dlclose(IntPtr handle);

		[DllImport("libdl.so.2", EntryPoint = "dlsym")]
		static extern IntPtr dlsym(IntPtr handle, string name);

		static bool Windows => RuntimeInformation.IsOSPlatform(OSPlatform.Windows);

		/// <summary>Adds the folder to the search (once); on Windows also for the system's own loader.</summary>
		public static void AddSearchPath(string folder) {
			if (string.IsNullOrEmpty(folder)) return;
			string full = Path.GetFullPath(folder);
			lock (gate) {
				if (folders.Contains(full)) return;
				folders.Add(full);
			}
			if (Windows) SetDllDirectory(full);
		}

		/// <summary>
		/// Loads the library by name from the folders added (then by the system's search);
		/// IntPtr.Zero when it cannot be found.
		/// </summary>
		public static IntPtr Load(string name) {
			List<string> tried;
			lock (gate) tried = new List<string>(folders);
			foreach (string f in tried) {
				string p = Path.Combine(f, name);
				if (File.Exists(p)) {
					IntPtr h = Windows ? LoadLibraryWin(p) : dlopen(p, 2 /* RTLD_NOW */);
					if (h != IntPtr.Zero) return h;
				}
			}
			return Windows ? LoadLibraryWin(name) : dlopen(name, 2);
		}

		/// <summary>Address of an export of a loaded library; IntPtr.Zero when it has none.</summary>
		public static IntPtr GetExport(IntPtr library, string name) {
			if (library == IntPtr.Zero) return IntPtr.Zero;
			return Windows ? GetProcAddressWin(library, name) : dlsym(library, name);
		}
	
		/// <summary>Unloads a library loaded by <see cref="Load"/>.</summary>
		public static bool Free(IntPtr library) {
			if (library == IntPtr.Zero) return false;
			return Windows ? FreeLibraryWin(library) : dlclose(library) == 0;
		}
	}
}
