using System.Diagnostics;
using System.Threading.Tasks;

namespace GALVENO.Common.Tools
{
	/// <summary>
	/// Runs a console tool and collects what it writes.
	/// </summary>
	public static class ProcessHelper
	{
		/// <summary>
		/// Starts the command with the arguments (no shell, no window), reads its standard output
		/// and error to the end and waits for it to exit. Returns the exit code.
		/// </summary>
		public static int RunProcess(string command, string arguments, out string outputStr, out string errorStr)
		{
			var startInfo = new ProcessStartInfo(command, arguments ?? string.Empty)
			{
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};

			using (var process = Process.Start(startInfo))
			{
				// Both streams are read at once, so a tool that fills one pipe can't stall the other.
				Task<string> errorTask = process.StandardError.ReadToEndAsync();
				outputStr = process.StandardOutput.ReadToEnd();
				errorStr = errorTask.Result;
				process.WaitForExit();
				return process.ExitCode;
			}
		}
	}
}
