using System;
using PrideZa.AdvanceSteelBIMApiLinkPlugin;
using Autodesk.AdvanceSteel.Runtime;
using PrideZa.Plugin;
using SyneLin.OpenModel;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;

namespace PrideZa.AdvanceSteel
{
    /// <summary>
    /// Execution of IdeaCon Check (UI) - this is implemented as plugin command for AutoCAD
    /// </summary>
    public class IdeaConUICommand : IdeaConCheckCmdBase
    {
        private IIdeaLogger ideaLogger => GetLogger();

        private IIdeaLogger GetLogger()
        {
            return IdeaDiagnostics.GetLogger("as.plugin.command.conui");
        }

        /// <summary>
        /// UsePickSet lets objects selected before the command be used. NoInternalLock leaves the
        /// document unlocked by the host.
        /// </summary>
        [CommandMethod("TEST_GROUP", "ConUI", "ConUI", CommandFlags.Modal | CommandFlags.UsePickSet | CommandFlags.Redraw | CommandFlags.NoInternalLock)]
        public void Create()
        {
            // PrepareEnvironment runs first. PrideZaClient is referenced only in the separate
            // method, so its assemblies are needed only after the resolver and preloads are in
            // place.
            PrepareEnvironment();
            IntenalCreate();
        }

        private void IntenalCreate()
        {
            try
            {
                ideaLogger.LogDebug("Create started.");
                ideaLogger.LogEventInformation(new BimPluginCommandEvent("Connection UI"));

                var prideZaClient = new PrideZaClient();
                ideaLogger.LogDebug("PrideZaClient created.");

                prideZaClient.Run();
            }
            catch (Exception ex)
            {
                ideaLogger.LogError("Create failed with error ", ex);
                Console.WriteLine(ex.Message);
                // Rethrown after logging, so the host still reports the failure.
                throw;
            }

            ideaLogger.LogDebug("Create exiting.");
        }
    }
}
