using System;
using System.IO;
using System.Reflection;

namespace PrideZa.Public.Tools
{
	/// <summary>
	/// Resolves the assemblies of a plug-in that runs in another program's process: an assembly
	/// the program does not find is loaded from the plug-in's own folder (by its simple name).
	/// </summary>
	public static class AssemblyResolver
	{
		public static Assembly Domain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			var name = new AssemblyName(args.Name);
			string folder = Path.GetDirectoryName(typeof(AssemblyResolver).Assembly.Location);
			string path = Path.Combine(folder, name.Name + ".dll");
			if (!File.Exists(path))
			{
				path = Path.Combine(folder, name.Name + ".exe");
			}
			return File.Exists(path) ? Assembly.LoadFrom(path) : null;
		}
	}
}
