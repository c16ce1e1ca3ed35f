/*
 * Builds the whole object graph behind the SDK's analysis-model service in the constructor, in
 * three steps that must run in order. First a model-exchanger module bootstrapper and a service
 * scope are created. Next come the logger, process service, communicator and integrator, using
 * injected instances where given and factory defaults otherwise. Last, the read, write and command
 * services are built from that scope and integrator. GetService and RegisterApplication then
 * initialize the one analysis-model service, either from a configuration file path or by
 * registering the application, and hand it out.
 */
using CSInfrastructure.Events;
using CSInfrastructure.IOC;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.Excel.Conversion.Contracts;
using ModelExchanger.Excel.Integration.Bootstrapper;
using DraneNia.ThirdParty.SDK.Services.Communication;
using DraneNia.ThirdParty.SDK.Services.Factory;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Integration;
using DraneNia.ThirdParty.SDK.Services.Utils;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Implementation;
using DraneNia.ThirdParty.SDK.ADM.Implementation.Read;
using DraneNia.ThirdParty.SDK.ADM.Implementation.Write;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.ADM.UnitTests.Utilities;
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace DraneNia.ThirdParty.SDK.ADM.Integration
{
    /// <summary>
    /// Bootstrapper class to use in combination with SDK.ADM. Belongs to the SDK; should
    /// not be used by consumers of this SDK.
    /// </summary>
    public sealed class ThirdPartySdkAdmBootstrapper : IThirdPartySdkAdmBootstrapper
    {
        #region Constructor methods (internal / public)

        /// <summary>
        /// Constructor of this bootstrapper.
        /// </summary>
        public ThirdPartySdkAdmBootstrapper() : this(processService: null, communicatorForThirdPartyWithConnector: null, fileService: null, eventService: null)
        {
        }

        /// <summary>
        /// Internal constructor of this bootstrapper. To be used from the wrapper instance.
        /// </summary>
        /// <param name="processService">Optional injectable <see cref="IProcessService"/>. Used for unit tests.</param>
        /// <param name="communicatorForThirdPartyWithConnector">Optional injectable <see cref="IThirdPartyApiCommunicator"/>. Used for unit tests.</param>
        /// <param name="fileService">Optional injectable <see cref="IFileService"/>. Used for unit tests.</param>
        /// <param name="eventService">Optional injectable <see cref="IEventService"/>. Used for unit tests.</param>
        internal ThirdPartySdkAdmBootstrapper(IProcessService processService, IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector, IFileService fileService, IEventService eventService)
        {
            // Must run first: the scope created here supplies the event service, Excel reader and
            // Excel writer that both later steps resolve.
            InitializeModelExchanger();
            // Must precede the next step, because the integrator built here is passed into the
            // SEN-to-SAF, SAF-to-SEN and command services.
            InitializeThirdPartySdk(processService, communicatorForThirdPartyWithConnector, fileService, eventService);
            InitializeThirdPartySdkAdm();
        }

        #endregion Constructor methods (internal / public)

        #region IThirdPartySdkAdmBootstrapper methods/properties

        /// <summary>
        /// Exposed only through the interface; the wrapper uses it to check that a project file
        /// exists before sending an open command.
        /// </summary>
        IFileService IThirdPartySdkAdmBootstrapper.FileService => this.fileService;

        IScopedServiceProvider IThirdPartySdkAdmBootstrapper.Scope => scope;

        #endregion IThirdPartySdkAdmBootstrapper methods/properties

        #region IDisposable methods (public)

        /// <summary>
        /// Disposes the integrator first, then the scope, then the module bootstrapper that created
        /// that scope.
        /// </summary>
        public void Dispose()
        {
            thirdPartySdkIntegrator.Dispose();
            scope.Dispose();
            bootstrapper.Dispose();
        }

        #endregion IDisposable methods (public)

        #region Initializer methods (private)

        private void InitializeModelExchanger()
        {
            bootstrapper = new ExcelModuleBootstrapper();
            // Every service resolved later in this class comes from this single scope.
            scope = bootstrapper.CreateThreadedScope();
        }

        private void InitializeThirdPartySdk(IProcessService processService, IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector, IFileService fileService, IEventService eventService)
        {
            // An injected event service feeds only this logger. The services built in
            // InitializeThirdPartySdkAdm always resolve IEventService from the scope instead.
            thirdPartySdkLogger = new ApiLoggerForIEventService(eventService ?? scope.GetService<IEventService>());

            // The ??= assignments replace only the local parameters, so a null argument becomes a
            // factory-made default for this call.
            processService ??= ApiFactory.CreateProcessService();

            communicatorForThirdPartyWithConnector ??= ApiFactory.CreateApiCommunicatorForThirdPartyWithConnector(
                thirdPartySdkLogger,
                ApiFactory.CreateUntilConditionWorker(),
                ApiFactory.CreateJsonService());

            // This one integrator is shared by the logger-backed communicator path, the read,
            // write and command services, and both GetService and RegisterApplication.
            thirdPartySdkIntegrator = ApiFactory.CreateSdkIntegrator(thirdPartySdkLogger, processService, communicatorForThirdPartyWithConnector);

            // The this. prefix is needed because the parameter has the same name as the field.
            this.fileService = fileService ?? ApiFactory.CreateFileService();
        }

        /// <summary>
        /// The read side chains SEN-to-SAF into SAF-to-ADM, and the write side chains ADM-to-SAF
        /// into SAF-to-SEN. Both chains, the command service and the analysis-model service all
        /// share the scope's event service.
        /// </summary>
        private void InitializeThirdPartySdkAdm()
        {
            thirdPartySdkAdmConfigurationProcessor = new ThirdPartySdkAdmConfigurationProcessor();

            // Read
            senToSAFService = new SENToSAFService(scope.GetService<IEventService>(), thirdPartySdkAdmConfigurationProcessor, thirdPartySdkIntegrator);
            safToADMService = new SAFToADMService(scope.GetService<IExcelReader>(), scope.GetService<IEventService>());
            thirdPartySdkAdmReadService = new ThirdPartySdkAdmReadService(senToSAFService, safToADMService, scope.GetService<IEventService>());

            // Write
            admToSAFService = new ADMToSAFService(scope.GetService<IExcelWriter>(), scope.GetService<IEventService>());
            safToSENService = new SAFToSENService(scope.GetService<IEventService>(), thirdPartySdkIntegrator);
            thirdPartySdkAdmWriteService = new ThirdPartySdkAdmWriteService(scope.GetService<IEventService>(), admToSAFService, safToSENService);

            // Commands
            thirdPartySdkCommandService = new ThirdPartySdkCommandService(scope.GetService<IEventService>(), thirdPartySdkIntegrator);

            // Analysis model service
            thirdPartySdkAnalysisModelService = new ThirdPartySdkAnalysisModelService(
                scope.GetService<IEventService>(),
                thirdPartySdkAdmReadService,
                thirdPartySdkAdmWriteService,
                thirdPartySdkCommandService);
        }

        #endregion Initializer methods (private)

        #region Methods (public)

        /// <summary>
        /// Initialization happens only on the first call. Later calls return the same instance and
        /// ignore the configuration passed in. A blank ThirdPartyConfigurationFile on that first
        /// call throws InvalidOperationException.
        /// </summary>
        public IThirdPartySdkAnalysisModelService GetService(ThirdPartySdkAdmConfiguration configuration)
        {
            if (!thirdPartySdkAnalysisModelService.IsServiceInitialized)
            {
                if (string.IsNullOrWhiteSpace(configuration.ThirdPartyConfigurationFile))
                {
                    throw new InvalidOperationException("The path to the configuration file provided by Tortetra Engineer has not been set on the configuration.");
                }
                // The integrator reads the given configuration file and returns the communicator
                // settings that Initialize then needs.
                var apiCommunicatorSettings = thirdPartySdkIntegrator.InitializeThroughTortetraEngineer(configuration.ThirdPartyConfigurationFile);
                thirdPartySdkAnalysisModelService.Initialize(configuration, apiCommunicatorSettings);
            }
            return thirdPartySdkAnalysisModelService;
        }

        /// <summary>
        /// The two ApplicationIdentifier values must be equal, or InvalidOperationException is
        /// thrown. Unlike GetService, this method does not check IsServiceInitialized, so each
        /// successful registration calls Initialize again.
        /// </summary>
        public IThirdPartySdkAnalysisModelService RegisterApplication(RegisterCommand registerCommand, string tortetraEngineerTempFolderPath, ThirdPartySdkAdmConfiguration configuration)
        {
            if (registerCommand.ApplicationIdentifier != configuration.ApplicationIdentifier)
            {
                throw new InvalidOperationException($"The value of 'ApplicationIdentifier' on the {nameof(RegisterCommand)} must match with the value of 'ApplicationIdentifier' on the {nameof(ThirdPartySdkAdmConfiguration)}.");
            }

            // A null result is treated as a failed registration and ends in the exception below.
            var result = thirdPartySdkIntegrator.InitializeThroughThirdParty(registerCommand, tortetraEngineerTempFolderPath);

            if (result is not null)
            {
                // This changes the caller's configuration object. For example, a WorkingFolder of
                // C:\Work gives C:\Work\ThirdPartyExeInput.json as the configuration file path.
                configuration.ThirdPartyConfigurationFile = Path.Combine(registerCommand.WorkingFolder, "ThirdPartyExeInput.json");
                thirdPartySdkAnalysisModelService.Initialize(configuration, result);
                return thirdPartySdkAnalysisModelService;
            }

            throw new InvalidOperationException(@"Registration failed");
        }

        #endregion Methods (public)

        #region Private fields

        /// <summary>
        /// These fields are set only by the three initializer methods during construction and are
        /// not reassigned afterwards.
        /// </summary>
        private IApiLogger thirdPartySdkLogger;
        private IThirdPartySdkIntegrator thirdPartySdkIntegrator;
        private IThirdPartySdkAnalysisModelService thirdPartySdkAnalysisModelService;
        private IThirdPartySdkAdmConfigurationProcessor thirdPartySdkAdmConfigurationProcessor;

        private IThirdPartySdkAdmReadService thirdPartySdkAdmReadService;
        private ISENToSAFService senToSAFService;
        private ISAFToADMService safToADMService;

        private IThirdPartySdkAdmWriteService thirdPartySdkAdmWriteService;
        private IThirdPartySdkCommandService thirdPartySdkCommandService;
        private IADMToSAFService admToSAFService;
        private ISAFToSENService safToSENService;

        private IFileService fileService;
        private IBootstrapper bootstrapper;
        private IScopedServiceProvider scope;

        #endregion Private fields
    }
}
