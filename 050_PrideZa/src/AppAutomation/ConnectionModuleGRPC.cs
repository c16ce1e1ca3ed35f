/*
 * Specializes the check module for connection points. It finds the executable relative to this
 * assembly and starts it with the host process id, a control port, a data port and the library
 * path on the command line. After the startup handshake it connects the gRPC client and registers
 * a reflection-based handler that backs ConnectionAutomation. It also creates a blob-storage
 * client on the same control port. A background task turns each signal of a per-process named
 * event into CurrentItemChanged on the UI dispatcher.
 */
using GALVENO.Common.BlobStorage;
using GALVENO.StructModel.Structure;
using Grpc.Core;
using SyneLin;
using PrideZa.AppErrorHandler;
using PrideZa.Diagnostics.Checks;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.Plugin;
using PrideZa.Plugin.Grpc;
using PrideZa.Plugin.Grpc.Reflection;
using PrideZa.Plugin.Grpc.Utilities;
using PrideZa.Plugin.Utilities;
using PrideZa.Plugin.Grpc.Services;
using PrideZa.Public;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using PrideZa.Diagnostics;
using System.Threading.Channels;

namespace PrideZa.AppAutomation
{
	/// <summary>
	/// Class for communication with shared library - via GRPC
	/// </summary>
	public abstract class ConnectionModuleGRPC : CheckModuleGrpc<IConnectionPoint>, IConnectionModule
	{
		public IConnectionAutomation ConnectionAutomation { get; private set; }

		public IGrpcBlobStorageClient ConnectedBlobStorageClient { get; private set; }

		public int ConnectionGrpcPort { get; private set;}

		protected IConnectionPoint ModifiedConnection { get; set; }

		/// <summary>
		/// Ctor
		/// </summary>
		protected ConnectionModuleGRPC() : base("Connections")
		{
		}

		/// <summary>
		/// Resolves the executable folder. If the assembly folder is "net6.0-windows", the parent
		/// folder is used when its name contains the fixed marker; otherwise the folder segment is
		/// replaced, so …\bin\net6.0-windows becomes …\bin\net48. Any other folder name is used as
		/// is.
		/// </summary>
		protected override string GetCheckAppFileName()
		{
			var myAssmFile = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
			var checkBotAppFileName = myAssmFile.FullName;

			if (myAssmFile.Name == "net6.0-windows")
			{
				if (myAssmFile.Parent.Name.Contains("StatiCa"))
				{
					checkBotAppFileName = myAssmFile.Parent.FullName;
				}
				else
				{
					checkBotAppFileName = myAssmFile.FullName.Replace("net6.0-windows", "net48");
				}
			}

			var appFileName = Path.Combine(checkBotAppFileName, "AlnoRix.exe");
            checkModuleLogger.LogDebug("App file name '{AppFileName}'", appFileName);

            return appFileName;
		}

		protected override IBlobStorageProvider GetTempBlobStorageProvider(IIdeaProject ideaProject)
		{
			IBlobStorageProvider blobStorageProvider = ideaProject.GetBlobStorageProvider(SyneLin.Constants.ConnectionBlobStorageProviderId);
			// Wraps the project's connection blob provider with the project's temporary
			// connections directory.
			return new ConnProjectTempBlobStorageProvider(ideaProject.ProjectLocation.ConnectionsTempDir, blobStorageProvider);
		}

