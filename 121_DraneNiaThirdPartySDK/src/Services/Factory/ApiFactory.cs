/*
 * Builds communicators and the SDK integrator by wiring their dependencies by hand. Each
 * communicator built here gets one until-condition worker and one JSON service, shared by its
 * folder monitor and its file writer, and each monitor gets a new file-system watcher. The public
 * CreateSdkIntegrator fills in a default logger, builds a third-party-side communicator and a
 * process service, and passes them to the internal overload, which wraps the same process service
 * in the launcher service. The obsolete factories build ApiCommunicatorBase-derived communicators,
 * where the logger reaches only the folder monitor.
 */
using DraneNia.ThirdParty.SDK.Commands.Registration;
using DraneNia.ThirdParty.SDK.Models.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Communication;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Integration;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Factory
{
    /// <summary>
    /// Factory for api.
    /// </summary>
    public static class ApiFactory
    {
        /// <summary>
        /// Root method for constructing Injection Pattern for the Api Communicator 3rd Party.
        /// </summary>
        /// <returns>IApiCommunicator3RdParty built structure.</returns>
        [Obsolete("Will soon be replaced with CreateApiCommunicatorForThirdPartyWithConnector")]
        public static IApiCommunicator3RdParty CreateApiCommunicator3RdParty(IApiLogger logger = null)
        {
            // One worker and one JSON service are shared by the monitor and the writer built
            // below.
            var worker = CreateUntilConditionWorker();

            var jsonService = CreateJsonService();

            // A missing logger becomes an ApiLogger whose handlers start empty, so its output goes
            // nowhere until handlers are set.
            var folderMonitor = CreateFolderMonitor(worker, logger ?? CreateApiLogger(), jsonService);
            var writer = CreateApiMessageFileWriter(worker, jsonService);

            return new ApiCommunicator3RdParty(folderMonitor, writer);
        }

        /// <summary>
        /// Root method for constructing Injection Pattern for the Api Communicator End Point.
        /// </summary>
        /// <returns>IApiCommunicatorEndPoint built structure.</returns>
        [Obsolete("Will soon be replaced with CreateApiCommunicatorForConnectorWithThirdParty")]
        internal static IApiCommunicatorEndPoint CreateApiCommunicatorEndPoint(IApiLogger logger = null)
        {
            // Same wiring as CreateApiCommunicator3RdParty; the swapped folders come from
            // ApiCommunicatorEndPoint, not from this method.
            var worker = CreateUntilConditionWorker();

            var jsonService = CreateJsonService();

            var folderMonitor = CreateFolderMonitor(worker, logger ?? CreateApiLogger(), jsonService);
            var writer = CreateApiMessageFileWriter(worker, jsonService);

            return new ApiCommunicatorEndPoint(folderMonitor, writer);
        }

        /// <summary>
        /// Each call returns a new JsonService, so sharing needs one instance passed along.
        /// </summary>
        internal static IJsonService CreateJsonService()
        {
            return new JsonService();
        }

        /// <summary>
        /// Methods to create an SDK integrator.
        /// </summary>
        public static IThirdPartySdkIntegrator CreateSdkIntegrator(IApiLogger logger = null)
        {
            // Defaulted first because the same logger instance goes to both the communicator and
            // the integrator.
            if(logger == null)
            {
                 logger = CreateApiLogger();
            }
            var worker = CreateUntilConditionWorker();
            return CreateSdkIntegrator(logger, CreateProcessService(), CreateApiCommunicatorForThirdPartyWithConnector(logger, worker, CreateJsonService()));
        }

        /// <summary>
        /// Methods to create an SDK integrator.
        /// </summary>
        internal static IThirdPartySdkIntegrator CreateSdkIntegrator(IApiLogger logger, IProcessService processService, IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector)
        {
            // A null communicator is replaced by a third-party-side one built with a new worker
            // and JSON service.
            if(communicatorForThirdPartyWithConnector == null)
            {
                communicatorForThirdPartyWithConnector = CreateApiCommunicatorForThirdPartyWithConnector(logger, CreateUntilConditionWorker(), CreateJsonService());
            }
            // The same processService instance serves both the integrator and the launcher
            // service.
            return new ThirdPartySdkIntegrator(logger, processService, communicatorForThirdPartyWithConnector, new TortetraLauncherService(processService));
        }

        internal static IJsonService CreateJsonMakerForApiConfiguration()
        {
            return CreateJsonService();
        }

        internal static IFileSystemWatcherWrapper CreateFolderWatcher()
        {
            return new FileSystemWatcherWrapper();
        }

        internal static IUntilConditionWorker CreateUntilConditionWorker()
        {
            return new UntilConditionWorker();
        }

        internal static IApiLogger CreateApiLogger()
        {
            return new ApiLogger();
        }

        internal static IProcessService CreateProcessService()
        {
            return new ProcessService();
        }

        internal static IFolderMonitor CreateFolderMonitor(IUntilConditionWorker worker, IApiLogger logger, IJsonService jsonService)
        {
            // Each monitor built here gets its own new watcher, while the worker, logger and JSON
            // service come from the caller.
            return new FolderMonitor(CreateFolderWatcher(), worker, logger, jsonService);
        }

        internal static IApiFileWriter CreateApiMessageFileWriter(IUntilConditionWorker worker, IJsonService jsonService)
        {
            return new ApiFileWriter(worker, jsonService);
        }

        internal static IThirdPartyApiCommunicator CreateApiCommunicatorForThirdPartyWithConnector(IApiLogger logger, IUntilConditionWorker worker, IJsonService jsonService)
        {
            // The logger reaches both the monitor and the communicator, and the worker and JSON
            // service are shared by the monitor and the writer.
            return new ApiCommunicatorForThirdPartyWithConnector(CreateFolderMonitor(worker, logger, jsonService), CreateApiMessageFileWriter(worker, jsonService), logger);
        }

        internal static IThirdPartyApiCommunicator CreateApiCommunicatorForConnectorWithThirdParty(IApiLogger logger, IUntilConditionWorker worker, IJsonService jsonService)
        {
            // Same wiring as the third-party variant; only the communicator type differs, and it
            // swaps the read and write folders.
            return new ApiCommunicatorForConnectorWithThirdParty(CreateFolderMonitor(worker, logger, jsonService), CreateApiMessageFileWriter(worker, jsonService), logger);
        }

        internal static IFileService CreateFileService()
        {
            return new FileService();
        }

    }
}
