using System;
using System.Threading.Tasks;

namespace PrideZa.Diagnostics.AsyncTools
{
	public static class TaskExtensions
	{
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.asynctools");

		/// <summary>
		/// Lets a task run on without waiting for it; its failure is logged as an error.
		/// </summary>
		public static async void FireAndForget(this Task task)
		{
			try
			{
				await task.ConfigureAwait(false);
			}
			catch (Exception e)
			{
				ideaLogger.LogError("A task that nobody waits for failed", e);
			}
		}
	}
}
