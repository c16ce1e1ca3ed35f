using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using Newtonsoft.Json;
using Tests.SyneLin037;
using Xunit;

namespace Tests.SyneLin110
{
	/// <summary>
	/// SyneLin.PluginReg.exe, the installer's registrar of the BIM hosts' add-ins, run as the installer
	/// runs it (MONO_IOMAP=all: the code joins its folders with backslashes), with a registry and the
	/// hosts' folders of its own.
	/// </summary>
	[Collection("processes")]
	public class PluginRegTests
	{
		private const string Exe = "SyneLin.PluginReg.exe";
		private const string RevitKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{7346B4A0-2400-0510-0000-705C0D862004}";

		/// <summary>APS and LS as the link installer reads them (004's CheckStatus: the text between the first '[' and the last ']').</summary>
		private static Dictionary<string, string> Status(string output)
		{
			int first = output.IndexOf('[');
			string json = output.Substring(first, output.LastIndexOf(']') - first + 1);
			return JsonConvert.DeserializeObject<KeyValuePair<string, string>[]>(json).ToDictionary(p => p.Key, p => p.Value);
		}

		/// <summary>Several string values under one key of the run's HKLM (Mono's registry files).</summary>
		private static void SetValues(LinkProgram program, string key, params string[] nameValues)
		{
			program.SetKey("HKLM", key);
			string dir = Path.Combine(new[] { program.Home, "machine", "LocalMachine" }.Concat(key.Split('\\').Select(p => p.ToLowerInvariant())).ToArray());
			var values = new List<string>();
			for (int i = 0; i < nameValues.Length; i += 2)
			{
				values.Add("<value name=\"" + SecurityElement.Escape(nameValues[i]) + "\"\ntype=\"string\">" + SecurityElement.Escape(nameValues[i + 1]) + "</value>");
			}
			File.WriteAllText(Path.Combine(dir, "values.xml"), "<values>\n" + string.Join("\n", values) + "\n</values>");
		}

		/// <summary>
		/// Runs the program in a private mount namespace where /usr/share (Mono's CommonApplicationData)
		/// is an overlay whose writes land in the test's folder, so /usr/share itself stays untouched.
		/// Returns null when this machine allows no such namespace.
		/// </summary>
		private static (int exitCode, string output, string error)? RunOverShare(LinkProgram program, string exe, string arguments)
		{
			string upper = Path.Combine(program.Home, "share-upper"), work = Path.Combine(program.Home, "share-work");
			Directory.CreateDirectory(upper);
			Directory.CreateDirectory(work);
			string script = "mount -t overlay overlay -o lowerdir=/usr/share,upperdir=\"$0\",workdir=\"$1\" /usr/share || exit 97; exec \"$2\" " + (exe == "true" ? "" : "\"$3\" " + arguments);
			var start = new ProcessStartInfo("unshare", "-m --propagation private sh -c '" + script + "' \"" + upper + "\" \"" + work + "\" " + (exe == "true" ? "true" : "mono \"" + exe + "\""))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			start.EnvironmentVariables["HOME"] = program.Home;
			start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(program.Home, "machine");
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			try
			{
				using (Process process = Process.Start(start))
				{
					var error = process.StandardError.ReadToEndAsync();
					string output = process.StandardOutput.ReadToEnd();
					process.WaitForExit(60000);
					return process.ExitCode == 0 || exe != "true" ? (process.ExitCode, output, error.Result) : ((int, string, string)?)null;
				}
			}
			catch (System.ComponentModel.Win32Exception)
			{
				return null;
			}
		}

		[Fact]
		public void TeklaChecksAndCleansTheHostsMacroFolders()
		{
			using (var program = new LinkProgram())
			{
				string exe = program.CopyProgram(Exe);
				string plugin = Path.Combine(Path.GetDirectoryName(exe), "PrideZa.TeklaStructures.Plugin2023.exe");
				File.WriteAllText(plugin, "");
				System.Environment.SetEnvironmentVariable("MONO_IOMAP", "all");

				var status = Status(program.Run(exe, "-TEKLA -VER:2023.0 LS APS").output);
				Assert.Equal(("0", "0"), (status["APS"], status["LS"]));

				// the host: its environments folder from the registry, one environment with a macro folder
				string envRoot = Path.Combine(program.Home, "TeklaEnv");
				string macros = Path.Combine(envRoot, "2023.0", "Environments", "default", "macros", "modeling");
				Directory.CreateDirectory(macros);
				program.SetKey("HKLM", @"SOFTWARE\Trimble\Tekla Structures Environments\2023.0\setup\Common", "EnvDir", envRoot);
				status = Status(program.Run(exe, "-TEKLA -VER:2023.0 LS APS").output);
				Assert.Equal(("1", "0"), (status["APS"], status["LS"]));

				// registering first removes the old macros; the launcher's template is in no part, so
				// writing it stops with the error printed
				File.WriteAllText(Path.Combine(macros, "IdeaCBFEM.cs"), "old");
				File.WriteAllText(Path.Combine(macros, "notours.cs"), "kept");
				var run = program.Run(exe, "-TEKLA -VER:2023.0");
				Assert.Contains("Done", run.output);
				Assert.Equal(new[] { "notours.cs" }, Directory.GetFiles(macros).Select(Path.GetFileName).ToArray());

				// LS: a launcher macro that starts this installation's plug-in
				File.WriteAllText(Path.Combine(macros, "PrideZaCheckbot.cs"), "FileName = @\"" + Path.Combine(program.Home, "elsewhere.exe") + "\";");
				Assert.Equal("0", Status(program.Run(exe, "-TEKLA -VER:2023.0 LS APS").output)["LS"]);
				File.WriteAllText(Path.Combine(macros, "PrideZaCheckbot.cs"), "FileName = @\"" + plugin + "\";");
				Assert.Equal("1", Status(program.Run(exe, "-TEKLA -VER:2023.0 LS APS").output)["LS"]);
			}
		}