		protected override Process RunCheckApplication(string applicationExePath, string sharedLibDir, IModuleStartParam<IConnectionPoint> param)
        {
			// The current process id makes the event names unique per host process and is passed
			// to the child in the -cmd argument.
			var pid = Process.GetCurrentProcess().Id;

			var connectionChangedMessage = $"PrideZaConnectionChanged{pid}";
			// Created before the launch so the event already exists when the child starts.
			CurrentItemChangedEvent = new EventWaitHandle(false, EventResetMode.AutoReset, connectionChangedMessage);

			var confirmationHandshakeEventName = $"PrideZaEvent{pid}";

			// The first call starts the data server; later launches reuse its port.
			var connectionDataPort = GetDataPort(param.Project);

			var grpcPort = PortFinder.FindPort(50000, 50500, new PluginLogger(checkModuleLogger)).ToString();

			// For pid 1234, control port 50001, data port 50000 and the default user mode this
			// yields: -cmd:automation-1234 -grpcPort:50001 user-mode 0 -libReposPath:"<dir>"
			// -grpcConnectionPort:50000.
			var processArguments = $"-cmd:automation-{pid} -grpcPort:{grpcPort} user-mode {GetUserMode()} -libReposPath:\"{sharedLibDir}\" -grpcConnectionPort:{connectionDataPort}";

            // Blocks until the child confirms startup or throws, so the gRPC client below connects
            // only to a started process.
            var process = StartCheckModuleProcess(applicationExePath, processArguments, confirmationHandshakeEventName);

			ConnectGrpcClient(pid.ToString(), int.Parse(grpcPort));

			// running
			Status |= ModuleStatus.Running;

			// register the changes in the connection
			tokenSource = new CancellationTokenSource();
			var token = tokenSource.Token;

			// do it through the task
			itemChangedObserver = Task.Factory.StartNew(() =>
			{
				while (true)
				{
					CurrentItemChangedEvent.WaitOne();

					if (token.IsCancellationRequested)
					{
						checkModuleLogger.LogDebug("ConnectionModuleGRPC : module is canceling");
						return;
					}
					else
					{
						checkModuleLogger.LogDebug("ConnectionModuleGRPC : the selected connection has been changed");
                        CallOnCurrentItemChanged();
					}
				}
			}, token);

			return process;
		}

		protected virtual void CallOnCurrentItemChanged()
		{
			// Marshals the notification to the UI thread and logs exceptions, because the observer
			// runs on a worker thread.
			Application.Current.Dispatcher.BeginInvokeWithExceptionLogging("OnCurrentItemChanged notification", () =>
			{
				// notification
				OnCurrentItemChanged();
			});
		}

		protected override void ConnectGrpcClient(string clientId, int grpcPort)
		{
			// The base call must come first because it creates AutomationHosting, whose GrpcClient
			// is used below.
			base.ConnectGrpcClient(clientId, grpcPort);
			var logger = new PluginLogger(checkModuleLogger);
			// The same handler instance is used for outgoing proxy calls and is registered for
			// incoming messages under the "Grpc.Handlers.Connection" name.
			var grpcMethodInvokerHandler = new GrpcMethodInvokerHandler("Grpc.Handlers.Connection", AutomationHosting.GrpcClient, logger);

			ConnectionAutomation = GrpcReflectionServiceFactory.CreateInstance<IConnectionAutomation>(grpcMethodInvokerHandler);
			AutomationHosting.GrpcClient.RegisterHandler("Grpc.Handlers.Connection", grpcMethodInvokerHandler);
			// The blob client uses the control port, not the data server port from GetDataPort.
			ConnectedBlobStorageClient = new GrpcBlobStorageClient(logger, grpcPort: grpcPort, receiveMessageSize: 104857600);

            ConnectionGrpcPort = grpcPort;
		}
		#region ICheckModule<IConnectionPoint>

		/// <summary>
		/// To open entity in the module 
		/// </summary>
		public override void OpenItem(IModuleStartParam<IConnectionPoint> requiredItem)
		{
			// Argument is unboxed to bool, so a null or non-bool argument throws before anything
			// is opened.
			RunItemFromDir(requiredItem.Project, requiredItem.Item, (bool)requiredItem.Argument);
			// Set only after RunItemFromDir returned without throwing.
			ModifiedConnection = requiredItem.Item;
		}

		#endregion

		#region IConnectionModule

		/// <summary>
		/// To select item 
		/// </summary>
		public void SelectItem(string itemId)
		{
			checkModuleLogger.LogDebug("CheckModuleGrpc.SelectItem : itemId = '" + itemId + "'");
			// Without a running process the selection request is silently skipped.
			if (CheckAppProcess != null)
			{
				CheckAppAutomation.SelectItem(itemId);
			}
		}

        /// <summary>
        /// Clears temporary data in check/connnection module
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isCad"></param>
        public virtual void ClearTemporaryData(IConnectionPoint item, bool isCad = false)
		{
		}

		#endregion
	}
}
