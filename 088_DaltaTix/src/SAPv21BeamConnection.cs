/*
 * Starts the connection wizard for a model from the SAP2000v1 API and also supplies a resolver for
 * translation assemblies. Constructing the class registers that resolver on the current AppDomain.
 * StarProjectManager then builds the view model, controller and wizard in the same order as the
 * v19 and v20 launchers.
 */
using SyneLin.ConnectionHelper;
using SyneLin.Controls;
using SyneLin.OpenModel.Connection;
using SAP2000v19;
using System;
using System.Dynamic;
using System.IO;
using System.Windows;
using PrideZa.ConProjectManager;
using SAP2000v1;

namespace DaltaTix
{
    public class SAPv21BeamConnection
    {
        /// <summary>
        /// The resolver handles any requested assembly whose simple name starts with this prefix,
        /// so longer names that share it are handled too.
        /// </summary>
        private const string TranslationsAssemblyName =  "PrideZa.Translation";
        
        /// <summary>
        /// The handler is attached on every construction, so it is in place before
        /// StarProjectManager is called on this instance.
        /// </summary>
        public SAPv21BeamConnection()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }
        
        /// <summary>
        /// Called by the runtime when it cannot locate an assembly by itself; this method only
        /// looks in folders next to the executing assembly.
        /// </summary>
        private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var requestedAssembly = new System.Reflection.AssemblyName(args.Name);

            if (requestedAssembly.Name.StartsWith(TranslationsAssemblyName))
            {
                // Both candidate paths are rooted in the folder this executing assembly was loaded
                // from.
                var translationsAssemblyFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string translationsDllFullPath;
                // An assembly with no culture is looked for beside this add-in; a culture-specific
                // one is looked for in a subfolder named after its culture, e.g.
                // "de\PrideZa.Translation.dll".
                if (requestedAssembly.CultureName == "")
                {
                    translationsDllFullPath = Path.Combine(translationsAssemblyFolder, requestedAssembly.Name + ".dll");
                }
                else
                {
                    translationsDllFullPath = Path.Combine(translationsAssemblyFolder, requestedAssembly.CultureName, requestedAssembly.Name + ".dll");
                }   

                if (File.Exists(translationsDllFullPath))
                {
                    return System.Reflection.Assembly.LoadFrom(translationsDllFullPath);
                }
            }

            // Returning null when the name does not match or the file is absent leaves the load
            // failure to the runtime's normal handling.
            return null;
        }
        
        /// <summary>
        /// Follows the same steps as the other launchers, using ProjectConnectionsVMv21 and
        /// IProjectManagerSAP2000v21.
        /// </summary>
        public void StarProjectManager(SAP2000v1.cSapModel sapModel, IProjectManagerSAP2000v21 iPM, string ext, Action callback)
        {
            IdeaWindowTools.ReadIdeaResources();
            var dir = Path.GetDirectoryName(sapModel.GetModelFilename());
            char[] charsToTrim = { ',', '.', ' ' };
            // The file name is trimmed in the same way as before, so "Frame, .sdb" becomes
            // "Frame".
            string modelName = Path.GetFileNameWithoutExtension(sapModel.GetModelFilename()).TrimEnd(charsToTrim);
            ProjectConnectionsVMv21 vm = new ProjectConnectionsVMv21(iPM, sapModel, modelName, ext, dir);
            vm.InitAsync();
            IdeaConController c = new IdeaConController(vm);

            IntPtr ParentProcessWindow = IntPtr.Zero;

            bool visible = false;
            Wizard wdw = new Wizard(c, ParentProcessWindow, (ret) =>
            {
                vm.Dispose();

                if (ret.Result != null)
                {
                    visible = ret.Result.Value;
                }
            });

            vm.ParentWizard = wdw;

            wdw.Show();

            // The caller's callback runs once Show returns, independently of when the wizard's
            // completion lambda disposes the view model.
            callback();
        }
    }
    
}
