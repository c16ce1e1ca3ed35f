/*
 * Opens the connection wizard for an RFEM model. It splits the export path into a folder and a
 * cleaned project name, loads resources, builds a project view model around the caller and link,
 * and wraps that in a wizard controller. The wizard's close callback owns cleanup: it disposes the
 * view model and then runs the caller's action.
 */
using System;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using RFEM5Support;

using System.Windows.Threading;
using SyneLin.ConnectionHelper;
using PrideZa.ConProjectManager;
using PrideZa.Diagnostics;
using SyneLin.Controls;
using System.IO;




namespace RfemToIdeaWizard
{
    internal class Rfem_BeamConnectionBase
    {
        static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("rfemtoidea.wizard.beamconnectionbase");

        internal void StarProjectManager(Rfem5Link rfem5Link, IProjectManagerRfem pmCaller, String projectNameInp, string extension, Action action)
        {
            ideaLogger.LogDebug($"StarProjectManager start, projectNameInp = {projectNameInp}, extension = {extension}, action = {action}.");

            //projectNameInp je cesta pro export -  adresar     
            string dir = Path.GetDirectoryName(projectNameInp);
            IdeaWindowTools.ReadIdeaResources(true);
            // Trailing commas, dots and spaces are stripped after the extension is removed, e.g.
            // "my proj.,.txt" gives "my proj.," and then "my proj".
            string projectName = Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(',', '.', ' ');


            var pROV = new ProjectConnectionsVM(pmCaller, rfem5Link, projectName, dir, extension);
            pROV.InitAsync();

            var wizController = new IdeaConController(pROV);
            var hInstance = IntPtr.Zero;
            bool success = false;
            var wizard = new SyneLin.Controls.Wizard(wizController, hInstance, delegate (WizardArgs ret)
            {
                // The view model lives until the wizard closes, so it is disposed here rather than
                // in the method body.
                pROV.Dispose();

                if (ret.Result != null)
                {
                    success = ret.Result.Value;
                }

                action();
            });
            // Set after construction because the wizard needs the controller built from this view
            // model first.
            pROV.ParentWizard = wizard;
            wizard.Show(false, true, true);
        }
    }
}
