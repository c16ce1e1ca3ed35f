using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace PrideZa.Revit
{
	/// <summary>
	/// Manager of project
	/// </summary>
	[Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    public class ProjectManager : IExternalCommand
    {
		/// <summary>
		/// The logger is created with each command instance.
		/// </summary>
		private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("revit.toprideza.projmgr");
		

		/// <summary>
		/// Starts the link to IDEA TorneRa
		/// </summary>
		/// <param name="commandData">Revit External Command Data</param>
		/// <param name="message">reference to the message that will be displayed to the user on failure</param>
		/// <param name="elements">reference to the set of elements that will be highlighted if external command fails</param>
		///<returns>Operation Result (success, failure, or cancelled)</returns>
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            try
            {
                ideaLogger.LogEventInformation(new BimLinkConnectedEvent("Revit"));
                // New external events are made on every run, but a running client keeps the ones
                // from its first run.
                var highLightEvent = new HighLightConnectionEvent();
                var fullyLoadSelectionEvent = new FullyLoadSelectionEvent();
                var getSelectionEvent = new GetSelectionEvent();
                var getOpenModelEvent = new GetOpenModelEvent();
                var getSerializableSelectonEvent = new GetSerializableSelectionEvent();

                PrideZaClient.GetClient(ideaLogger, 
                                            commandData, 
                                            fullyLoadSelectionEvent, 
                                            getSelectionEvent,
                                            getOpenModelEvent,
                                            highLightEvent,
                                            getSerializableSelectonEvent);
            }
            catch (Exception) { return Result.Failed; }

            return Result.Succeeded;
        }
    }
}
