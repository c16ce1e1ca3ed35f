/*
 * Launches the same wizard as the v19 class, but for a SAP2000v20 model, using
 * ProjectConnectionsVMv20 as the view model and IProjectManagerSAP2000v20 as the manager handed to
 * it. The wizard gets a zero parent-window handle and disposes the view model in its completion
 * callback.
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
    public class SAPv20BeamConnection
    {
        public void StarProjectManager(SAP2000v20.cSapModel sapModel, IProjectManagerSAP2000v20 iPM, string ext, Action callback)
        {
            IdeaWindowTools.ReadIdeaResources();
            
            var dir = Path.GetDirectoryName(sapModel.GetModelFilename());
            char[] charsToTrim = { ',', '.', ' ' };
            string modelName = Path.GetFileNameWithoutExtension(sapModel.GetModelFilename()).TrimEnd(charsToTrim);
            ProjectConnectionsVMv20 vm = new ProjectConnectionsVMv20(iPM, sapModel, modelName,ext,dir);
            vm.InitAsync();
            IdeaConController c = new IdeaConController(vm);

            IntPtr ParentProcessWindow = IntPtr.Zero;

            bool visible = false;
            // When the wizard completes, the view model is disposed and a non-null Result value is
            // copied into the local flag.
            Wizard wdw = new Wizard(c,ParentProcessWindow,  (ret) =>
            {
                vm.Dispose();

                if (ret.Result != null)
                {
                    visible = ret.Result.Value;
                }
            });

            // This can only be set after construction because the wizard needs the controller
            // built on this view model; the view model gets its back-reference before Show is
            // called.
            vm.ParentWizard = wdw;

            wdw.Show();

            // This runs right after Show returns, not from the wizard's completion handler.
            callback();
        }
    }
}
