using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CI.ArchiveTools
{
	/// <summary>
	/// Runs the 7-Zip command line program: the one beside the application (7za.exe, 7z.exe), else
	/// the first of 7z, 7za, 7zz on the PATH.
	/// </summary>
	internal static class SevenZip
	{
		private static readonly string[] LocalNames = { "7za.exe", "7z.exe" };
		private static readonly string[] PathNames = { "7z", "7za", "7zz", "7z.exe", "7za.exe" };

		public static string FindProgram()
		{
			string appDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			foreach (var name in LocalNames)
			{
				string local = Path.Combine(appDir, name);
				if (File.Exists(local))
					return local;
			}

			var dirs = (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator);
			foreach (var name in PathNames)
			{
				string found = dirs.Where(d => d.Length > 0).Select(d => Path.Combine(d, name)).FirstOrDefault(File.Exists);
				if (found != null)
					return found;
			}

			throw new FileNotFoundException("The 7-Zip program (7za.exe, 7z.exe, 7z, 7za or 7zz) was not found beside the application nor on the PATH.");
		}

		/// <summary>
		/// Runs 7-Zip with the arguments in the folder; IOException with its output when it ends with
		/// an error (exit code 2 and above; 1 is a warning).
		/// </summary>
		public static void Run(string arguments, string workingDir)
		{
			var info = new ProcessStartInfo(FindProgram(), arguments)
			{
				WorkingDirectory = workingDir,
				UseShellExecute = false,
				CreateNoWindow = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};

			using (var process = Process.Start(info))
			{
				var error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode > 1)
				{
					throw new IOException($"7-Zip failed (exit code {process.ExitCode}): {error.Result}{output}");
				}
			}
		}

		public static string Quote(string path)
		{
			return "\"" + path + "\"";
		}
	}
}
