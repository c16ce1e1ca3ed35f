/*
 * Opens the connection wizard for a SAP2000v19 model. The model file's folder and trimmed name
 * feed a ProjectConnectionsVM, which backs an IdeaConController that is shown in a Wizard. The
 * view model is disposed from the wizard's completion callback, and the caller's callback runs as
 * soon as Show returns.
 */
using PrideZa.ConProjectManager;
using SAP2000v19;
using Sentry;
using System;
using System.IO;
using System.Windows;
using SyneLin.ConnectionHelper;
using SyneLin.Controls;

namespace DaltaTix
{
    public class SAPBeamConnection
    {
        public void StarProjectManager(SAP2000v19.cSapModel sapModel, IProjectManagerSAP2000 iPM, string ext, Action callback)
        {
            IdeaWindowTools.ReadIdeaResources();
            
            var dir = Path.GetDirectoryName(sapModel.GetModelFilename());
            char[] charsToTrim = { ',', '.', ' ' };
            // The file name loses its extension first, and then any trailing commas, dots and
            // spaces, so "Beam1..sdb" becomes "Beam1." and then "Beam1".
            string modelName = Path.GetFileNameWithoutExtension(sapModel.GetModelFilename()).TrimEnd(charsToTrim);
            ProjectConnectionsVM vm = new ProjectConnectionsVM(iPM, sapModel, modelName, ext, dir);
            vm.InitAsync();
            IdeaConController c = new IdeaConController(vm);
            IntPtr ParentProcessWindow = IntPtr.Zero;
            bool visible = false;
            Wizard wdw = new Wizard(c, ParentProcessWindow,  (ret) =>
            {
                vm.Dispose();
                if (ret.Result != null)
                {
                    visible = ret.Result.Value;
                }
            });
            vm.ParentWizard = wdw;
            wdw.Show();
            callback();
        }
    }
}
