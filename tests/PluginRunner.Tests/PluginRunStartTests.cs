using System.Diagnostics;
using Xunit;

namespace PluginRunner.Tests
{
    /// <summary>
    /// The runner started by the example Checkbot host (stubs/CheckbotHost) for 041's plug-in in
    /// Parts.dll, as the host starts it (--port, --class, --communication, --path).
    /// </summary>
    public class PluginRunStartTests
    {
        private static string Output(string project, string assembly)
        {
            string dir = AppContext.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Parts.slnx")))
                dir = Path.GetDirectoryName(dir);
            string tfm = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory + "x"));
            string config = Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(AppContext.BaseDirectory + "x")));
            return Path.Combine(dir, project, "bin", config, tfm, assembly);
        }

        private static (int exitCode, string output, string runnerLog) RunHost(string className)
        {
            // the runner's log goes to <temp>/PrideZa/Logs: a temp folder of this run's own
            string temp = Path.Combine(Path.GetTempPath(), "prun" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(temp);
            string runner = Output("174_PrideZaPluginRunner", "PrideZa.PluginRunner.dll");
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string a in new[] { Output("stubs/CheckbotHost", "CheckbotHost.dll"), runner, Path.Combine(Path.GetDirectoryName(runner), "Parts.dll"), className, "", "20" })
                psi.ArgumentList.Add(a);
            psi.Environment["DisableIdeaTracking"] = "1";
            psi.Environment["TMPDIR"] = temp;
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(60000));
            string log = Path.Combine(temp, "PrideZa", "Logs", "CheckbotPluginRunner.log");
            return (p.ExitCode, output + err.Result, File.Exists(log) ? File.ReadAllText(log) : "");
        }

        /// <summary>
        /// The runner connects with the host's communication id, sends the launch request naming
        /// the plug-in class, and creates and starts 041's plug-in. The plug-in's browser form is
        /// WinForms, which .NET 10 does not have on Linux: the plug-in thread ends with the missing
        /// System.Windows.Forms and the runner with -2 (its "plug-in crashed" code). Its posting is
        /// tested under Mono (tests/EltezaPECheckbotPlugin).
        /// </summary>
        [Fact]
        public void Host_starts_the_runner_which_launches_041s_plugin()
        {
            var (exitCode, output, log) = RunHost("Elteza.PE.Checkbot.Plugin.EltezaCheckbotClient");
            Assert.Contains("\"Type\":\"Hello\",\"CommunicationId\":\"", output);
            Assert.Contains("\"Type\":\"Launch\"", output);
            Assert.Contains("\"ClassName\":\"Elteza.PE.Checkbot.Plugin.EltezaCheckbotClient\"", output);
            Assert.Contains("Plugin Elteza.PE.Checkbot.Plugin.EltezaCheckbotClient created", log);
            Assert.Contains("Plugin thread started", log);
            Assert.Contains("'System.Windows.Forms,", log);
            Assert.Equal(254, exitCode);
        }
    
        /// <summary>Without the host's arguments the runner connects nowhere and ends with -1.</summary>
        [Fact]
        public void Runner_without_its_arguments_ends_with_minus_1()
        {
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
            psi.ArgumentList.Add(Output("174_PrideZaPluginRunner", "PrideZa.PluginRunner.dll"));
            psi.ArgumentList.Add("--port");
            psi.ArgumentList.Add("1");
            psi.Environment["DisableIdeaTracking"] = "1";
            psi.Environment["TMPDIR"] = Path.GetTempPath();
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(60000));
            Assert.Equal(255, p.ExitCode);
        }
    }
}
