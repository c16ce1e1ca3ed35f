using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;

namespace PrideZa.Revit
{
	/// <summary>
	/// The class works as external application that is executed when the software is loaded.
	/// </summary>
	public class ConnectionAddPanel : IExternalApplication
    {
        private IDisposable ideaDiagnostics;
        private IIdeaLogger ideaLogger;

        /// <summary>
        /// Defines add-In panel
        /// </summary>
        /// <param name="application">UIControlled Application</param>
        /// <returns>Result</returns>
        public Result OnStartup(UIControlledApplication application)
        {
            try
            {

                // Diagnostics are set up once at load; the returned handle is disposed on
                // shutdown.
                ideaDiagnostics = PrideZa.Diagnostics.IdeaDiagnostics.Init<PrideZa.Diagnostics.PluginAdapter.DiagnosticsPluginAdapter>();
                ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("revit.init");
                ideaLogger.LogEventInformation(new BimPluginLoadedEvent("Revit"));
                return Result.Succeeded;
            }
            catch (Exception ex)
            {
                // If Init throws, ideaLogger is still null here, so this call fails too.
                ideaLogger.LogError($"Revit Plugin loaded failed. Exception: {ex}");
                return Result.Failed;
            }
        }

        /// <summary>
        /// Find panel item by name
        /// </summary>
        private static RibbonItem FindPanelItem(IList<RibbonItem> panelItems, string name)
        {
            foreach (var item in panelItems)
            {
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Release
        /// </summary>
        /// <param name="application">UI Controlled Application</param>
        /// <returns>Result</returns>
        public Result OnShutdown(UIControlledApplication application)
        {
            // A set logger means startup got past diagnostics init, so the unload event can be
            // logged.
            if (ideaLogger != null)
                IdeaDiagnostics.GetLogger("revit.revittoprideza").LogEventInformation(new BimPluginUnloadedEvent());
            ideaDiagnostics?.Dispose();
            return Result.Succeeded;
        }
    }
}
