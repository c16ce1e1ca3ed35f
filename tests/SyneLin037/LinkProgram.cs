using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;

namespace Tests.SyneLin037
{
	/// <summary>
	/// Runs a link installer/checker program with mono as the installer does, with a registry of its
	/// own: Mono keeps the registry in files (HKCU under $HOME/.mono/registry, HKLM under
	/// $MONO_REGISTRY_PATH), so each run gets a temporary home holding both.
	/// </summary>
	public sealed class LinkProgram : IDisposable
	{
		public LinkProgram()
		{
			Home = Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Home);
		}

		public string Home { get; }

		/// <summary>Sets a string value (or only makes the key when name is null) in the run's registry.</summary>
		public void SetKey(string hive, string key, string name = null, string value = null)
		{
			string root = hive == "HKLM" ? Path.Combine(Home, "machine", "LocalMachine") : Path.Combine(Home, ".mono", "registry", "CurrentUser");
			string dir = Path.Combine(new[] { root }.Concat(key.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.ToLowerInvariant())).ToArray());
			Directory.CreateDirectory(dir);
			if (name != null)
			{
				File.WriteAllText(Path.Combine(dir, "values.xml"),
					"<values>\n<value name=\"" + SecurityElement.Escape(name) + "\"\ntype=\"string\">" + SecurityElement.Escape(value) + "</value>\n</values>");
			}
		}

		/// <summary>A copy of the program in a folder of its own (its libraries linked from the test folder).</summary>
		public string CopyProgram(string exeName)
		{
			string dir = Path.Combine(Home, "app");
			Directory.CreateDirectory(dir);
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
			{
				string target = Path.Combine(dir, Path.GetFileName(file));
				if (Path.GetFileName(file) == exeName)
				{
					File.Copy(file, target);
				}
				else if (!File.Exists(target))
				{
					Process.Start("ln", "-s \"" + file + "\" \"" + target + "\"").WaitForExit();
				}
			}
			return Path.Combine(dir, exeName);
		}

		public (int exitCode, string output, string error) Run(string exe, string arguments)
		{
			if (!Path.IsPathRooted(exe))
			{
				exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe);
			}
			bool mono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + arguments)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			start.EnvironmentVariables["HOME"] = Home;
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Home, "machine");
			using (Process process = Process.Start(start))
			{
				var error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				if (!process.WaitForExit(60000))
				{
					process.Kill();
					throw new TimeoutException(exe + " did not end");
				}
				return (process.ExitCode, output, error.Result);
			}
		}

		public void Dispose()
		{
			try
			{
				Directory.Delete(Home, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
