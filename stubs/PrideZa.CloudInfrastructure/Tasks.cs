// Stands in for the task types of the cloud infrastructure library (PrideZa.CloudInfrastructure):
// what a client sends to a worker queue and what the messaging hub reports back.
namespace PrideZa.CloudInfrastructure
{
	/// <summary>A job for a worker: which application runs it, on which project (cache key), with which argument.</summary>
	public class TaskDefinition
	{
		public string ApplicationId { get; set; }

		public string ProjectId { get; set; }

		public string Argument { get; set; }
	}

	/// <summary>State of a job as the hub reports it; Done and Faulted end it.</summary>
	public enum TaskState
	{
		Running,
		Done,
		Faulted,
	}

	/// <summary>A report of the hub on a job.</summary>
	public class TaskInfo
	{
		public string ProjectId { get; set; }

		public TaskState State { get; set; }
	}

	/// <summary>The worker queues a task can be sent to.</summary>
	public enum QueueName
	{
		FemQueue,
	}
}
