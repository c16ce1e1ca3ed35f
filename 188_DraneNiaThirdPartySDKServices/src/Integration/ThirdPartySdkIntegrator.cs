/*
 * Acts as the facade between a third-party application and Tortetra Engineer. It builds a shared
 * ApiCommunicatorSettings either from a configuration file (Init,
 * InitializeThroughTortetraEngineer) or by registering with the connector process
 * (InitializeThroughThirdParty), then hands it to one or both communicators. Commands built by
 * ApiCommandFactory go out through the communicator created by ApiFactory, and its responses
 * return through OnNewApiResponse, which tracks the back-up folder, detects project switches and
 * notifies both the stored callbacks and the events. Messages from the injected communicator are
 * re-raised as MessageReceivedFromConnector. Execute and SendCommandToTortetraEngineer return
 * early while config is null, so an initialization must succeed first.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;

using Newtonsoft.Json;

using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Registration;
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
    /// <summary>
    /// The Integration class is the user facade class. It abstracts away all used services.
    /// It provides all the methods to communicate with TortetraEngineer. These are first Initialize,
    /// Callback and Execute.
    /// </summary>
    internal sealed class ThirdPartySdkIntegrator : IThirdPartySdkIntegrator, IDisposable
    {
        /// <inheritdoc />
        public event TortetraEngineerThirdPartyApiResponseReceived TortetraEngineerThirdPartyApiResponseReceived;

        /// <inheritdoc />
        public event TortetraEngineerThirdPartyProjectSwitched TortetraEngineerThirdPartyProjectSwitched;

        /// <inheritdoc />
        public event MessageReceivedFromConnectorHandler MessageReceivedFromConnector;

        /// <summary>
        /// Created by the constructor rather than injected. It carries every ApiCommand sent by
        /// Execute, and once Init has been called on it, it delivers responses to OnNewApiResponse.
        /// </summary>
        private readonly IApiCommunicator3RdParty obsoleteCommunicatorForThirdPartyWithConnector;
        /// <summary>
        /// Injected communicator for IApiMessage traffic: the registration and
        /// SendCommandToTortetraEngineer go out through it, and its MessageReceived event is
        /// forwarded as MessageReceivedFromConnector.
        /// </summary>
        private readonly IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector;
        private readonly IApiLogger logger;
        private readonly IProcessService processService;
        private readonly ITortetraLauncherService tortetraLauncherService;

        /// <summary>
        /// Null until an initialization succeeds, and null again after Dispose or a timed-out
        /// registration; Execute and SendCommandToTortetraEngineer use it as their readiness check.
        /// </summary>
        private ApiCommunicatorSettings config;
        /// <summary>
        /// Set only by the three-argument Init; the other initializations leave these callbacks as
        /// they are, so responses may then reach subscribers only through the events.
        /// </summary>
        private Action<ApiResponse> userCallBack;
        private Action<ProjectSwitchContext> userProjectSwitchCallBack;

        /// <inheritdoc />
        public string ActualProjectBackUpFolder { get; private set; } = string.Empty;

        /// <summary>
        /// No real instantiation, back-compatible API. This contains all external props that may be in use already by external app.
        /// </summary>
        internal ThirdPartySdkIntegrator(IApiLogger logger,
                                       IProcessService processService,
                                       IThirdPartyApiCommunicator communicatorForThirdPartyWithConnector,
                                       ITortetraLauncherService tortetraLauncherService)
        {
            this.processService = processService;
            this.logger = logger;
            this.communicatorForThirdPartyWithConnector = communicatorForThirdPartyWithConnector;
            this.tortetraLauncherService = tortetraLauncherService;

            // The only dependency not taken from the caller: ApiFactory builds it here, and
            // Dispose later disposes it alongside the injected communicator.
            obsoleteCommunicatorForThirdPartyWithConnector = ApiFactory.CreateApiCommunicator3RdParty();
        }

        /// <inheritdoc />
        public void Dispose()
        {
            this.MessageReceivedFromConnector -= this.OnMessageReceivedFromConnector;

            // Disposing both communicators and nulling config means that later Execute and
            // SendCommandToTortetraEngineer calls log an error and return early.
            communicatorForThirdPartyWithConnector.Dispose();
            obsoleteCommunicatorForThirdPartyWithConnector.Dispose();

            config = null;
            userCallBack = null;
            userProjectSwitchCallBack = null;
        }

        [Obsolete("Please use Init(string) and register for TortetraEngineerThirdPartyApiResponseReceived and TortetraEngineerThirdPartyProjectSwitched events")]
        public ApiCommunicatorSettings Init(string userConfigPath, Action<ApiResponse> userCallbackInput, Action<ProjectSwitchContext> userProjectSwitchCallBackInput)
        {
            this.logger.Debug("Init", nameof(Init));

            // This check runs before the try block, so a blank or nonexistent path reaches the
            // caller as FileNotFoundException. Any failure while reading the file or starting the
            // communicator is only logged and becomes a null result.
            if(string.IsNullOrWhiteSpace(userConfigPath) || !File.Exists(userConfigPath))
                throw new FileNotFoundException($"Invalid argument: {userConfigPath}, but expected full path to configuration file.");

            // The callbacks are stored before the communicator starts, so OnNewApiResponse can
            // reach them as soon as responses arrive.
            userCallBack = userCallbackInput;
            userProjectSwitchCallBack = userProjectSwitchCallBackInput;
            
            try
            {
                InitializeObsoleteCommunicator(userConfigPath);
            }
            catch(Exception e)
            {
                this.logger.Error(e.Message, nameof(Init));
                return null;
            }
            
            this.logger.Info("Third party connection started", nameof(Init));

            return config;
        }

        [Obsolete("Please use InitializeThroughTortetraEngineer(string) and register for TortetraEngineerThirdPartyApiResponseReceived and TortetraEngineerThirdPartyProjectSwitched events")]
        public ApiCommunicatorSettings Init(string userConfigPath)
        {
            // The no-op lambdas make the stored callbacks inert, so responses are reported only
            // through the events.
            return this.Init(userConfigPath, response => { }, context => { });
        }
        
        private void OnNewApiResponse(ApiResponse response)
        {
            // The context is built from the incoming folder and the folder held so far, before the
            // property is overwritten; swapping these two lines would pass the new folder as both
            // values. Example: with folder A held and a response for folder B, the context gets B
            // and A, and the property becomes B.
            ProjectSwitchContext projectSwitchContext = new ProjectSwitchContext(response.ProjectBackUpFolder, this.ActualProjectBackUpFolder);
            this.ActualProjectBackUpFolder = response.ProjectBackUpFolder;

            // Exceptions from user handlers are logged and swallowed, so they do not propagate
            // into the communicator that delivered the response. All four notifications share one
            // try, so a throwing project-switch handler also skips the response notifications for
            // that response.
            try
            {
                // Switch notifications fire before the response notifications, and every handler
                // already sees the new folder in ActualProjectBackUpFolder.
                if (projectSwitchContext.IsProjectSwitch)
                {
                    userProjectSwitchCallBack?.Invoke(projectSwitchContext);
                    this.TortetraEngineerThirdPartyProjectSwitched?.Invoke(this, projectSwitchContext);
                }

                userCallBack?.Invoke(response);
                this.TortetraEngineerThirdPartyApiResponseReceived?.Invoke(this, response);
            }
            catch(Exception e)
            {
                this.logger.Error(e.Message, nameof(OnNewApiResponse));
            }
        }

        /// <inheritdoc />
        public void ExecuteRequestBackUpFolder()
        {
            // Like every Execute wrapper below, this sends the folder from the last response seen,
            // or an empty string before any response. The Id returned by Execute is discarded
            // here.
            this.Execute
            (
                ApiCommandFactory.CreateRequestBackUpFolder
                (
                    new ApiCommandIdentificationBase
                    (
                        "RequestBackUpFolder",
                        this.ActualProjectBackUpFolder
                    )
                )
            );
        }

        /// <inheritdoc />
        public string ExecuteReadAllSaf(ApiFileInfo fileInfo, ApiResultSetting resultSetting)
        {
            // Returns the identification Id from Execute, or an empty string when not initialized;
            // the factory fills in the export setting with defaults.
            return this.Execute
            (
                ApiCommandFactory.CreateReadSafAll
                (
                    new ApiCommandIdentificationBase
                    (
                        "ReadAllSaf",
                        this.ActualProjectBackUpFolder
                    ),
                    fileInfo,
                    resultSetting
                )
            );
        }

        /// <inheritdoc />
        public string ExecuteReadEndPointSelectionSaf(ApiFileInfo fileInfo,
                                      ApiResultSetting resultSetting,
                                      ApiExportSetting exportSetting)
        {
            // The factory defaults the selection; only the file, result and export settings come
            // from the caller.
            return this.Execute
            (
                ApiCommandFactory.CreateReadSafEndPointSelection
                (
                    new ApiCommandIdentificationBase
                    (
                        "ReadSafEndPointSelection",
                        this.ActualProjectBackUpFolder
                    ),
                    fileInfo,
                    resultSetting,
                    exportSetting
                )
            );
        }

        /// <inheritdoc />
        public void ExecuteReadThirdPartySelectionSaf(ApiFileInfo fileInfo,
                                      ApiSelection selection,
                                      ApiResultSetting resultSetting,
                                      ApiExportSetting exportSetting)
        {
            // Unlike the other read wrapper, this one carries the caller's selection. Like
            // ExecuteRequestBackUpFolder, it drops the Id returned by Execute.
            this.Execute
            (
                ApiCommandFactory.CreateReadSaf3RdPartySelection
                (
                    new ApiCommandIdentificationBase
                    (
                        "ReadSaf3RdPartySelection",
                        this.ActualProjectBackUpFolder
                    ),
                    selection,
                    fileInfo,
                    resultSetting,
                    exportSetting
                )
            );
        }

        /// <inheritdoc />
        public string ExecuteWriteSafAll(ApiFileInfo fileInfo)
        {
            // Only the file info is used; selection, result and export parts are defaults.
            return this.Execute
            (
                ApiCommandFactory.CreateWriteSafAll
                (
                    new ApiCommandIdentificationBase
                    (
                        "WriteSafAll",
                        this.ActualProjectBackUpFolder
                    ),
                    fileInfo
                )
            );
        }

        /// <inheritdoc />
        public string ExecuteWriteSafSelection(ApiFileInfo fileInfo)
        {
            // Same shape as ExecuteWriteSafAll, differing only in the command type the factory
            // stamps.
            return this.Execute
            (
                ApiCommandFactory.CreateWriteSafSelection
                (
                    new ApiCommandIdentificationBase
                    (
                        "WriteSafSelection",
                        this.ActualProjectBackUpFolder
                    ),
                    fileInfo
                )
            );
        }

        /// <inheritdoc />
        public string Execute(ApiCommand command)
        {
            // An empty string tells the caller that no initialization has succeeded; no exception
            // is thrown in that case.
            if(this.config == null)
            {
                this.logger.Error("Api configuration is invalid !", nameof(Execute));
                return string.Empty;
            }

            // Commands travel only through the ApiFactory-built communicator; the injected
            // communicator is not involved here.
            this.obsoleteCommunicatorForThirdPartyWithConnector.Execute(command);

            return command.Identification.Id;
        }

        #region Private Methods
        private ApiCommunicatorSettings ReadConfiguration(string path)
        {
            this.logger.Debug("ReadConfiguration", nameof(ReadConfiguration));

            // A new JSON service comes from ApiFactory on each call. The deserialized settings are
            // serialized back into the debug log, so the effective configuration is visible there.
            IJsonService jsonService = ApiFactory.CreateJsonMakerForApiConfiguration();
            ApiCommunicatorSettings configRead = jsonService.ReadJson<ApiCommunicatorSettings>(path);

            this.logger.Debug(jsonService.GetJsonString(configRead), nameof(ReadConfiguration));
            return configRead;
        }
        
        private void InitializeObsoleteCommunicator(string pathToConfigurationFile)
        {
            // config is assigned before Init because the communicator receives this.config; Init
            // also registers OnNewApiResponse as the response callback.
            this.config = this.ReadConfiguration(pathToConfigurationFile);

            this.obsoleteCommunicatorForThirdPartyWithConnector.Init(this.config, this.OnNewApiResponse);
        }

        /// <inheritdoc />
        public ApiCommunicatorSettings InitializeThroughTortetraEngineer(string pathToConfigurationFile)
        {
            if(string.IsNullOrWhiteSpace(pathToConfigurationFile) || !File.Exists(pathToConfigurationFile))
            {
                throw new FileNotFoundException($"Unable to find configuration file created by Tortetra Engineer. Provided argument was '{pathToConfigurationFile}'");
            }

            // Only ArgumentException and InvalidOperationException become a null result here; any
            // other exception type reaches the caller.
            try
            {
                this.InitializeObsoleteCommunicator(pathToConfigurationFile);

                // Both communicators start from the same settings object read from the file. The
                // forwarding handler is attached only after the injected communicator has
                // initialized without throwing.
                this.communicatorForThirdPartyWithConnector.Initialize(this.config);

                this.communicatorForThirdPartyWithConnector.MessageReceived += this.OnMessageReceivedFromConnector;
            }
            catch(Exception e) when (e is ArgumentException || e is InvalidOperationException)
            {
                this.logger.Error(e.Message, nameof(InitializeThroughTortetraEngineer));
                return null;
            }
            
            this.logger.Info("Third party connection started", nameof(InitializeThroughTortetraEngineer));

            return this.config;
        }

        /// <inheritdoc />
        public ApiCommunicatorSettings InitializeThroughThirdParty(RegisterCommand registration, string tortetraEngineerTempFolder)
        {
            this.logger.Debug("Initializing ThirdPartySdkIntegrator through third party", nameof(InitializeThroughThirdParty));

            // No configuration is used, instead we simply create it here
            // without saving it to disk
            this.config = new ApiCommunicatorSettings(Path.Combine(registration.WorkingFolder, "Read"),
                                                      Path.Combine(registration.WorkingFolder, "Write"),
                                                      Path.Combine(registration.WorkingFolder, "Temp"),
                                                      this.processService.GetProcessIdByName("DraneNia.ThirdParty.Business.ThirdPartyConnector"));
            // The settings hold the Read, Write and Temp subfolders of registration.WorkingFolder
            // (a working folder Work gives Work\Read, Work\Write and Work\Temp) plus the
            // connector's process id. A process id of -1 is treated as not found, and this failure
            // is thrown rather than returned as null.
            if(this.config.CommunicatorProcessId == -1)
            {
                this.logger.Error("Failed to find ThirdPartyConnector process", nameof(InitializeThroughThirdParty));
                throw new InvalidOperationException("The Third Party API does not seem to be up and running yet in Tortetra Engineer. (E_CONNECTOR_PROCESS_NOT_FOUND)");
            }

            // The injected communicator is initialized first, so the registration can be sent and
            // its reply received through MessageReceived.
            this.communicatorForThirdPartyWithConnector.Initialize(this.config);

            // Next, we'll wait for a message that Tortetra Engineer has handled our registration message
            ManualResetEvent registrationMessageWaitHandle = new ManualResetEvent(false);
            // Only a Handled message whose Identifier equals the registration's sets the handle.
            // Any other message arriving during the wait throws OperationCanceledException inside
            // the event invocation and leaves the handle unset, so the wait then ends by timeout
            // unless the matching message still arrives.
            ApiCommunicatorMessageReceivedHandler registrationMessageHandler = (sender, message) =>
            {
                if(message.Status == ApiMessageStatus.Handled && message.Identifier == registration.Identifier)
                {
                    this.logger.Info(message.Message, nameof(InitializeThroughThirdParty));
                    registrationMessageWaitHandle.Set();
                }
                else
                    throw new OperationCanceledException(message.Message);
            };
            this.communicatorForThirdPartyWithConnector.MessageReceived += registrationMessageHandler;

            registrationMessageWaitHandle.Reset();

            // Finally, send the command
            this.communicatorForThirdPartyWithConnector.Send(registration, this.GetTortetraEngineerReadFolder(tortetraEngineerTempFolder));
            // Waits at most 5000 ms; on timeout the handler is still removed below and the method
            // clears config and returns null, so SendCommandToTortetraEngineer and Execute refuse
            // commands.
            bool registrationWasProcessed = registrationMessageWaitHandle.WaitOne(5000);

            // Detaching in both outcomes keeps later connector traffic away from this handler,
            // which would throw on any message other than the registration reply.
            this.communicatorForThirdPartyWithConnector.MessageReceived -= registrationMessageHandler;

            // Responses and connector messages are wired up only after a confirmed registration.
            // The ApiFactory-built communicator starts with the in-memory settings, because this
            // path reads no configuration file.
            if(registrationWasProcessed)
            {
                this.communicatorForThirdPartyWithConnector.MessageReceived += this.OnMessageReceivedFromConnector;
                this.obsoleteCommunicatorForThirdPartyWithConnector.Init(this.config, this.OnNewApiResponse);
                return this.config;
            }
            else
            {
                this.logger.Error("Tortetra Engineer failed to process your registration request within the allotted time. " +
                                  "Please try again. (E_CONNECTOR_NO_RESPONSE)", nameof(InitializeThroughThirdParty));
                this.config = null;
                return null;
            }
        }

        private string GetTortetraEngineerReadFolder(string tortetraEngineerTempFolder)
        {
            // Throws InvalidOperationException, which InitializeThroughThirdParty does not catch,
            // when the ThirdPartyLink folder under the temp folder is missing or holds no session
            // folders.
            string thirdPartyLinkFolder = Path.Combine(tortetraEngineerTempFolder, "ThirdPartyLink");
            if(!Directory.Exists(thirdPartyLinkFolder))
                throw new InvalidOperationException("The Third Party API does not seem to be up and running yet in Tortetra Engineer. (E_THIRDPARTYLINK_FOLDER_NOT_FOUND)");

            // Sessions are ordered newest first by creation time: with session folders created at
            // 09:00 and 10:00, the 10:00 one is chosen, and the registration is sent to its Read
            // subfolder.
            IOrderedEnumerable<DirectoryInfo> sessionFolders = Directory
                                                              .GetDirectories(thirdPartyLinkFolder)
                                                              .Select(dir => new DirectoryInfo(dir))
                                                              .OrderByDescending(dir => dir.CreationTime);
            if(!sessionFolders.Any())
                throw new InvalidOperationException("The Third Party API does not seem to be up and running yet in Tortetra Engineer. (E_THIRDPARTYLINK_SESSION_FOLDER_NOT_FOUND)");
            
            // Return the read folder of the most recent session
            return Path.Combine(sessionFolders.First().FullName, "Read");
        }

        private void OnMessageReceivedFromConnector(object sender, IApiMessage message)
        {
            // Re-raises the message with the integrator as sender, so subscribers see this object
            // rather than the communicator; nothing is raised when no one has subscribed.
            this.MessageReceivedFromConnector?.Invoke(this, message);
        }

        /// <inheritdoc />
        public bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage
        {
            // Logs and returns false instead of throwing when no initialization has succeeded;
            // true is returned once Send returns without throwing.
            if(this.config == null)
            {
                this.logger.Error("Please initialize or register your application first, before attempting to send commands.",
                    nameof(SendCommandToTortetraEngineer));
                return false;
            }
            // Unlike the registration send, this passes no target folder.
            this.communicatorForThirdPartyWithConnector.Send(command);
            return true;
        }

        /// <inheritdoc />
        public void LaunchTortetraEngineer(string tortetraEngineerTempFolder, string tortetraExecutablePath, string esaProject)
        {
            // Passed straight to the launcher service. config is not checked, so this can be
            // called before any initialization.
            this.tortetraLauncherService.LaunchTortetraEngineer(tortetraEngineerTempFolder, tortetraExecutablePath, esaProject);
        }
        #endregion
    }
}
