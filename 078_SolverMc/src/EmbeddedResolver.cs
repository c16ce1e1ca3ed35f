using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace SolverMc {
	/// <summary>
	/// Resolves the program's libraries carried as embedded resources of the entry assembly
	/// ("&lt;name&gt;.dll" resources): an assembly the runtime cannot find beside the program is
	/// loaded from there.
	/// </summary>
	public static class EmbeddedResolver {
		static bool registered;

		public static void Register() {
			if (registered) return;
			registered = true;
			AppDomain.CurrentDomain.AssemblyResolve += Resolve;
		}

		static Assembly Resolve(object sender, ResolveEventArgs args) {
			string name = new AssemblyName(args.Name).Name + ".dll";
			Assembly host = Assembly.GetEntryAssembly();
			if (host == null) return null;
			string res = host.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith(name, StringComparison.OrdinalIgnoreCase));
			if (res == null) return null;
			using (Stream s = host.GetManifestResourceStream(res)) {
				if (s == null) return null;
				byte[] b = new byte[s.Length];
				int read = 0;
				while (read < b.Length) {
					int k = s.Read(b, read, b.Length - read);
					if (k <= 0) break;
					read += k;
				}
				return Assembly.Load(b);
			}
		}
	}
}
