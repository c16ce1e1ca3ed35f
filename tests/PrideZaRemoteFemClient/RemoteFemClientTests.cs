using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using GALVENO.K2Solver;
using PrideZa.CloudInfrastructure;
using PrideZa.CloudInfrastructure.Private;
using PrideZa.RemoteFemClient;
using Unity;
using Xunit;

namespace Tests.PrideZaRemoteFemClient
{
	public class RemoteFemClientTests
	{
		[Fact]
		public void Init_ReadsEndpointsFromEnvironment_DefaultsToLocalhost()
		{
			Environment.SetEnvironmentVariable("MESSAGING_HUB_ENDPOINT", "http://127.0.0.1:8123/taskHub");
			Environment.SetEnvironmentVariable("SQS_ENDPOINT_FEM", null);
			try
			{
				var container = new UnityContainer();
				new Module().Init(container);

				Assert.Equal(new Uri("http://127.0.0.1:8123/taskHub"), container.Resolve<IMessagingServiceProvider>().Get().HubEndpoint);
				Assert.Equal(new Uri("http://localhost:9324/queue/fem"), container.Resolve<QueueService>().QueueEndpoint);
				Assert.IsType<RemoteSolverClient>(container.Resolve<IConFemSolverService>());
			}
			finally
			{
				Environment.SetEnvironmentVariable("MESSAGING_HUB_ENDPOINT", null);
			}
		}

		[Theory]
		[InlineData(TaskState.Done, SolverTaskStatus.StatusFlags.Finished)]
		[InlineData(TaskState.Faulted, SolverTaskStatus.StatusFlags.Error)]
		public async Task RunAnalysis_WorkerResultUnpackedNextToInput(TaskState workerState, SolverTaskStatus.StatusFlags expected)
		{
			string dir = Path.Combine(Path.GetTempPath(), "remotefem" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string input = Path.Combine(dir, "SolverFile.nasc");
				File.WriteAllText(input, "GRID 1");
				var cache = new MemoryCache();
				var hub = new HubWorker(cache, workerState);
				var task = new FemSolverServiceTask { SolverInputFile = input };

				await new RemoteSolverClient(cache, hub).RunAnalysis(new[] { task });

				Assert.Equal("cbfem", hub.Received.ApplicationId);
				Assert.Equal("GRID 1", hub.ReceivedInput);
				Assert.Equal(expected, task.SolverTaskStatus.CurrentStatus);
				Assert.Equal(workerState == TaskState.Done, File.Exists(Path.Combine(dir, "SolverFile.r01")));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		private class MemoryCache : ICache
		{
			private readonly ConcurrentDictionary<string, byte[]> items = new ConcurrentDictionary<string, byte[]>();

			public Task SetAsync(string key, byte[] value)
			{
				this.items[key] = value;
				return Task.FromResult(0);
			}

			public Task<T> GetAsync<T>(string key)
			{
				return Task.FromResult(this.items.TryGetValue(key, out byte[] value) ? (T)(object)value : default(T));
			}
		}

		/// <summary>The hub and the FEM worker behind the queue, in this process.</summary>
		private class HubWorker : IMessagingServiceProvider
		{
			private readonly ICache cache;
			private readonly TaskState state;

			public HubWorker(ICache cache, TaskState state)
			{
				this.cache = cache;
				this.state = state;
			}

			public TaskDefinition Received;
			public string ReceivedInput;

			public MessagingService Get()
			{
				return new Connection(this);
			}

			private class Connection : MessagingService
			{
				private readonly HubWorker worker;

				public Connection(HubWorker worker) : base(new Uri("http://127.0.0.1:1/taskHub"))
				{
					this.worker = worker;
				}

				public override async Task RunAsync(TaskDefinition task, QueueName queue)
				{
					this.worker.Received = task;
					byte[] packed = await this.worker.cache.GetAsync<byte[]>(task.ProjectId);
					using (var inflate = new DeflateStream(new MemoryStream(packed), CompressionMode.Decompress))
					using (var reader = new StreamReader(inflate))
					{
						this.worker.ReceivedInput = reader.ReadToEnd();
					}

					var zip = new MemoryStream();
					using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
					{
						Add(archive, "SolverFile.err", "<Msg><Caption>done</Caption><Id>1</Id><MsgType>msg</MsgType></Msg>");
						Add(archive, "SolverFile.r01", "results");
					}

					if (this.worker.state == TaskState.Done)
					{
						await this.worker.cache.SetAsync(task.ProjectId + "res", zip.ToArray());
					}

					this.OnTaskInfo(new TaskInfo { ProjectId = task.ProjectId, State = TaskState.Running });
					this.OnTaskInfo(new TaskInfo { ProjectId = task.ProjectId, State = this.worker.state });
				}

				private static void Add(ZipArchive archive, string name, string text)
				{
					using (var writer = new StreamWriter(archive.CreateEntry(name).Open(), Encoding.UTF8))
					{
						writer.Write(text);
					}
				}
			}
		}
	}
}
