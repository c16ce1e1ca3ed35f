using System.Threading;

namespace PrideZa.Diagnostics.Checks
{
	/// <summary>
	/// Knows the UI thread of the application, so that a blocking wait on it can be found.
	/// </summary>
	public static class UIThreadDetection
	{
		private static int uiThreadId = -1;
		private static bool throwOnUiThreadWait;

		/// <summary>
		/// Registers the UI thread; in a development or testing environment a blocking wait on it
		/// throws, elsewhere it is logged.
		/// </summary>
		public static void RegisterUiThreadId(Thread uiThread, IIdeaEnvironmentTypeProvider environmentTypeProvider)
		{
			uiThreadId = uiThread.ManagedThreadId;
			throwOnUiThreadWait = environmentTypeProvider != null && environmentTypeProvider.RunningInDevOrTestingEnvironment();
		}

		public static bool IsUiThread
		{
			get { return uiThreadId == Thread.CurrentThread.ManagedThreadId; }
		}

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.checks.uithread");

		/// <summary>Called before a blocking wait: the wait must not run on the UI thread.</summary>
		internal static void CheckNotOnUiThread(string what)
		{
			if (!IsUiThread)
			{
				return;
			}
			if (throwOnUiThreadWait)
			{
				throw new UiThreadBlockedException(what + " blocks the UI thread");
			}
			ideaLogger.LogWarning("{What} blocks the UI thread", what);
		}
	}

	public class UiThreadBlockedException : System.InvalidOperationException
	{
		public UiThreadBlockedException(string message)
			: base(message)
		{
		}
	}
}
