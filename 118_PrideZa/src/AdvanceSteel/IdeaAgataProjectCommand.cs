/*
 * Adds two modal Advance Steel test commands that export the current selection's model as
 * OpenModel XML next to the project path, then save and quit the host. Both commands call
 * CreateProject with a country code. CreateProject prepares assemblies through the base class,
 * gets a BIM link from a PrideZaClient using a silent progress handler, and hands the export to a
 * background task. The command returns once that task has started, so the save and quit happen
 * after the command has logged its exit.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Autodesk.AdvanceSteel.Runtime;
using SyneLin.OpenModel;
using PrideZa.AdvanceSteelBIMApiLinkPlugin;
using PrideZa.Diagnostics;
using PrideZa.Plugin;

namespace PrideZa.AdvanceSteel
{    
    /// <summary>
    /// The IdeaAgataProjectCommand is a kind of development test/entry point
    /// </summary>
    public class IdeaAgataProjectCommand : IdeaConCheckCmdBase
    {
        /// <summary>
        /// Expression-bodied, so every access calls GetLogger again and fetches the logger by its
        /// category name.
        /// </summary>
        private IIdeaLogger ideaLogger => GetLogger();

        private IIdeaLogger GetLogger()
        {
            return IdeaDiagnostics.GetLogger("as.plugin.command.agataproject");
        }
        /// <summary>
        /// Silent IProgressMessaging passed to the BIM link: it never reports cancellation, returns
        /// empty localised text and 0 for interactive prompts, and uses the current culture.
        /// </summary>
        internal class EmptyProgressMessaging : IProgressMessaging
        {
            public void CancelMessage()
            {
            }

            public bool GetCancellationFlag()
            {
                return false;
            }

            public System.Globalization.CultureInfo GetCurrentCulture()
            {
                return System.Globalization.CultureInfo.CurrentCulture;
            }

            public string GetLocalizedText(LocalisedMessage msg)
            {
                return string.Empty;
            }

            public void InitProgressDialog()
            {
            }

            public void SendMessage(MessageSeverity severity, string text)
            {
            }

            public int SendMessageInteractive(MessageSeverity severity, string text, string[] buttons)
            {
                return 0;
            }

            public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage msg, string suffix = "")
            {
            }

            public void SetStage(int stage, int stageMax, string name)
            {
            }

            public void SetStageLocalised(int stage, int stageMax, LocalisedMessage msg, params object[] args)
            {
            }

            public void SetStageProgress(double percentage)
            {
            }
        }
        /// <summary>
        /// The Create entry method - for test purpose, get BIM data into the xml
        /// </summary>
        [CommandMethod("TEST_GROUP", "ConAgataToProject", "ConAgataToProject", CommandFlags.Modal)]
        public void Create()
        {
            CreateProject();
        }

        [CommandMethod("TEST_GROUP", "ConAgataToProjectAISC", "ConAgataToProjectAISC", CommandFlags.Modal)]
        public void CreateAISC()
        {
            CreateProject(SyneLin.OpenModel.CountryCode.AISC);
        }


        /// <summary>
        /// Defaults to ECEN; CreateAISC passes AISC, which changes the country code the exported
        /// model is requested with.
        /// </summary>
        internal void CreateProject(CountryCode countryCode = SyneLin.OpenModel.CountryCode.ECEN)
        {
            try
            {
                ideaLogger.LogDebug("CreateProject start.");

                // ensure we have access to IDEA assemblies
                PrepareEnvironment();
                var prideZaClient = new PrideZaClient();
                ideaLogger.LogDebug("PrideZaClient created.");
                IApplicationBIM bimapp = prideZaClient.GetBimLink(new EmptyProgressMessaging());

                // The task is not awaited, so exceptions thrown inside it do not reach the catch
                // below, which covers only the setup and the starting of the task.
                Task.Factory.StartNew(() =>
                {
                    // Parse BIM and save it as xml file
                    string xmlContent = bimapp.GetActiveSelectionModelXML(countryCode, RequestedItemsType.CrossSections | RequestedItemsType.Nodes);
                    // The XML file reuses the project path with only the extension changed, so
                    // C:\work\model.ideaCon becomes C:\work\model.xml, and any existing file there
                    // is overwritten.
                    File.WriteAllText(Path.ChangeExtension(prideZaClient.GetProjectPath(), ".xml"), xmlContent);

                    // Close Agata, save changes
                    Autodesk.AdvanceSteel.Application.CastorCommand.RunCommand("_QSAVE");

                    // after ideacon save - quit the agata
                    Autodesk.AdvanceSteel.Application.CastorCommand.RunCommand("_QUIT");

                    return;
                }, CancellationToken.None);

            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the host still sees the original exception; the exit
                // message below is logged only when no exception occurs.
                ideaLogger.LogError("Create failed with error ", ex);
                Console.WriteLine(ex.Message);
                throw;
            }

            ideaLogger.LogDebug("Create exiting.");
        }
    }
}
