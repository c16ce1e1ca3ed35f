/*
 * Registers remote FEM solver services in a Unity container and runs solver tasks on a remote
 * service. RemoteSolverClient starts one RemoteSolverTask per input. Each task compresses its
 * input file, stores it in the cache under a fresh GUID, queues a task definition through a
 * messaging hub, and blocks until a Done or Faulted message arrives or a time limit passes. A
 * successful result comes back from the cache as a zip archive, which is unpacked next to the
 * input file before the K2 status file sets the task status. The client waits for all tasks
 * together under a project-wide limit and throws a timeout if they don't all complete.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Unity;
using GALVENO.K2Solver;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Checks;
using PrideZa.CloudInfrastructure;
using PrideZa.CloudInfrastructure.Private;
using System.Diagnostics;
using GALVENO;
using System.Threading;
using System.IO;
using System.IO.Compression;
using System.Collections.Concurrent;

namespace PrideZa.RemoteFemClient
{
	public interface IMessagingServiceProvider
	{
		MessagingService Get();
	}

	public class MessagingServiceProvider : IMessagingServiceProvider
	{
		private readonly Uri HubEndpoint;

		public MessagingServiceProvider(Uri hubEndpoint)
		{
			HubEndpoint = hubEndpoint;
		}

		/// <summary>
		/// Builds a new MessagingService on every call, so the client and each task hold separate
		/// connections to the same hub.
		/// </summary>
		public MessagingService Get()
		{
			return new MessagingService(HubEndpoint);
		}
	}

	public class Module
	{
		/// <summary>
		/// The solver client is registered as a type, so each resolve builds a new one, while the
		/// cache, messaging provider and queue service are single instances built from environment
		/// settings.
		/// </summary>
		public void Init(IUnityContainer unityContainer)
		{
			// Do not forget to register here new models
			unityContainer.RegisterType<IConFemSolverService, RemoteSolverClient>();
			unityContainer.RegisterInstance<ICache>(new Redis(GetEnvironmentVariableOrDefault("CACHE_CONNECTION_STRING", "localhost:6379")));
			unityContainer.RegisterInstance<IMessagingServiceProvider>(new MessagingServiceProvider(new Uri(GetEnvironmentVariableOrDefault("MESSAGING_HUB_ENDPOINT", "http://localhost:8002/taskHub"))));
			unityContainer.RegisterInstance<QueueService>(new QueueService(new Uri(GetEnvironmentVariableOrDefault("SQS_ENDPOINT_FEM", "http://localhost:9324/queue/fem"))));
		}

		private string GetEnvironmentVariableOrDefault(string variable, string defaultValue)
		{
			// The ?? only replaces an unset variable; a variable set to an empty string is
			// returned as it stands.
			return System.Environment.GetEnvironmentVariable(variable) ?? defaultValue;
		}
	}																	   

	public class RemoteSolverClient : IConFemSolverService, IDisposable
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("solver.remoteclient");

		/// <summary>
		/// The cache
		/// </summary>
		private readonly ICache cache;

		private readonly IMessagingServiceProvider MessagingServiceProvider;

		private bool disposedValue;

		private IDictionary<string, FemSolverServiceTask> pendingTasks = new ConcurrentDictionary<string, FemSolverServiceTask>();

		public RemoteSolverClient(ICache cache, IMessagingServiceProvider messagingServiceProvider)
		{
			this.cache = cache;
			this.MessagingServiceProvider = messagingServiceProvider;
			ideaLogger.LogInformation("RemoteSolverClient constructor.");
		}

		public async Task RunAnalysis(IEnumerable<FemSolverServiceTask> solverTasks, bool silent = false)
		{			
			var messagingService = MessagingServiceProvider.Get();
			await messagingService.ConnectAsync();

			ideaLogger.LogInformation($"RemoteSolverClient - RunAnalysis - Preparing tasks for remote solver");

			List<Task<bool>> listTasks = new List<Task<bool>>();

			try
			{
				Stopwatch stopWatch = new Stopwatch();
				stopWatch.Start();

				foreach (FemSolverServiceTask solverTask in solverTasks)
				{
					// Each input gets its own RemoteSolverTask, because a task holds a single wait
					// event and a single result slot.
					var remoteSolverTask = new RemoteSolverTask(MessagingServiceProvider, cache);
					listTasks.Add(remoteSolverTask.CalculateAsync(solverTask));
				}										
				
				ideaLogger.LogInformation($"RemoteSolverClient - RunAnalysis - Waiting for FEM results");

				// WaitAll returns true once every task has completed within ProjectCalcTimeLimit,
				// whatever each task returned, so a task that returned false still counts here;
				// per-task outcomes live in each SolverTaskStatus.
				bool hasSucceeded = Task.WaitAll(listTasks.ToArray(), Constants.ProjectCalcTimeLimit);
				stopWatch.Stop();
				ideaLogger.LogInformation($"RemoteSolverClient - Calculation done in {{Elapsed}} ms, Result = {hasSucceeded}.", stopWatch.ElapsedMilliseconds);
				if (!hasSucceeded)
				{
					throw new TimeoutException();
				}
			}
			finally
			{
			    // Runs even when the wait times out or throws, so the client's connection is
			    // always closed.
			    await messagingService.DisconnectAsync();
			}
		}

		#region IDisposable

		/// <summary>
		/// Only records that disposal happened; the client holds nothing to release.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				disposedValue = true;
			}
		}

		/// <summary>
		/// Releases unmanaged resources and optionally managed resources.
		/// </summary>
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(true);
		}

		#endregion
	}

	public class RemoteSolverTask : IDisposable
	{
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("solver.remotetask");
		/// <summary>
		/// Set by OnMessage and waited on by CalculateAsync; auto-reset, so each Set releases one
		/// wait.
		/// </summary>
		private AutoResetEvent mre;

		private readonly IMessagingServiceProvider messagingServiceProvider;
		private readonly ICache cache;
		/// <summary>
		/// Holds the last Done or Faulted message, which CalculateAsync reads after the wait.
		/// </summary>
		private TaskInfo result;

		private bool disposedValue;

		public RemoteSolverTask(IMessagingServiceProvider messagingServiceProvider, ICache cache)
		{
			this.cache = cache;
			this.messagingServiceProvider = messagingServiceProvider;
			this.mre = new AutoResetEvent(false);
		}

		/// <summary>
		/// Stores any message in the Done or Faulted state and wakes the waiting CalculateAsync;
		/// null messages and all other states are ignored.
		/// </summary>
		void OnMessage(TaskInfo info)
		{
			if (info == null)
			{
				return;
			}
			if ((info.State == TaskState.Done) || info.State == TaskState.Faulted)
			{
				this.result = info;
				this.mre.Set();
			}
		}

		public async Task<bool> CalculateAsync(FemSolverServiceTask solverTask)
		{
			var messagingService = this.messagingServiceProvider.Get();
			try
			{
				Stopwatch stopWatch = new Stopwatch();
				stopWatch.Start();

				// The GUID is the cache key for the input, the ProjectId sent to the queue, and,
				// with "res" appended, the key of the result.
				string taskId = Guid.NewGuid().ToString();

				// Results are unpacked into this folder, next to the input file.
				var dir = Path.GetDirectoryName(solverTask.SolverInputFile);
				using (FileStream file = File.OpenRead(solverTask.SolverInputFile))
				using (Stream data = await Tools.Compress(file))
				{
					// Compress leaves the stream positioned at its end, so it must be rewound
					// before reading.
					data.Position = 0;
					var bytes = data.ReadFully();
					// The input is stored under taskId before the task is sent below, so the
					// remote side can find it by ProjectId.
					TaskExtensionWithUiThreadChecks.WaitOnNonUiThread(this.cache.SetAsync(taskId, bytes));
				}

				var task = new TaskDefinition() { ApplicationId = "cbfem", ProjectId = taskId, Argument = "" };

				// The stopwatch stops here, so the Elapsed values logged later cover only
				// compression and upload, not the remote wait.
				stopWatch.Stop();
				ideaLogger.LogInformation($"RemoteSolverClient - Sending new task to FEM. TaskId {taskId}.");

				// The handler is attached before RunAsync, so a quick reply cannot arrive before
				// anything listens for it.
				await messagingService.ConnectAsync((Action<TaskInfo>)(m => this.OnMessage(m)));

				await messagingService.RunAsync(task, QueueName.FemQueue);

				// Waits at most 480000 ms; WaitOne returns false on timeout.
				bool res = this.mre.WaitOne(Constants.OneLoadCaseCalcTimeLimit);
				ideaLogger.LogInformation($"RemoteSolverClient - TaskId {taskId} is finished in {{Elapsed}} ms. Result {this.result?.State}", stopWatch.ElapsedMilliseconds);
				if (!res)
				{
					ideaLogger.LogError($"RemoteSolverClient - TaskId {taskId}" + " Error solverRes == false");
					return false;
				}
				// A Faulted state and a missing result both mark the task Error. A
				// plain timeout leaves the status unchanged.
				if (this.result == null || this.result.State == TaskState.Faulted)
				{
					ideaLogger.LogError($"RemoteSolverClient - TaskId {taskId}" + " Error result == null");
					solverTask.SolverTaskStatus.CurrentStatus = SolverTaskStatus.StatusFlags.Error;
					return false;
				}

				// The result key is taskId with "res" appended; for the id "abc" the key is
				// "abcres".
				byte[] resFileBytes = await this.cache.GetAsync<byte[]>(taskId + "res");
				if (resFileBytes == null)
				{
					ideaLogger.LogError($"RemoteSolverClient - TaskId {taskId} : {taskId} + res Not in cache");
					solverTask.SolverTaskStatus.CurrentStatus = SolverTaskStatus.StatusFlags.Error;
					return false;
				}

				using (MemoryStream ms = new MemoryStream(resFileBytes))
				using (ZipArchive archive = new ZipArchive(ms, ZipArchiveMode.Read, true))
				{
					foreach (var entry in archive.Entries)
					{
						// Entries without an extension, such as folder entries, are skipped. The
						// rest are written flat into dir by entry.Name, dropping any folder path
						// and overwriting files of the same name.
						if (String.IsNullOrEmpty(Path.GetExtension(entry.FullName)))
						{
							continue;
						}

						using Stream input = entry.Open();
						using FileStream fileStream = File.Create(Path.Combine(dir, entry.Name));
						await input.CopyToAsync(fileStream);
					}
				}

				AnalysisModel.ISolverStatus solverStatus;
				// Reads SolverFile.err, which the archive is expected to have just written into
				// dir.
				bool hasK2Status = AnalysisModel.K2Solver.GetAnalysisStatusFromXmlFile(Path.Combine(dir, "SolverFile.err"), out solverStatus);
				if (hasK2Status)
				{
					AnalysisModel.K2Solver.CopyK2PlasticResFiles(dir);
					solverTask.SolverTaskStatus.CurrentStatus = SolverTaskStatus.StatusFlags.Finished;
				}
				else
				{
					// A missing solver status still returns true. The task is marked Finished together
					// with Error, so callers must check the flags and not only the
					// return value.
					solverTask.SolverTaskStatus.CurrentStatus = SolverTaskStatus.StatusFlags.Error | SolverTaskStatus.StatusFlags.Finished;
				}

				ideaLogger.LogInformation($"RemoteSolverClient - TaskId {taskId} is finished. Result : {solverTask.SolverTaskStatus.CurrentStatus}");
				return true;
			}  
			catch (Exception e)
			{
				// Any exception yields false and leaves the task status as it was.
				ideaLogger.LogError($"Remote solver task failed : {e.GetDescription(10)}");
				return false;
			}
			finally
			{
				await messagingService.DisconnectAsync();
			}
		}
		
	   #region IDisposable
		/// <summary>
		/// Releases the wait event once; later calls find disposedValue set and do nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					if (this.mre != null)
					{
						this.mre.Dispose();
						this.mre = null;
					}
				}
				disposedValue = true;
			}
		}

		/// <summary>
		/// Releases unmanaged resources and optionally managed resources.
		/// </summary>
		public void Dispose()
		{
			// Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
			Dispose(true);
		}

		#endregion
	}

	internal static class Tools
	{
		/// <summary>
		/// Produces raw deflate data. The deflate stream is disposed to flush its final block,
		/// while leaveOpen keeps the returned MemoryStream usable, positioned at its end.
		/// </summary>
		internal static async Task<System.IO.Stream> Compress(System.IO.Stream input)
		{
			var outputStream = new MemoryStream();
			using (var copressionStream = new DeflateStream(outputStream, CompressionMode.Compress, leaveOpen: true))
				await input.CopyToAsync(copressionStream);
			return outputStream;
		}

		/// <summary>
		/// Copies from the stream's current position to its end, so callers must position the
		/// stream first.
		/// </summary>
		public static byte[] ReadFully(this Stream input)
		{
			using (MemoryStream output = new MemoryStream())
			{
				input.CopyTo(output);
				return output.ToArray();
			}
		}
	}

	/// <summary>
	/// Both limits are in milliseconds. Tasks run concurrently, so each 8-minute task limit sits
	/// inside the 15-minute project limit.
	/// </summary>
	internal static class Constants
	{
		/// <summary>
		/// Time to wait for one loadcase to be calculated (8 minutes)
		/// </summary>
		internal const int OneLoadCaseCalcTimeLimit = 8 * 60 * 1000;

		/// <summary>
		/// Time to wait for the whole project to be calculated (15 minutes)
		/// </summary>
		internal const int ProjectCalcTimeLimit = 15 * 60 * 1000;
	}
}
