/*
 * Keeps one client per process that hosts the Revit side of the link over gRPC. GetClient builds
 * and starts it on the first call and returns that same instance afterward. The static field is
 * cleared when startup throws or when the hosting reports Finished, so the next call starts a
 * fresh client. StartPrideZa passes the logger, command data and Revit event wrappers into a
 * PrideZaPluginFactory, creates the hosting and subscribes to its status changes. It then starts
 * RunAsync without awaiting it and keeps the task in RunTask.
 */
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using Autodesk.Revit.UI;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.Geometry;

namespace PrideZa.Revit
{
    public sealed class PrideZaClient
    {
        /// <summary>
        /// The single shared instance; null means no link is running.
        /// </summary>
        private static PrideZaClient client;
        private IBIMPluginHosting feaAppHosting;

        private readonly IIdeaLogger logger;
        private readonly FullyLoadSelectionEvent fullyLoadSelectionEvent;
        private readonly GetSelectionEvent getSelectionEvent;
        private readonly GetOpenModelEvent getOpenModelEvent;
        private readonly ExternalCommandData commandData;
        private readonly HighLightConnectionEvent highLightEvent;
        private readonly GetSerializableSelectionEvent getSerializableSelectionEvent;

        /// <summary>
        /// Starts as Finished in the constructor.
        /// </summary>
        public AppStatus PrideZaStatus { get; set; }

        public Task RunTask { get; set; }

        /// <summary>
        /// Creates instance of class
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="commandData"></param>
        /// <param name="fullyLoadSelectionEvent"></param>
        /// <param name="getSelectionEvent"></param>
        /// <param name="getSerializableSelectionEvent"></param>
        /// <param name="getOpenModelEvent"></param>
        /// <param name="highLightEvent"></param>
        /// <returns></returns>
        public static PrideZaClient GetClient(IIdeaLogger logger,
                                    ExternalCommandData commandData,
                                    FullyLoadSelectionEvent fullyLoadSelectionEvent,
                                    GetSelectionEvent getSelectionEvent,
                                    GetOpenModelEvent getOpenModelEvent,
                                    HighLightConnectionEvent highLightEvent,
                                    GetSerializableSelectionEvent getSerializableSelectonEvent)
        {

            // Once a client exists, later calls ignore all their arguments, including a different
            // commandData, and return the existing instance.
            if (client == null)
            {
                client = new PrideZaClient(logger,
                                                commandData,
                                                fullyLoadSelectionEvent,
                                                getSelectionEvent,
                                                getOpenModelEvent,
                                                highLightEvent,
                                                getSerializableSelectonEvent);

                // If startup throws, its catch clears the static field, so this call then returns
                // null.
                client.StartPrideZa();
            }

            return client;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="commandData"></param>
        /// <param name="fullyLoadSelectionEvent"></param>
        /// <param name="getSelectionEvent"></param>
        /// <param name="getSerializableSelectionEvent"></param>
        /// <param name="getOpenModelEvent"></param>
        /// <param name="highLightEvent"></param>
        private PrideZaClient(IIdeaLogger logger,
                                    ExternalCommandData commandData,
                                    FullyLoadSelectionEvent fullyLoadSelectionEvent,
                                    GetSelectionEvent getSelectionEvent,
                                    GetOpenModelEvent getOpenModelEvent,
                                    HighLightConnectionEvent highLightEvent,
                                    GetSerializableSelectionEvent getSerializableSelectionEvent)
        {
            this.PrideZaStatus = AppStatus.Finished;
            this.logger = logger;
            this.commandData = commandData;
            this.fullyLoadSelectionEvent = fullyLoadSelectionEvent;
            this.getSelectionEvent = getSelectionEvent;
            this.getOpenModelEvent = getOpenModelEvent;
            this.highLightEvent = highLightEvent;
            this.getSerializableSelectionEvent = getSerializableSelectionEvent;
        }

        /// <summary>
        /// Start IDEA TorneRa host
        /// </summary>
        public void StartPrideZa()
        {
            // A separate logger is handed to the hosting layer, distinct from the client's own
            // logger.
            var pluginLogger = PluginLogger.GetPluginLogger("revit.pluginhosting");
            try
            {
                IBIMPluginFactory factory = new PrideZaPluginFactory(logger,
                                                                    commandData,
                                                                    fullyLoadSelectionEvent,
                                                                    getSelectionEvent,
                                                                    getOpenModelEvent,
                                                                    highLightEvent,
                                                                    getSerializableSelectionEvent);
                GrpcBimHostingFactory hostingFactory = new GrpcBimHostingFactory();
                // The handler is attached before RunAsync starts, so the first status changes are
                // not missed.
                feaAppHosting = hostingFactory.Create(factory, pluginLogger);
                feaAppHosting.AppStatusChanged += PrideZaAppStatusChanged;
                
                // Uses the Revit process id as the connection id, so there is one id per Revit
                // process.
                string connectionId = Process.GetCurrentProcess().Id.ToString();

                // RunAsync is not awaited, so only synchronous failures reach the catch below. The
                // second argument joins the directory of the project file path with the document's
                // file name without extension; e.g. a directory "proj" and a document "tower.rvt"
                // give "proj\tower".
                RunTask = feaAppHosting.RunAsync(connectionId, Path.Combine(Path.GetDirectoryName(RevitPrideZa.GetProjetFilePath(commandData)), Path.GetFileNameWithoutExtension(commandData.Application.ActiveUIDocument.Document.PathName)
                    )
                );
            }
            catch (Exception ex)
            {
                logger.LogError("Revit link crashed", ex, null);
                client = null;
            }
            finally
            {
                    // Runs right after the run is started, whether or not it succeeded, so "Revit
                    // Link finished" is logged at startup rather than when the link ends.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    logger.LogInformation("Revit Link finished");
            }
        }

        /// <summary>
        /// Revit TorneRa status chaneged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Changed arguments</param>
        private async void PrideZaAppStatusChanged(object sender, ISEventArgs e)
        {
            // On Finished, it calls SelectAsync with null, detaches this handler and drops both
            // the hosting and the static client, so the next GetClient starts a new link.
            if (e.Status == AppStatus.Finished)
            {
                await feaAppHosting.Service.SelectAsync(null);
                feaAppHosting.AppStatusChanged -= PrideZaAppStatusChanged;
                feaAppHosting = null;
                client = null;
            }
        }
    }
}
