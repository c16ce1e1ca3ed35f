/*
 * Runs one connector session and relays traffic between the caller and the connector over two
 * channels. On its first call, Initialize creates a session directory under the temp folder and
 * binds both communicators to it. It then starts the connector process. Commands from the older
 * communicator land in one queue and messages from the newer one in another. Callers poll these
 * queues and reply through Execute or SendResponse. StartExternalApp registers an executable under
 * a stable id and pushes a synthesized response through the older channel. Most public members
 * throw until Initialize has run. Dispose unhooks and disposes both communicators and kills the
 * connector.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.Business.Implementation.Models.Api;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.Business.Implementation.Models.EndPoint;
using DraneNia.ThirdParty.Business.Implementation.Models.Input;
using DraneNia.ThirdParty.Business.Implementation.Services.Communication;
using DraneNia.ThirdParty.Business.Implementation.Services.Utils;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Services.Utils;
using DraneNia.ThirdParty.SDK.Commands;

namespace DraneNia.ThirdParty.Business.Implementation.Services.EndPoint
{
    internal sealed class TortetraEngineerThirdPartyService : ITortetraEngineerThirdPartyService
    {
        private readonly IJsonService jsonService;
        private readonly IThirdPartyConnectorStarter starter;
        private readonly IProcessService processService;
        private readonly IObsoleteCommunicatorForTortetraEngineerWithConnector obsoleteTortetraEngineerCommunicatorWithConnector;
        private readonly ITortetraEngineerApiCommunicator communicatorForTortetraEngineerWithConnector;

        private readonly IEndPointPathMaker pathMaker;

        private readonly IEventService eventService;

        private readonly IMarkerFileService markerFileService;

        /// <summary>
        /// Commands from the older channel: OnConnectorNewCommand fills this queue and TryDequeue
        /// drains it in arrival order.
        /// </summary>
        private readonly ConcurrentQueue<ApiEndPointCommand> fifo = new ConcurrentQueue<ApiEndPointCommand>();
        /// <summary>
        /// Messages from the newer channel: OnMessageReceivedFromConnector fills this queue and
        /// GetNextMessage drains it in arrival order.
        /// </summary>
        private readonly ConcurrentQueue<IApiMessage> pendingMessages = new ConcurrentQueue<IApiMessage>();
        /// <summary>
        /// Maps an executable's full path to its id. The default string comparer is case-sensitive,
        /// so paths that differ only in case get separate ids.
        /// </summary>
        private readonly IDictionary<string, Guid> thirdParties = new ConcurrentDictionary<string, Guid>();

        /// <summary>
        /// Makes a second Dispose call return right after its trace log.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Set by the first Initialize call and never cleared, so later Initialize calls skip
        /// session creation.
        /// </summary>
        private bool isInitialized;

        /// <summary>
        /// Set in InitTortetraEngineerCommunicatorWithConnector. The marker file and third-party
        /// working directories are placed under it.
        /// </summary>
        private DirectoryInfo sessionDirectory;
        private Process thirdPartyConnectorProcess;
        private ApiCommunicatorSettings apiCommunicatorSettings;
        private TortetraEngineerThirdPartyServiceSettings settings;

        public TortetraEngineerThirdPartyService(IObsoleteCommunicatorForTortetraEngineerWithConnector obsoleteTortetraEngineerCommunicatorWithConnector, ITortetraEngineerApiCommunicator communicatorForTortetraEngineerWithConnector, IEndPointPathMaker pathMaker, IThirdPartyConnectorStarter starter, IProcessService processService, IEventService eventService, IJsonService jsonService, IMarkerFileService markerFileService)
        {
            this.obsoleteTortetraEngineerCommunicatorWithConnector = obsoleteTortetraEngineerCommunicatorWithConnector;
            this.communicatorForTortetraEngineerWithConnector = communicatorForTortetraEngineerWithConnector;
            this.pathMaker = pathMaker;
            this.starter = starter;
            this.processService = processService;
            this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
            this.jsonService = jsonService;
            this.markerFileService = markerFileService;
        }


        /// <summary>
        /// Null until the first Initialize call starts the connector.
        /// </summary>
        public Process ThirdPartyConnectorProcess => thirdPartyConnectorProcess;

        public void Dispose()
        {
            this.eventService.Publish(LogEvent.Trace("-"));
            if (this.disposed)
            {
                return;
            }

            this.eventService.Publish(LogEvent.Debug("Going to dispose IApiCommunicator<ApiEndPointCommand, ApiEndPointResponse>, which is part of the SDK"));
            this.obsoleteTortetraEngineerCommunicatorWithConnector.OnThirdPartyConnectorReady -= this.OnThirdPartyConnectorReady;
            this.obsoleteTortetraEngineerCommunicatorWithConnector.Dispose();

            communicatorForTortetraEngineerWithConnector.MessageReceived -= this.OnMessageReceivedFromConnector;
            communicatorForTortetraEngineerWithConnector.Dispose();

            this.eventService.Publish(LogEvent.Debug("Going to kill Third Party Connector process"));
            this.processService.Kill(this.thirdPartyConnectorProcess);

            this.disposed = true;
        }

        public TortetraEngineerThirdPartyServiceExecutionContext Initialize(TortetraEngineerThirdPartyServiceSettings settings)
        {
            this.eventService.Publish(LogEvent.Trace("Initializing TortetraEngineerThirdPartyService"));

            // Only the first call enters here: afterwards settings is non-null and isInitialized
            // is true. The session and connector are then never rebuilt by later calls.
            if (this.settings == null || !this.isInitialized)
            {
                // no settings ?
                // is not initialized ?
                this.eventService.Publish(LogEvent.Debug("No context yet, using provided context and going to initialize communicator and start connector."));
                // Must be assigned before the next two calls, which both read this.settings.
                this.settings = settings;
                this.InitTortetraEngineerCommunicatorWithConnector();
                // Must follow the communicator setup, because StartConnector needs the
                // apiCommunicatorSettings that step creates.
                thirdPartyConnectorProcess = this.StartConnector();
            }

            this.isInitialized = true;

            // On the first call, this.settings is the argument itself, so only the process check
            // can trigger. On later calls, passing a different TempFolderFullPath makes this
            // return IsRecreationNeeded = true. The stored settings and the running session stay
            // unchanged either way.
            if (this.settings.TempFolderFullPath != settings.TempFolderFullPath || this.settings.ThirdPartyConnectorDllFullPath != settings.ThirdPartyConnectorDllFullPath || !this.processService.IsProcessExecuting(this.thirdPartyConnectorProcess))
            {
                // Temp folder has changed ? or third party connector path has changed ? or not executing ?
                // --> recreation of context needed
                this.eventService.Publish(LogEvent.Warn("Temp folder or third party connector dll folder(s) differ from initial context, or the connector is not running. Recreation of context is needed."));
                // Both results carry the stored settings, not the ones just passed in.
                return new TortetraEngineerThirdPartyServiceExecutionContext(this.apiCommunicatorSettings, this.settings, true);
            }

            return new TortetraEngineerThirdPartyServiceExecutionContext(this.apiCommunicatorSettings, this.settings, false);
        }

        


        private void InitTortetraEngineerCommunicatorWithConnector()
        {
            if (this.settings == null)
            {
                this.eventService.Publish(LogEvent.Error("TortetraEngineerThirdPartyServiceSettings settings is NULL"));
                throw new InvalidOperationException("InitTortetraEngineerCommunicatorWithConnector failed: TortetraEngineerThirdPartyService is not properly initialized.");
            }

            // create folders needed
            this.sessionDirectory = this.pathMaker.CreateSessionDirectory(this.settings?.TempFolderFullPath ?? string.Empty, Guid.NewGuid().ToString("N"));
            // The session directory is named with a new GUID in "N" form (32 hex digits, no
            // hyphens), so every call gets a fresh directory. The read, write and temp folders are
            // derived from it.
            this.apiCommunicatorSettings = this.pathMaker.CreateApiCommunicatorSettings(this.sessionDirectory);

            this.eventService.Publish(LogEvent.Info(
                Environment.NewLine + "\tSession folder:\t" + this.sessionDirectory.FullName +
                Environment.NewLine + "\tRead folder:\t" + this.apiCommunicatorSettings.ReadFolder +
                Environment.NewLine + "\tWrite folder:\t" + this.apiCommunicatorSettings.WriteFolder +
                Environment.NewLine + "\tTemp folder:\t" + this.apiCommunicatorSettings.TempFolder));

            // Removing the handler before adding it keeps it subscribed only once, even if this
            // method runs more than once.
            this.obsoleteTortetraEngineerCommunicatorWithConnector.OnThirdPartyConnectorReady -= this.OnThirdPartyConnectorReady;
            this.obsoleteTortetraEngineerCommunicatorWithConnector.OnThirdPartyConnectorReady += this.OnThirdPartyConnectorReady;
            // OnConnectorNewCommand becomes the callback that feeds the command queue.
            this.obsoleteTortetraEngineerCommunicatorWithConnector.Init(this.apiCommunicatorSettings, this.OnConnectorNewCommand);

            communicatorForTortetraEngineerWithConnector.Initialize(this.apiCommunicatorSettings);
            // Same remove-then-add pattern as above, here for the newer message channel.
            communicatorForTortetraEngineerWithConnector.MessageReceived -= this.OnMessageReceivedFromConnector;
            communicatorForTortetraEngineerWithConnector.MessageReceived += this.OnMessageReceivedFromConnector;
        }

        private void OnThirdPartyConnectorReady(object Sender, EventArgs args)
        {
            // Drops a marker file in the session directory once the connector reports it is ready.
            this.markerFileService.CreateMarkerFile(this.sessionDirectory.FullName);
        }

        /// <summary>
        /// Depends on InitTortetraEngineerCommunicatorWithConnector having filled both the settings
        /// and the communicator settings.
        /// </summary>
        private Process StartConnector()
        {
            // Guards the required call order: InitTortetraEngineerCommunicatorWithConnector must
            // have filled both fields first.
            if (this.apiCommunicatorSettings == null || this.settings == null)
            {
                this.eventService.Publish(LogEvent.Error("api config or settings was null. Cannot start connector."));
                throw new InvalidOperationException("StartConnector failed: TortetraEngineerThirdPartyService is not properly initialized.");
            }

            // Uses the two-argument overload, so the connector window is hidden.
            return this.starter.Start(this.apiCommunicatorSettings, this.settings.ThirdPartyConnectorDllFullPath);
        }

        private void CheckThatServiceIsInitialized()
        {
            // Needs both the session directory and the initialized flag; either one missing throws
            // InvalidOperationException.
            Guard.IsTrue<InvalidOperationException>(this.sessionDirectory != null && this.isInitialized, "TortetraEngineerThirdPartyService method: Initialize has to be called in advance !");
        }

        public bool StartExternalApp(string externalAppConfigurationJsonFile)
        {
            // A missing configuration file returns false with an error log instead of throwing.
            if (!File.Exists(externalAppConfigurationJsonFile))
            {
                this.eventService.Publish(LogEvent.Error($"Unable to start third party application. File not found: '{externalAppConfigurationJsonFile}'"));
                return false;
            }

            ExternalAppConfig input = this.jsonService.ReadJson<ExternalAppConfig>(externalAppConfigurationJsonFile);
            return this.StartExternalApp(input);
        }

        public bool StartExternalApp(ExternalAppConfig config)
        {
            this.eventService.Publish(LogEvent.Trace("-"));
            this.CheckThatServiceIsInitialized();

            if (!File.Exists(config.ExeFullPath))
            {
                this.eventService.Publish(LogEvent.Error($"Unable to start third party application. File not found: '{config.ExeFullPath}'"));
                return false;
            }

            // Register third party app, uses executable as reference to third party (1 executable = 1 id)
            Guid thirdPartyId = this.RegisterThirdPartyApplication(config.ThirdPartyId, config.ExeFullPath);

            // Create communication data for third party application
            ThirdPartyCommunicatorInput thirdPartyCommunicatorInput = new ThirdPartyCommunicatorInput(thirdPartyId, config.ExeFullPath, config.ThirdPartyName, this.pathMaker.CreateRootWorkingDirectoryForThirdPartyApplication(this.sessionDirectory ?? new DirectoryInfo(Environment.CurrentDirectory), config.ThirdPartyName))
            {
                AdditionalCommandLineParams = config.AdditionalCommandLineParams
            };

            // The response wraps the id together with the executable, name, extra command-line
            // parameters and a working directory created under the session directory for that
            // application name.
            ApiEndPointResponse response = new ApiEndPointResponse(thirdPartyId, thirdPartyCommunicatorInput);

            // Fake response to start app
            this.Execute(response);

            // True only means the response was handed to Execute, not that the application is
            // running.
            return true;
        }

        private Guid RegisterThirdPartyApplication(Guid? id, string executable)
        {
            // A supplied id is used only the first time an executable is registered. For example,
            // registering app.exe with id A and then with id B returns A both times.
            Guid thirdPartyId = id ?? Guid.NewGuid();

            if (!this.thirdParties.ContainsKey(executable))
            {
                this.eventService.Publish(LogEvent.Debug($"Third party ({executable}) not yet known, adding to list of third parties with id {thirdPartyId}."));
                this.thirdParties.Add(executable, thirdPartyId);
            }
            else
            {
                thirdPartyId = this.thirdParties[executable];
                this.eventService.Publish(LogEvent.Debug($"Third party ({executable}) is known with id {thirdPartyId}"));
            }

            return thirdPartyId;
        }

        private void OnConnectorNewCommand(ApiEndPointCommand command)
        {
            this.eventService.Publish(LogEvent.Trace("Received new command from connector"));
            // Throws if a command arrives before the service is initialized, so the command is not
            // queued.
            this.CheckThatServiceIsInitialized();
            this.eventService.Publish(LogEvent.Info($"New command received ({command.Api.Identification.Id}) from third party ({command.ThirdPartyId}). Adding it to queue"));
            this.fifo.Enqueue(command);
        }

        [Obsolete("Will be replaced by HasPendingMessages() when the old command infrastructure has been replaced with the new one completely")]
        public bool HasPendingRequests()
        {
            this.CheckThatServiceIsInitialized();
            return !this.fifo.IsEmpty;
        }

        [Obsolete("Will be replaced by GetNextMessage() when the old command infrastructure has been replaced with the new one completely")]
        public ApiEndPointCommand TryDequeue()
        {
            this.eventService.Publish(LogEvent.Trace("-"));
            this.CheckThatServiceIsInitialized();

            // An empty queue returns null and logs an error rather than throwing.
            if (!this.fifo.TryDequeue(out ApiEndPointCommand command))
            {
                this.eventService.Publish(LogEvent.Error($"Failed to dequeue command! There are currently {this.fifo.Count} commands in queue."));
                return null;
            }

            this.eventService.Publish(LogEvent.Debug($"Dequeued command ({command.Api.Identification.Id}) from third party ({command.ThirdPartyId})"));

            return command;
        }

        [Obsolete("Will be replaced by SendResponse(IApiMessage) soon")]
        public void Execute(ApiEndPointResponse response)
        {
            this.eventService.Publish(LogEvent.Trace("-"));
            this.CheckThatServiceIsInitialized();
            this.eventService.Publish(LogEvent.Info($"Executing {response.Type} from {response.ThirdPartyId}"));
            // Responses go back through the older channel; SendResponse uses the newer one.
            this.obsoleteTortetraEngineerCommunicatorWithConnector.Execute(response);
        }

        private void OnMessageReceivedFromConnector(object sender, IApiMessage message)
        {
            this.eventService.Publish(LogEvent.Trace($"New message received from connector: {message}"));
            this.CheckThatServiceIsInitialized();
            this.pendingMessages.Enqueue(message);
        }

        public bool HasPendingMessages()
        {
            this.CheckThatServiceIsInitialized();
            return !this.pendingMessages.IsEmpty;
        }

        public IApiMessage GetNextMessage()
        {
            this.eventService.Publish(LogEvent.Trace("Attempting to retrieve next IApiMessage from queue..."));

            this.CheckThatServiceIsInitialized();
            // Returns null, logged at Info level, when the queue is empty or the dequeue fails.
            if (!this.pendingMessages.IsEmpty && this.pendingMessages.TryDequeue(out IApiMessage message))
            {
                this.eventService.Publish(LogEvent.Debug($"Dequeued {message}"));
                return message;
            }

            this.eventService.Publish(LogEvent.Info("Failed to retrieve the next message from the queue"));
            return null;
        }

        public void SendResponse(IApiMessage message)
        {
            this.CheckThatServiceIsInitialized();
            // Replies over the newer channel, the counterpart of the message queue.
            this.communicatorForTortetraEngineerWithConnector.Send(message);
        }
    }
}