		[Fact]
		public void TeklaRegistrationKeepsTheUsersSubfoldersOfTheMacroFolder()
		{
			using (var program = new LinkProgram())
			{
				string exe = program.CopyProgram(Exe);
				File.WriteAllText(Path.Combine(Path.GetDirectoryName(exe), "PrideZa.TeklaStructures.Plugin2023.exe"), "");
				System.Environment.SetEnvironmentVariable("MONO_IOMAP", "all");

				string envRoot = Path.Combine(program.Home, "TeklaEnv");
				string macros = Path.Combine(envRoot, "2023.0", "Environments", "default", "macros", "modeling");
				string userMacros = Path.Combine(macros, "mine");
				Directory.CreateDirectory(userMacros);
				File.WriteAllText(Path.Combine(userMacros, "usermacro.cs"), "kept");
				program.SetKey("HKLM", @"SOFTWARE\Trimble\Tekla Structures Environments\2023.0\setup\Common", "EnvDir", envRoot);

				program.Run(exe, "-TEKLA -VER:2023.0");
				Assert.True(File.Exists(Path.Combine(userMacros, "usermacro.cs")));
			}
		}

		/// <summary>
		/// -REVIT -VER:2024 writes the add-in manifest into the host's add-in folder for all users
		/// (CommonApplicationData\Autodesk\Revit\AddIns\2024: /usr/share under Mono), adds the System.Memory
		/// redirect to the host's Revit.exe.config; LS reads the manifest back; -REVIT_RM removes it.
		/// </summary>
		[Fact]
		public void RevitWritesAndRemovesTheAddInManifest()
		{
			using (var program = new LinkProgram())
			{
				string exe = program.CopyProgram(Exe);
				string plugin = Path.Combine(Path.GetDirectoryName(exe), "PrideZa.Revit2024.dll");
				File.WriteAllText(plugin, "");
				System.Environment.SetEnvironmentVariable("MONO_IOMAP", "all");

				// no host: both 0 (the uninstall key is missing)
				var status = Status(program.Run(exe, "-REVIT -VER:2024 LS APS").output);
				Assert.Equal(("0", "0"), (status["APS"], status["LS"]));

				string revit = Path.Combine(program.Home, "Revit 2024") + "/";
				Directory.CreateDirectory(revit);
				File.WriteAllText(revit + "Revit.exe.config", "<configuration><runtime /></configuration>");
				SetValues(program, RevitKey, "DisplayName", "Autodesk Revit 2024", "InstallLocation", revit);

				if (RunOverShare(program, "true", "") == null)
				{
					// no mount namespace here: the run is followed up to the manifest's folder, absent
					var failed = program.Run(exe, "-REVIT -VER:2024");
					Assert.Contains("/usr/share/Autodesk/Revit/AddIns/2024/AlnoRix.addin", failed.error);
					return;
				}
				string addIns = Path.Combine(program.Home, "share-upper", "Autodesk", "Revit", "AddIns", "2024");
				Directory.CreateDirectory(addIns);

				status = Status(RunOverShare(program, exe, "-REVIT -VER:2024 LS APS").Value.output);
				Assert.Equal(("1", "0"), (status["APS"], status["LS"]));

				RunOverShare(program, exe, "-REVIT -VER:2024");
				string manifest = File.ReadAllText(Path.Combine(addIns, "AlnoRix.addin"));
				Assert.Contains("<Assembly>" + plugin + "</Assembly>", manifest);
				Assert.Contains("<FullClassName>PrideZa.Revit.ConnectionAddPanel</FullClassName>", manifest);
				Assert.Contains("System.Memory", File.ReadAllText(revit + "Revit.exe.config"));
				Assert.Equal("1", Status(RunOverShare(program, exe, "-REVIT -VER:2024 LS APS").Value.output)["LS"]);

				RunOverShare(program, exe, "-REVIT_RM -VER:2024");
				Assert.False(File.Exists(Path.Combine(addIns, "AlnoRix.addin")));
			}
		}
	}
}
