/*
 * Each added job starts at once on the thread pool, wrapped in a performance transaction named by
 * the prefix plus the job name, and its task is kept in a list shared under a lock. Complete takes
 * that list once and awaits every task in it. After that, a further AddJob or a second Complete
 * fails its assertion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PrideZa.Diagnostics;

namespace PrideZa.ApplicationBase;

/// <inheritdoc />
public class BackgroundDispatcher : IBackgroundDispatcher
{
	private static readonly IIdeaLogger ideaLogger =
		IdeaDiagnostics.GetLogger("common.backgrounddispatcher", LoggerCreationOptions.ShortCategoryNameOnly);

	/// <summary>
	/// Prepended to transaction names; for example, prefix "init." and job "db" give "init.db", and
	/// the wait gives "init.complete".
	/// </summary>
	private readonly string performanceTransactionPrefix;

	/// <summary>
	/// The synchronization object - the Run(), the AddJob(), and the Complete() methods are invoked from the different threads.
	/// </summary>
	private readonly object @lock = new();

	/// <summary>
	/// The background jobs added.
	/// </summary>
	private List<Task> backgroundTasks = new();

	/// <summary>
	/// Creates a new instance of the <see cref="BackgroundDispatcher"/> with only a performance transaction prefix.
	/// </summary>
	/// <param name="performanceTransactionPrefix">The performance transaction prefix.</param>
	public BackgroundDispatcher(string performanceTransactionPrefix)
	{
		this.performanceTransactionPrefix = performanceTransactionPrefix;
	}

	public void AddJob(string jobName, Action<IPerformanceTransaction> job)
	{
		ideaLogger.LogTrace("Adding a synchronous background job {Name}", jobName);
		Ensure.ArgumentNotNull(job, nameof(job));

		// The job runs right away, not when Complete is called.
		Task backgroundJobTask = Task.Run(
			() => ideaLogger.WithPerformanceTransaction(performanceTransactionPrefix + jobName, job));
		AddJobToList(backgroundJobTask);
	}

	public void AddJob(string jobName, Func<IPerformanceTransaction, Task> job)
	{
		ideaLogger.LogTrace("Adding an asynchronous background job {Name}", jobName);
		Ensure.ArgumentNotNull(job, nameof(job));

		Task backgroundJobTask = Task.Run(
			async () => await ideaLogger.WithPerformanceTransaction(performanceTransactionPrefix + jobName, job));
		AddJobToList(backgroundJobTask);
	}

	private void AddJobToList(Task backgroundJobTask)
	{
		lock (@lock)
		{
			Ensure.Assert(
				backgroundTasks != null,
				"Adding a new background job is not allowed, while the waiting for the completion has started");
			backgroundTasks.Add(backgroundJobTask);
		}
	}

	public async Task Complete()
	{
		List<Task> tasksToBeAwaited = null;
		lock (@lock)
		{
			Ensure.Assert(backgroundTasks != null, "The completion can be done only once");
			tasksToBeAwaited = backgroundTasks;
			// Nulling the list under the same lock as AddJobToList makes sure no job can join
			// after the list is captured and then escape the wait.
			backgroundTasks = null;
		}

		ideaLogger.LogDebug("Waiting for all the {Count} jobs to complete", tasksToBeAwaited.Count);
		// If the list is empty, this finishes at once. If any job faulted, awaiting WhenAll
		// rethrows its first exception.
		await ideaLogger.WithPerformanceTransactionAsync(
			performanceTransactionPrefix + "complete",
			async _ => await Task.WhenAll(tasksToBeAwaited));
	}
}
