using System.Diagnostics;

namespace PrideZa.Diagnostics.Checks
{
	/// <summary>
	/// Blocking waits for processes, each checked not to run on the UI thread.
	/// </summary>
	public static class ProcessExtensionWithUiThreadChecks
	{
		public static void WaitForExitOnNonUiThread(this Process process)
		{
			UIThreadDetection.CheckNotOnUiThread("Process.WaitForExit");
			process.WaitForExit();
		}

		public static bool WaitForExitOnNonUiThread(this Process process, int milliseconds)
		{
			UIThreadDetection.CheckNotOnUiThread("Process.WaitForExit");
			return process.WaitForExit(milliseconds);
		}
	}
}
