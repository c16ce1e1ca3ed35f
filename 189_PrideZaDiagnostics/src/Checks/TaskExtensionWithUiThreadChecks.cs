using System.Threading.Tasks;

namespace PrideZa.Diagnostics.Checks
{
	/// <summary>
	/// Blocking waits for tasks, each checked not to run on the UI thread.
	/// </summary>
	public static class TaskExtensionWithUiThreadChecks
	{
		public static void WaitOnNonUiThread(this Task task)
		{
			UIThreadDetection.CheckNotOnUiThread("Task.Wait");
			task.Wait();
		}

		/// <summary>The result as Task.Result gives it (a failure comes as AggregateException).</summary>
		public static T GetResultOnNonUiThread<T>(this Task<T> task)
		{
			UIThreadDetection.CheckNotOnUiThread("Task.Result");
			return task.Result;
		}

		/// <summary>The result as the awaiter gives it (a failure comes as its own exception).</summary>
		public static T GetResultFromAwaiterOnNonUiThread<T>(this Task<T> task)
		{
			UIThreadDetection.CheckNotOnUiThread("Task.GetAwaiter().GetResult");
			return task.GetAwaiter().GetResult();
		}

		public static void WaitForAwaiterResultOnNonUiThread(this Task task)
		{
			UIThreadDetection.CheckNotOnUiThread("Task.GetAwaiter().GetResult");
			task.GetAwaiter().GetResult();
		}

		public static T WaitForAwaiterResultOnNonUiThread<T>(this Task<T> task)
		{
			UIThreadDetection.CheckNotOnUiThread("Task.GetAwaiter().GetResult");
			return task.GetAwaiter().GetResult();
		}
	}
}
