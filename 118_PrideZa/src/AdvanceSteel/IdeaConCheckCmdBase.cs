/*
 * Provides the shared setup for the plugin commands: PrepareEnvironment registers an assembly
 * resolver and preloads dependency assemblies from the folder that holds this assembly. The
 * resolver is registered first, so dependencies requested while the listed assemblies load can be
 * found in that same folder.
 */
using System;
using System.IO;
using System.Reflection;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;

namespace PrideZa.AdvanceSteel
{
    /// <summary>
    /// Base class for PrideZa Advance steel commands
    /// </summary>
    public class IdeaConCheckCmdBase
    {
        internal IdeaConCheckCmdBase()
        {
        }
       
        /// <summary>
        /// UI assembly resolver
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static Assembly CurrentDomain_AssemblyResolveUI(object sender, ResolveEventArgs args)
        {

            // Only the simple name is compared, so the version and culture in a request such as
            // "Autofac, Version=..., Culture=neutral" are ignored and the name matched is Autofac.
            AssemblyName name = new AssemblyName(args.Name);

            
            DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            foreach (var file in d.GetFiles())
            {
                string nameWitouthExtension = file.Name;
                if (!string.IsNullOrWhiteSpace(file.Extension))
                {
                    nameWitouthExtension = file.Name.Replace(file.Extension, "");
                }

                // The comparison is case-insensitive, so a file named AUTOFAC.DLL satisfies a
                // request for Autofac; the load then always uses the matched name plus .dll.
                if (string.Equals(name.Name, nameWitouthExtension, StringComparison.InvariantCultureIgnoreCase))
                {
                    return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), nameWitouthExtension + ".dll"));
                }
            }

            // Not found.
            return null;
        }

        /// <summary>
        /// Just for case that the Autocad does not load it automatically
        /// </summary>
        protected void PrepareEnvironment()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolveUI;
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Each LoadFrom throws if its file is missing, so all five files must sit beside this
            // assembly.
            _ = Assembly.LoadFrom(Path.Combine(path, "SyneLin.OpenModel.dll"));
            _ = Assembly.LoadFrom(Path.Combine(path, "PrideZa.Plugin.dll"));
            _ = Assembly.LoadFrom(Path.Combine(path, "PrideZa.Translation.dll"));
            _ = Assembly.LoadFrom(Path.Combine(path, "Autofac.dll"));
            _ = Assembly.LoadFrom(Path.Combine(path, "Microsoft.Bcl.AsyncInterfaces.dll"));
        }
    }
}
