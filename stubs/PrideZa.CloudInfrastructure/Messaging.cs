// Stands in for the messaging hub client and the queue endpoint of the cloud infrastructure library
// (PrideZa.CloudInfrastructure.Private). The hub and the queue are outside servers whose protocol no
// part shows, so this client does not talk to them: connecting keeps the handler, and sending a task
// fails with the hub's address. The members are virtual so that a host (or a test) can put another
// transport behind them.
using System;
using System.Threading.Tasks;

namespace PrideZa.CloudInfrastructure.Private
{
	public class MessagingService
	{
		public MessagingService(Uri hubEndpoint)
		{
			this.HubEndpoint = hubEndpoint;
		}

		public Uri HubEndpoint { get; }

		/// <summary>The handler the hub's task reports go to, when one was given.</summary>
		protected Action<TaskInfo> OnTaskInfo { get; private set; }

		public virtual Task ConnectAsync()
		{
			return Task.FromResult(0);
		}

		public virtual Task ConnectAsync(Action<TaskInfo> onTaskInfo)
		{
			this.OnTaskInfo = onTaskInfo;
			return this.ConnectAsync();
		}

		public virtual Task RunAsync(TaskDefinition task, QueueName queue)
		{
			throw new InvalidOperationException($"No messaging hub is reachable at {this.HubEndpoint} to queue task {task.ProjectId} on {queue}.");
		}

		public virtual Task DisconnectAsync()
		{
			this.OnTaskInfo = null;
			return Task.FromResult(0);
		}
	}

	/// <summary>The address of a worker queue.</summary>
	public class QueueService
	{
		public QueueService(Uri queueEndpoint)
		{
			this.QueueEndpoint = queueEndpoint;
		}

		public Uri QueueEndpoint { get; }
	}
}
