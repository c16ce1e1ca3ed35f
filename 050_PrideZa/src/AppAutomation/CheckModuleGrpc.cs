/*
 * Runs an external check application for items of type T and drives it over gRPC.
 * StartCheckApplication launches the process through the derived RunCheckApplication, and
 * StartCheckModuleProcess waits for a named confirmation event before returning. A connected
 * AutomationHosting then exposes the IAutomation proxy that open, refresh, select and close
 * requests go through. A non-null AutomationHosting marks the module as connected, and moduleLock
 * serializes starting and closing. When the process exits, ReleaseResourcesAsync tears down the
 * process, observer task and change event, and signals CheckAppShutDownEvent if Close asked for
 * the shutdown. A data gRPC server, created once on a port in 50000–50500, serves blob data from a
 * temporary provider.
 */
using GALVENO.Common.BlobStorage;
using GALVENO.Common.Checks;
using GALVENO.Common.Tools;
using GALVENO.StructModel.Structure;
using SyneLin;
using PrideZa.AppErrorHandler;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using PrideZa.Plugin.Grpc;
using PrideZa.Plugin.Grpc.Services;
using PrideZa.Plugin.Grpc.Utilities;
using PrideZa.Plugin.Utilities;
using PrideZa.Public;
using Prism.Services.Dialogs;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace PrideZa.AppAutomation
{
	#region BaseClassForCheckAutomation

	/// <summary>
	/// Base class for ConnectionModuleGRPC
	/// </summary>
	public abstract class CheckModuleGrpc<T> : ModuleBase, ICheckModule<T>
	{
		/// <summary>
		/// Static fields of a generic class exist once per closed type, so each T gets its own
		/// logger, named with its lower-cased type name.
		/// </summary>
		protected static readonly IIdeaLogger checkModuleLogger = IdeaDiagnostics.GetLogger("automation.checkmodulegrpc.<" + typeof(T).Name.ToLower() + ">");

		/// <summary>
		/// To ensure thread-safety when setting/resetting the module to "closed" state.
		/// </summary>
		private readonly object moduleLock;
		/// <summary>
		/// Adapts the per-T logger to the plugin logging interface used by the port finder and the
		/// data gRPC server.
		/// </summary>
		protected static readonly IPluginLogger PluginLogger = new PluginLogger(checkModuleLogger);

		public event EventHandler CurrentItemChanged;

		public Guid CorrespondingStateId { get; protected set; }

		public T CurrentItem { get; protected set; }

		/// <summary>
		/// Start other application - like Idea Check & Start, AlnoRix
		/// </summary>
		protected AutomationHostingGrpc<IAutomation,IAutomation> AutomationHosting { get; set; }

		/// <summary>
		/// A derived class creates this event and its observer task waits on it;
		/// ReleaseResourcesAsync also sets it after cancelling tokenSource, so the observer wakes
		/// and exits.
		/// </summary>
		protected EventWaitHandle CurrentItemChangedEvent;

		protected Task itemChangedObserver;

		protected IApplicationConfig ApplicationConfig { get; set; }

        protected CancellationTokenSource tokenSource;

		/// <summary>
		/// Holds the logging continuation of AutomationHosting.RunAsync; nothing else here reads
		/// it.
		/// </summary>
		private Task AutomationHostingTask { get; set; }

		protected string BaseAddress { get; private set; }

		/// <summary>
		/// Ctor
		/// </summary>
		protected CheckModuleGrpc(string moduleName) : base(moduleName)
		{
			moduleLock = new object();
			checkModuleLogger.LogDebug("Constructor moduleName = '{ModuleName}'", moduleName);
			CheckAppShutDownEvent = new ManualResetEvent(false);
		}

		protected abstract IBlobStorageProvider GetTempBlobStorageProvider(IIdeaProject ideaProject);

		/// <summary>
		/// To open entity in the module 
		/// </summary>
		public abstract void OpenItem(IModuleStartParam<T> requiredItem);

		/// <summary>
		/// Gets a pointer to the blob store provider to be used while exchanging the data with the checkbot/checkapp 
		/// </summary>
		protected IBlobStorageProvider TempBlobStorageProvider { get; set; }
		/// <summary>
		/// Creates the data server lazily: the first call builds the temp blob provider, picks a
		/// port and starts the server. Later calls ignore ideaProject and return the same port, for
		/// example "50000".
		/// </summary>
		protected virtual string GetDataPort(IIdeaProject ideaProject)
		{
			if (GrpcDataServer == null)
			{
				checkModuleLogger.LogDebug("ConnectionAutomationClientGRPC.GetDataPort - creating new GrpcServer for providing connection data");

				TempBlobStorageProvider = GetTempBlobStorageProvider(ideaProject);

				DataServerPort = PortFinder.FindPort(50000, 50500, PluginLogger);
				GrpcService myService = new GrpcService(PluginLogger);
				GrpcDataServer = new GrpcServer(PluginLogger, myService, TempBlobStorageProvider);
				// StartAsync is not awaited; the port string is returned at once so it can be
				// handed to the launched application.
				GrpcDataServer.StartAsync(string.Empty, DataServerPort);
			}

			return DataServerPort.ToString();
		}
		protected IGrpcServer GrpcDataServer { get; set; }
		protected int DataServerPort { get; set; }

		/// <summary>
		/// Close checkApp or checkBot 
		/// </summary>
		public virtual async Task CloseCurrentItemAsync()
		{
			// The null-conditional makes the log show an empty process name when no process is
			// attached.
			checkModuleLogger.LogDebug("CheckModuleGrpc.CloseCurrentItem : checkProcess = '{ProcessName}'", CheckAppProcess?.ProcessName);

			// only for bot - check process
			if (CheckAppProcess != null)
			{
				// close current project 
				await CheckAppAutomation.CloseProjectAsync();
			}

			// Resetting to Guid.Empty makes the next RefreshCurrentItemAsync refresh, unless
			// GetCurrentStateId also returns Guid.Empty, which the default implementation does.
			CorrespondingStateId = Guid.Empty;
		}
		/// <summary>
		/// Gets relative path to the current working dir of the checkModuleProcess
		/// </summary>
		/// <returns>Path to the workingDir relative to project root</returns>
		public string GetCurrentItem()
		{
			string workingDir = string.Empty;

			// Check if there is a module process
			if (AutomationHosting == null)
			{
				return workingDir;
			}

			// An RpcException means the remote side did not answer, so an empty path is returned
			// instead of propagating.
			try
			{
				// retrieve the open item
				workingDir = CheckAppAutomation.TempWorkingDir;
			}
			catch (Grpc.Core.RpcException)
			{
				// The CheckApp/Bot is not running
				return "";
			}

			checkModuleLogger.LogDebug("CheckModuleGrpc.GetCurrentItem openItemIdentifier = '{OpenItemIdentifier}'", workingDir);
			return workingDir;
		}

		/// <summary>
		/// Refreshes the remote view only when the state id changes. For example, stored id A and
		/// current id B trigger RefreshAsync and store B, and an immediate second call with B
		/// returns without a call.
		/// </summary>
		public async Task RefreshCurrentItemAsync()
		{
			if (AutomationHosting == null)
			{
				CorrespondingStateId = Guid.Empty;
				return;
			}

			Guid currentStateId = GetCurrentStateId();
			if (CorrespondingStateId == currentStateId)
			{
				return;
			}

			// The new id is stored before the await, so an overlapping call with the same id
			// returns early instead of refreshing twice.
			CorrespondingStateId = currentStateId;
			checkModuleLogger.LogDebug("CheckModuleGrpc.RefreshCurrentItemAsync currentStateId = '{CurrentStateId}'", currentStateId.ToString());
			await CheckAppAutomation.RefreshAsync();
		}

		/// <summary>
		/// Open the project in the checkApp/checkBot
		/// </summary>
		/// <param name="project">The project</param>
		/// <param name="item">The item to open</param>
		/// <param name="useExistingTempData">Whether existing temporary data are used</param>
		protected virtual int RunItemFromDir(IIdeaProject project, T item, bool useExistingTempData)
		{
			// The derived GetCurrentWorkingDir decides whether existing temp data are reused; the
			// default returns an empty string.
			string itemWorkingDir = GetCurrentWorkingDir(project, item, useExistingTempData);

			checkModuleLogger.LogDebug("CheckModuleGrpc.RunItemFromDir : item = '{Item}', itemWorkingDir = '{ItemWorkingDir}'", item?.ToString(), itemWorkingDir);

			try
			{
				string openProjectParam = GetOpenProjParam(item);
				CheckAppAutomation.OpenProjectAsync(itemWorkingDir, openProjectParam);
			}
			catch (Exception ex)
			{
				// The failure is logged with the process id and rethrown, so CurrentItem and the
				// ActiveItem flag stay unchanged.
				checkModuleLogger.LogWarning("Communication with CheckApp (pid={ProcessId}) failed", ex, CheckAppProcess.Id);
				throw;
			}

			// Reached only if the open request did not throw; the return value is always 1.
			CurrentItem = item;
			Status |= ModuleStatus.ActiveItem;
			return 1;
		}

		/// <summary>
		/// Gets the parameter passed when opening the project in the check application
		/// </summary>
		protected virtual string GetOpenProjParam(object param)
		{
			return string.Empty;
		}

		protected virtual Guid GetCurrentStateId()
		{
			return Guid.Empty;
		}

		/// <summary>
		/// Shuts down the check application and closes the module
		/// </summary>
		public override int Close()
		{
			checkModuleLogger.LogDebug("CheckModuleGrpc.Close - starting");

			// Shares moduleLock with StartCheckApplication, so a close cannot interleave with a
			// start.
			Monitor.Enter(moduleLock);

			try
			{
				checkModuleLogger.LogDebug("CheckModuleGrpc.Close calling CheckModuleGrpc.Shutdown");

				// Set before the shutdown request so that ReleaseResourcesAsync, running when the
				// process exits, signals CheckAppShutDownEvent.
				IsShutDown = true;

				if (AutomationHosting != null)
				{
					CheckAppAutomation.Shutdown();
					// Waits up to 10000 ms (10 s) for the exit handler; either way the module is
					// then marked closed.
					if (!CheckAppShutDownEvent.WaitOne(10000))
					{
						checkModuleLogger.LogDebug("TODO - close module correctly");
					}
				}

				// Cleared even if the process has not exited yet, so StartCheckApplication can
				// launch a new instance afterwards.
				AutomationHosting = null;
				Status = ModuleStatus.Closed;
			}
			finally
			{
				Monitor.Exit(moduleLock);

			}
			checkModuleLogger.LogDebug("CheckModuleGrpc.Close - finished");
			return 1;
		}

		public override void OnProjectClose()
		{
			checkModuleLogger.LogDebug("CheckModuleGrpc.OnProjectClose");

			// Closing the project always closes the module; the return value of Close is not used.
			Close();
		}

		public virtual object InitItem(IIdeaProject project, T param, bool forceRefresh)
		{
			return null;
		}

		public virtual void DeleteItem(T item)
		{

		}

		protected virtual string GetCurrentWorkingDir(IIdeaProject project, T currentItem, bool useExistingTempData)
		{
			return "";
		}

		protected virtual void OnCurrentItemChanged()
		{
			// Raised on the thread that calls it; the connection module calls it through the UI
			// dispatcher.
			CurrentItemChanged?.Invoke(this, EventArgs.Empty);
		}


		/// <summary>
		/// Starts a new client application.
		/// </summary>
		/// <param name="libEntityTempDir"> The shared library directory passed to the application.</param>
		/// <param name="param"> The start parameters of the module.</param>
		protected virtual void StartCheckApplication(string libEntityTempDir,  IModuleStartParam<T> param)
		{
			checkModuleLogger.LogDebug("Start check application, lib entity temp dir = '{LibEntityTempDir}', param = (project = '{ProjectLocation}', item = '{Item}', argument = '{Argument}').",
				libEntityTempDir ?? ("null"), param?.Project?.ProjectLocation?.Root ?? ("null"), param?.Item?.ToString() ?? ("null"), param?.Argument?.ToString() ?? ("null"));

			// Holding moduleLock makes the AutomationHosting check and the launch one step, so two
			// concurrent starts cannot both launch.
			Monitor.Enter(moduleLock);
			try
			{
				checkModuleLogger.LogTrace("Entered the critical section");

				// Check if module is not running already - this is possible in CnC
				if (AutomationHosting != null)
				{
					// Returns without error, keeping the running instance and ignoring the new
					// parameters.
					checkModuleLogger.LogDebug("Module is already running, leaving.");
					return;
				}

				string checkBotAppFilePath = GetCheckAppFileName();
				checkModuleLogger.LogDebug("Check app file path = '{CheckBotAppFilePath}'.", checkBotAppFilePath);

				// Thrown before any state changes, so the module remains not started.
				if (!File.Exists(checkBotAppFilePath))
				{
					throw new Exception("StartCheckApplication check app file does not exist.");
				}

				IsShutDown = false;
				// Clears any signal from a previous run, so a later Close waits for this process's
				// exit and not a stale one.
				CheckAppShutDownEvent.Reset();

				// In the connection module this call also connects the gRPC client, which sets
				// AutomationHosting.
				CheckAppProcess = RunCheckApplication(checkBotAppFilePath, libEntityTempDir, param);

				checkModuleLogger.LogDebug("The application '{CheckBotAppFilePath}' successfully started with process id {ProcessId}.", checkBotAppFilePath, CheckAppProcess.Id);
				// Exit notifications arrive because StartCheckModuleProcess sets
				// EnableRaisingEvents before starting the process.
				CheckAppProcess.Exited += CheckAppProcess_Exited;
			}
			finally
			{
				Monitor.Exit(moduleLock);

			}

			checkModuleLogger.LogDebug("StartCheckApplication - finished");
		}

		protected abstract string GetCheckAppFileName();

		protected virtual uint GetUserMode()
		{
			return 0;
		}

		protected abstract Process RunCheckApplication(string applicationExePath, string sharedLibDir, IModuleStartParam<T> param);

		protected IAutomation CheckAppAutomation
		{
			get
			{
				// Null whenever AutomationHosting is null, so callers check AutomationHosting or
				// CheckAppProcess first.
				return AutomationHosting?.MyBIM;
			}
		}

		protected ManualResetEvent CheckAppShutDownEvent { get; }

		protected Process CheckAppProcess { get; set; }

		protected bool IsShutDown { get; set; }

		/// <summary>
		/// Starts the check module process and awaits confirmation of the successful start via the named event passed by <paramref name="successfulStartEventName"/>.
		/// </summary>
		/// <param name="applicationExePath"></param>
		/// <param name="processArguments"></param>
		/// <param name="successfulStartEventName"></param>
		/// <returns>Process object of the started process once the confirmation event has been received.</returns>
		protected Process StartCheckModuleProcess(string applicationExePath, string processArguments, string successfulStartEventName)
		{
			Process result = null;

			// Creates or opens a system-wide named auto-reset event; the child process sets it
			// once it is ready.
			using (EventWaitHandle checkConfirmedEvent = new EventWaitHandle(false,
				EventResetMode.AutoReset,
				successfulStartEventName))
			{
				bool repeatStart;
				do
				{
					repeatStart = false;

					// Stays true unless the confirmation arrives, so the finally block disposes
					// the process on a restart or an exception.
					bool disposeProcess = true;
					try
					{
						result = new Process();
						result.StartInfo = new ProcessStartInfo(applicationExePath, processArguments);
						result.EnableRaisingEvents = true;

						checkModuleLogger.LogDebug("Starting process '{ApplicationExePath}' arguments = '{Arguments}'...", applicationExePath, processArguments);

						result.Start();

						checkModuleLogger.LogDebug("Started process with id {ProcessId}. Waiting for the its successful startup via confirmation event '{EventName}'...", result.Id, successfulStartEventName);

						// Waits without a timeout for either handle: index 0 is the confirmation
						// event, index 1 is the process ending.
						int handleIndex = WaitHandle.WaitAny(
							new WaitHandle[] { checkConfirmedEvent, new ProcessWaitHandle(result) });
						switch (handleIndex)
						{
							case 0: // Confirmation from the process that it has started successfully (not affected by the First Run Dialogs
									// because the app has already been started).
								checkModuleLogger.LogDebug("Process with id {ProcessId} has set the event '{EventName}'.", result.Id, successfulStartEventName);
								disposeProcess = false;
								break;
							case 1: // Process terminated before sending the confirmation.
								// Reading ExitCode is possible here because the process has
								// already ended.
								int exitCode = result.ExitCode;
								checkModuleLogger.LogDebug("Process with id {ProcessId} terminated with exit code {ExitCode} before setting the event '{EventName}'.", result.Id, exitCode, successfulStartEventName);
								if (exitCode == SyneLin.Constants.AutomationAppNeedsRestartDueToFirstRunDialogExitCode)
								{
									checkModuleLogger.LogDebug("Process with id {ProcessId} was serving the First Run Setup dialog to the user and needs to be started again.", result.Id);
									// Only this exit code loops back and launches a fresh process
									// with the same arguments.
									repeatStart = true;
									// Continue the while loop.
								}
								else
								// An error condition.
								{
									// Any other exit code means the process ended without
									// confirming, and the failure reaches the caller.
									throw new Exception("Process failed to confirm the successful initialization.");
								}
								break;
							default:
								throw new NotImplementedException(
									$"Unexpected index of the signalled handle {handleIndex}.");
						}
					}
					finally
					{
						if (disposeProcess && result != null)
						{
							result.Dispose();
							result = null;
						}
					}
				}
				while (repeatStart);
			}

			checkModuleLogger.LogTrace("Returning process object.");
			// Non-null only after a confirmation; all other outcomes throw before reaching here.
			return result;
		}

		protected void CheckAppProcess_Exited(object sender, EventArgs e)
		{
			// ReleaseResourcesAsync returns void, so the exit handler starts it without awaiting.
			ReleaseResourcesAsync();
		}

		private async void ReleaseResourcesAsync()
		{
			// the application has been terminated 
			// unsubscribe and release resouces
			try
			{
				// Wrapped in try because the process object may already be unusable; cleanup
				// continues after a failure.
				checkModuleLogger.LogInformation("Checkbot process id '{ProcessId}' exited with code '{ExitCode}'", CheckAppProcess.Id, CheckAppProcess.ExitCode);
				CheckAppProcess.Exited -= CheckAppProcess_Exited;
				CheckAppProcess.Dispose();
			}
			catch (Exception ex)
			{
				checkModuleLogger.LogWarning("Disposing process failed", ex);
			}
			CheckAppProcess = null;

			// closed
			Status = ModuleStatus.Closed;

			// Runs the derived close hook before the observer and event are torn down; the default
			// hook does nothing.
			await OnCheckModuleClose();

			if (itemChangedObserver != null)
			{
				try
				{
					// Cancellation must come first: the observer checks the token only after
					// waking, so setting the event first could make it handle the wake-up as an
					// item change.
					tokenSource.Cancel();
					CurrentItemChangedEvent.Set();

					// Blocks until the observer task finishes before disposing it.
					TaskExtensionWithUiThreadChecks.WaitOnNonUiThread(itemChangedObserver);

					itemChangedObserver.Dispose();
				}
				catch (Exception ex)
				{
					checkModuleLogger.LogWarning("Disposing itemChangedObserver failed", ex);
				}
			}

			if (CurrentItemChangedEvent != null)
			{
				CurrentItemChangedEvent.Close();
				CurrentItemChangedEvent.Dispose();
				CurrentItemChangedEvent = null;
			}

			// Clearing AutomationHosting marks the module as disconnected for GetCurrentItem,
			// RefreshCurrentItemAsync and a later start.
			AutomationHosting = null;

			// Only a shutdown requested by Close releases its wait; an exit that Close did not
			// request leaves the event unset.
			if (IsShutDown)
			{
				CheckAppShutDownEvent.Set();
			}

		}

		protected virtual async Task OnCheckModuleClose()
		{
			await Task.CompletedTask;
		}

        protected virtual void ConnectGrpcClient(string clientId, int grpcPort)
        {
            checkModuleLogger.LogDebug("ConnectGrpcClient clientId = {ClientId}, grpcPort = {rRPCPort}", clientId, grpcPort);
            GrpcClient conn = new GrpcClient(new PluginLogger(checkModuleLogger), 104857600);

            // The continuation only logs, so a connection failure is not rethrown to the caller.
            Task grpcClientTask = conn.StartAsync(clientId, grpcPort).ContinueWith((Task t) =>
            {
                // ERROR
                if (t.Exception != null)
                {
                    checkModuleLogger.LogWarning("ConnectGrpcClient grpcClientTask failed clientId = {ClientId}, grpcPort = {rRPCPort}", t.Exception, clientId, grpcPort);
                    return;
                }

                checkModuleLogger.LogDebug("ConnectGrpcClient grpcClientTask is finished clientId = {ClientId}, grpcPort = {rRPCPort}", clientId, grpcPort);
            });

            // Wraps the client connection; its MyBIM member becomes the CheckAppAutomation proxy
            // used by the rest of the class.
            AutomationHosting = new AutomationHostingGrpc<IAutomation, IAutomation>(
				null,
				conn,
				null,
				"PrideZaBIMPluginEvent");

            // RunAsync is not awaited; its continuation logs failure or completion.
            AutomationHostingTask = AutomationHosting.RunAsync(clientId).ContinueWith((Task t) =>
            {
                // ERROR
                if (t.Exception != null)
                {
                    checkModuleLogger.LogWarning("ConnectGrpcClient AutomationHostingTask failed clientId = {ClientId}, grpcPort = {rRPCPort}", t.Exception, clientId, grpcPort);
                    return;
                }

                checkModuleLogger.LogDebug("ConnectGrpcClient AutomationHostingTask is finished clientId = {ClientId}, grpcPort = {rRPCPort}", clientId, grpcPort);
            });
        }
        #endregion
    }
}
