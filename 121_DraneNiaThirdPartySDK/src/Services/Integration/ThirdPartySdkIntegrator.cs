/*
 * Connects a third-party application to Tortetra Engineer through two communicators. An
 * IApiCommunicator3RdParty executes ApiCommand objects and reports each ApiResponse to
 * OnNewApiResponse. An IThirdPartyApiCommunicator sends IApiMessage commands and raises
 * MessageReceived, which is re-raised here as MessageReceivedFromConnector. One of the Init,
 * InitializeThroughTortetraEngineer or InitializeThroughThirdParty calls must succeed first,
 * because Execute and SendCommandToTortetraEngineer refuse to act while config is null. Each
 * response updates ActualProjectBackUpFolder, and the Execute helpers stamp that folder into every
 * command identification they build.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Delegates;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Models.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Communication;
using DraneNia.ThirdParty.SDK.Services.Factory;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using DraneNia.ThirdParty.SDK.Services.Utils;

namespace DraneNia.ThirdParty.SDK.Services.Integration
{
    internal sealed class ThirdPartySdkIntegrator : IThirdPartySdkIntegrator
    {
        public event TortetraEngineerThirdPartyApiResponseReceived TortetraEngineerThirdPartyApiResponseReceived;
        public event TortetraEngineerThirdPartyProjectSwitched TortetraEngineerThirdPartyProjectSwitched;
        public event MessageReceivedFromConnectorHandler MessageReceivedFromConnector;

        private readonly IApiCommunicator3RdParty obsoleteCommunicatorForThirdPartyWithConnector;
        private readonly IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector;
        private readonly IApiLogger logger;
        private readonly IProcessService processService;

        /// <summary>
        /// Null until an initialization path sets it. Execute and SendCommandToTortetraEngineer use
        /// it as their readiness check. It is cleared again by a registration timeout and by
        /// Dispose.
        /// </summary>
        private ApiCommunicatorSettings config;
        private Action<ApiResponse> userCallBack;
        private Action<ProjectSwitchContext> userProjectSwitchCallBack;

        /// <summary>
        /// Holds the backup folder from the most recent response. It starts empty and is copied
        /// into each identification built by the Execute helpers.
        /// </summary>
        public string ActualProjectBackUpFolder { get; private set; } = string.Empty;

        internal ThirdPartySdkIntegrator(IApiLogger logger, IProcessService processService, IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector)
        {
            this.processService = processService;
            this.logger = logger;
            this.communicatorForThirdPartyWithConnector = communicatorForThirdPartyWithConnector;
            // Unlike the other communicator, this one is not injected. It is created here from
            // ApiFactory and only becomes usable once one of the initialization paths calls its
            // Init.
            obsoleteCommunicatorForThirdPartyWithConnector = ApiFactory.CreateApiCommunicator3RdParty(null);
        }

        public void Dispose()
        {
            MessageReceivedFromConnector -= OnMessageReceivedFromConnector;
            // Disposes both communicators and drops config and the callbacks. After this, Execute
            // and SendCommandToTortetraEngineer log an error and return without sending.
            communicatorForThirdPartyWithConnector.Dispose();
            obsoleteCommunicatorForThirdPartyWithConnector.Dispose();
            config = null;
            userCallBack = null;
            userProjectSwitchCallBack = null;
        }

        [Obsolete("Please use Init(string) and register for TortetraEngineerThirdPartyApiResponseReceived and TortetraEngineerThirdPartyProjectSwitched events")]
        public ApiCommunicatorSettings Init(string userConfigPath, Action<ApiResponse> userCallbackInput, Action<ProjectSwitchContext> userProjectSwitchCallBackInput)
        {
            logger.Debug("Init");

            // The path is checked before any state changes, so a bad path throws
            // FileNotFoundException and leaves the stored callbacks untouched.
            if (string.IsNullOrWhiteSpace(userConfigPath) || !File.Exists(userConfigPath))
            {
                throw new FileNotFoundException("Invalid argument: " + userConfigPath + ", but expected full path to configuration file.");
            }

            // The callbacks are stored before the communicator is initialized, so responses that
            // arrive as soon as Init completes already reach them.
            userCallBack = userCallbackInput;
            userProjectSwitchCallBack = userProjectSwitchCallBackInput;

            try
            {
                // ReadConfiguration assigns config before the communicator's Init runs. If that
                // Init throws, the error is logged and null is returned, but config stays set.
                InitializeObsoleteCommunicator(userConfigPath);
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
                return null;
            }

            logger.Info("Third party connection started");
            return config;
        }

        [Obsolete("Please use InitializeThroughTortetraEngineer(string) and register for TortetraEngineerThirdPartyApiResponseReceived and TortetraEngineerThirdPartyProjectSwitched events")]
        public ApiCommunicatorSettings Init(string userConfigPath)
        {
            // Passes no-op callbacks, so responses reach only the event subscribers.
            return Init(userConfigPath, _ => { }, _ => { });
        }

        private void OnNewApiResponse(ApiResponse response)
        {
            // The context is built from the new folder and the previous folder before the property
            // is overwritten. Swapping these two steps would compare the new folder with itself.
            var context = new ProjectSwitchContext(response.ProjectBackUpFolder, ActualProjectBackUpFolder);
            ActualProjectBackUpFolder = response.ProjectBackUpFolder;
            try
            {
                // A project switch is reported, callback first and then event, before the response
                // itself is delivered.
                if (context.IsProjectSwitch)
                {
                    userProjectSwitchCallBack?.Invoke(context);
                    TortetraEngineerThirdPartyProjectSwitched?.Invoke(this, context);
                }
                userCallBack?.Invoke(response);
                TortetraEngineerThirdPartyApiResponseReceived?.Invoke(this, response);
            }
            catch (Exception e)
            {
                // An exception from any callback or subscriber is logged and swallowed, and the
                // remaining notifications are skipped. For example, a throwing switch callback
                // means the response callback and event never fire.
                logger.Error(e.Message);
            }
        }
        #region Execute

        public void ExecuteRequestBackUpFolder()
        {
            Execute(ApiCommandFactory.CreateRequestBackUpFolder(new ApiCommandIdentificationBase("RequestBackUpFolder", ActualProjectBackUpFolder)));
        }

        public string ExecuteReadAllSaf(ApiFileInfo fileInfo, ApiResultSetting resultSetting)
        {
            return Execute(ApiCommandFactory.CreateReadSafAll(new ApiCommandIdentificationBase("ReadAllSaf", ActualProjectBackUpFolder), fileInfo, resultSetting));
        }

        public string ExecuteReadEndPointSelectionSaf(ApiFileInfo fileInfo, ApiResultSetting resultSetting, ApiExportSetting exportSetting)
        {
            return Execute(ApiCommandFactory.CreateReadSafEndPointSelection(new ApiCommandIdentificationBase("ReadSafEndPointSelection", ActualProjectBackUpFolder), fileInfo, resultSetting, exportSetting));
        }

        /// <summary>
        /// Unlike its siblings it returns nothing, so the caller never receives this command's Id.
        /// </summary>
        public void ExecuteReadThirdPartySelectionSaf(ApiFileInfo fileInfo, ApiSelection selection, ApiResultSetting resultSetting, ApiExportSetting exportSetting)
        {
            Execute(ApiCommandFactory.CreateReadSaf3RdPartySelection(new ApiCommandIdentificationBase("ReadSaf3RdPartySelection", ActualProjectBackUpFolder), selection, fileInfo, resultSetting, exportSetting));
        }

        public string ExecuteWriteSafAll(ApiFileInfo fileInfo)
        {
            return Execute(ApiCommandFactory.CreateWriteSafAll(new ApiCommandIdentificationBase("WriteSafAll", ActualProjectBackUpFolder), fileInfo));
        }

        public string ExecuteWriteSafSelection(ApiFileInfo fileInfo)
        {
            return Execute(ApiCommandFactory.CreateWriteSafSelection(new ApiCommandIdentificationBase("WriteSafSelection", ActualProjectBackUpFolder), fileInfo));
        }

        /// <summary>
        /// Returns the command's identification Id, or an empty string when no initialization has
        /// succeeded.
        /// </summary>
        public string Execute(ApiCommand command)
        {
            if (config == null)
            {
                logger.Error("Api configuration is invalid !");
                return string.Empty;
            }

            // Commands always go through the IApiCommunicator3RdParty instance, which every
            // initialization path initializes with the same config.
            obsoleteCommunicatorForThirdPartyWithConnector.Execute(command);
            return command.Identification.Id;
        }
        #endregion Execute

        private ApiCommunicatorSettings ReadConfiguration(string path)
        {
            logger.Debug("ReadConfiguration");
            // Reads the settings from JSON at the given path, then serializes them back and logs
            // the result at debug level.
            IJsonService jsonService = ApiFactory.CreateJsonMakerForApiConfiguration();
            ApiCommunicatorSettings apiCommunicatorConfig = jsonService.ReadJson<ApiCommunicatorSettings>(path);
            logger.Debug(jsonService.GetJsonString(apiCommunicatorConfig));
            return apiCommunicatorConfig;
        }

        private void InitializeObsoleteCommunicator(string pathToConfigurationFile)
        {
            config = ReadConfiguration(pathToConfigurationFile);
            // OnNewApiResponse is registered here as the receiver for every ApiResponse.
            obsoleteCommunicatorForThirdPartyWithConnector.Init(config, OnNewApiResponse);
        }

        public ApiCommunicatorSettings InitializeThroughTortetraEngineer(string pathToConfigurationFile)
        {
            if (string.IsNullOrWhiteSpace(pathToConfigurationFile) || !File.Exists(pathToConfigurationFile))
            {
                throw new FileNotFoundException($@"Unable to find configuration file created by Tortetra Engineer. Provided argument was '{pathToConfigurationFile}'");
            }

            try
            {
                // Order matters here. The IApiCommunicator3RdParty instance is initialized first
                // and sets config, the IThirdPartyApiCommunicator is then initialized with that
                // same config, and only then are connector messages re-raised.
                InitializeObsoleteCommunicator(pathToConfigurationFile);
                communicatorForThirdPartyWithConnector.Initialize(config);

                communicatorForThirdPartyWithConnector.MessageReceived += OnMessageReceivedFromConnector;
            }
            catch (Exception exception) when (exception is InvalidOperationException || exception is ArgumentException)
            {
                logger.Error(exception.Message);
                return null;
            }

            logger.Info("Third party connection started");
            return config;
        }

        public ApiCommunicatorSettings InitializeThroughThirdParty(RegisterCommand registration, string tortetraEngineerTempFolder)
        {
            logger.Debug("Initializing ThirdPartySdkIntegrator through third party");
            // The Read, Write and Temp folders sit under the registration's working folder; for
            // example, a working folder "C:\App" gives "C:\App\Read". The connector's process id
            // is looked up by name, and the next check treats -1 as not found.
            config = new ApiCommunicatorSettings(Path.Combine(registration.WorkingFolder, "Read"), Path.Combine(registration.WorkingFolder, "Write"), Path.Combine(registration.WorkingFolder, "Temp"), processService.GetProcessIdByName("DraneNia.ThirdParty.Business.ThirdPartyConnector"));
            if (config.CommunicatorProcessId == -1)
            {
                logger.Error("Failed to find ThirdPartyConnector process");
                throw new InvalidOperationException("The Third Party API does not seem to be up and running yet in Tortetra Engineer. (E_CONNECTOR_PROCESS_NOT_FOUND)");
            }
            
            communicatorForThirdPartyWithConnector.Initialize(config);
            
            var resetEvent = new ManualResetEvent(false);
            // Only a Handled message carrying the registration's identifier signals the wait. Any
            // other message makes the handler throw OperationCanceledException instead of
            // signalling.
            ApiCommunicatorMessageReceivedHandler connectionHandler = (sender, message) =>
            {
                if (message.Status == ApiMessageStatus.Handled && message.Identifier == registration.Identifier)
                {
                    logger.Info(message.Message);
                    resetEvent.Set();
                }
                else
                {
                    throw new OperationCanceledException(message.Message);
                }
            };
            communicatorForThirdPartyWithConnector.MessageReceived += connectionHandler;
            resetEvent.Reset();
            // The registration goes to the Read folder of the newest ThirdPartyLink session.
            // Resolving that folder can throw InvalidOperationException before anything is sent.
            communicatorForThirdPartyWithConnector.Send<RegisterCommand>(registration, GetTortetraEngineerReadFolder(tortetraEngineerTempFolder));
            // Blocks the calling thread for at most 5000 ms (5 seconds) while waiting for the
            // handler to signal.
            bool signalReceived = resetEvent.WaitOne(5000);
            // The temporary handler is removed whatever the outcome, so later messages no longer
            // pass through the registration check.
            communicatorForThirdPartyWithConnector.MessageReceived -= connectionHandler;
            if (signalReceived)
            {
                // On success, connector messages start being re-raised, and the
                // IApiCommunicator3RdParty instance is initialized only after registration, the
                // reverse of the InitializeThroughTortetraEngineer order.
                communicatorForThirdPartyWithConnector.MessageReceived += OnMessageReceivedFromConnector;
                obsoleteCommunicatorForThirdPartyWithConnector.Init(config, OnNewApiResponse);
                return config;
            }
            logger.Error("Tortetra Engineer failed to process your registration request within the allotted time. Please try again. (E_CONNECTOR_NO_RESPONSE)");
            // On timeout, config is cleared as null is returned, so
            // SendCommandToTortetraEngineer and Execute will refuse calls.
            config = null;
            return null;
        }

        private string GetTortetraEngineerReadFolder(string tortetraEngineerTempFolder)
        {
            // The session is chosen by newest CreationTime. For example, with a temp folder "T"
            // holding sessions A (older) and B (newer), the result is "T\ThirdPartyLink\B\Read".
            string thirdPartyConnectorTempFolder = Path.Combine(tortetraEngineerTempFolder, "ThirdPartyLink");
            if (!Directory.Exists(thirdPartyConnectorTempFolder))
                throw new InvalidOperationException("The Third Party API does not seem to be up and running yet in Tortetra Engineer. (E_THIRDPARTYLINK_FOLDER_NOT_FOUND)");
            var tempFolders = Directory.GetDirectories(thirdPartyConnectorTempFolder).Select(dir => new DirectoryInfo(dir)).OrderByDescending(dir => dir.CreationTime);
            if (!tempFolders.Any())
                throw new InvalidOperationException("The Third Party API does not seem to be up and running yet in Tortetra Engineer. (E_THIRDPARTYLINK_SESSION_FOLDER_NOT_FOUND)");
            return Path.Combine(tempFolders.First().FullName, "Read");
        }

        private void OnMessageReceivedFromConnector(object sender, IApiMessage message)
        {
            // Re-raises the connector message with this integrator as the sender.
            MessageReceivedFromConnector?.Invoke(this, message);
        }

        /// <summary>
        /// Returns false without sending when no initialization has succeeded. True means only that
        /// the command was handed to the communicator.
        /// </summary>
        public bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage
        {
            if (config == null)
            {
                logger.Error("Please initialize or register your application first, before attempting to send commands.");
                return false;
            }
            // Uses the single-argument Send, which passes no destination folder, unlike the
            // registration send.
            communicatorForThirdPartyWithConnector.Send(command);
            return true;
        }
    }
}
