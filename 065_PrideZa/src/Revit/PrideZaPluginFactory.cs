/*
 * Gives the plugin hosting the Revit application object and the location of the external
 * application. It holds the logger, command data and Revit event wrappers passed in by
 * PrideZaClient. Create passes them unchanged to each new RevitPrideZa. PrideZaAppPath asks
 * NetFolderHelper for a folder with IdeaCheckbot.exe, starting from this assembly's directory.
 */
using PrideZa.Diagnostics;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Plugin;
using Autodesk.Revit.UI;
using System.IO;
using System.Reflection;

namespace PrideZa.Revit
{
  public class PrideZaPluginFactory: IBIMPluginFactory
    {
        private readonly FullyLoadSelectionEvent fullyLoadSelectionEvent;
        private readonly GetSelectionEvent getSelectionEvent;
        private readonly GetOpenModelEvent getOpenModelEvent;
        private readonly ExternalCommandData commandData;
        private readonly HighLightConnectionEvent highLightEvent;
        private readonly GetSerializableSelectionEvent getSerializableSelectionEvent;
        private IIdeaLogger logger;

        public PrideZaPluginFactory(IIdeaLogger logger,
                                        ExternalCommandData commandData,
                                        FullyLoadSelectionEvent fullyLoadSelectionEvent,
                                        GetSelectionEvent getSelectionEvent,
                                        GetOpenModelEvent getOpenModelEvent,
                                        HighLightConnectionEvent highLightEvent,
                                        GetSerializableSelectionEvent getSerializableSelectionEvent)
        {
            this.logger = logger;
            this.commandData = commandData;
            this.fullyLoadSelectionEvent = fullyLoadSelectionEvent;
            this.getSelectionEvent = getSelectionEvent;
            this.getOpenModelEvent = getOpenModelEvent;
            this.highLightEvent = highLightEvent;
            this.getSerializableSelectionEvent = getSerializableSelectionEvent;
        }

        /// <summary>
        /// A fixed application name, "Revit", reported to the hosting.
        /// </summary>
        public string FeaAppName => $"Revit";


        /// <summary>
        /// Each call builds a new RevitPrideZa, but all instances share the same event objects and
        /// command data.
        /// </summary>
        public IApplicationBIM Create()
        {
            // The final true is passed to RevitPrideZa's constructor.
            return new RevitPrideZa(logger,
                                        commandData, 
                                        fullyLoadSelectionEvent, 
                                        getSelectionEvent, 
                                        getOpenModelEvent, 
                                        highLightEvent, 
                                        getSerializableSelectionEvent,
										true);
        }

        public string PrideZaAppPath
        {
            get {
                // The search starts in the directory of the running assembly; what it returns when
                // the executable is absent is up to NetFolderHelper.
                return NetFolderHelper.FindNetFolder(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "IdeaCheckbot.exe"); 
            }
        }
    }
}
