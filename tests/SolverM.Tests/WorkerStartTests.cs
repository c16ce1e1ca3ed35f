using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// The worker child (-caller MANAGER) started as MinorTask.CreateCalcTaskNew starts it, on an
    /// EE$ file as Input.CreateEeFile writes it for frame2, with the manager's server stood in by a
    /// TcpListener on 127.0.0.1. The native engine SolveLib64.dll is not there: the worker connects,
    /// fails to load it and records the exception in the task's LOG_ERR and E$$ files.
    /// </summary>
    public class WorkerStartTests
    {
        [Fact]
        public void Worker_connects_to_the_manager_and_records_the_missing_engine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smwrk" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string ee = Path.Combine(dir, "frame2.EE$");
            File.WriteAllLines(ee, new[] { "NEXIS", "frame2", dir, dir, "0", "0" });
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            string dll = ProgramStartTests.SolverMDll();
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { dll, "-caller", "MANAGER", "-file_ee", ee, "-system", "NEXIS", "-name", "frame2",
                "-work_dir", dir, "-prg_dir", dir, "-no_dlg", "0", "-solved", "0", "-expect_calculation_state", "ON",
                "-lang", "CSY", "-spec", "solver", "-scale_progress", "0:1", "-guid", Guid.NewGuid().ToString(),
                "-ip_adress", "127.0.0.1", "-port", port.ToString() })
                psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEndAsync();
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(120000), "the worker did not connect to the manager");
            using var c = accept.Result;
            Assert.True(p.WaitForExit(120000));
            listener.Stop();
            // No engine ran, so no report came: the worker closed the connection without a message.
            Assert.Equal(0, c.GetStream().Read(new byte[4], 0, 4));
            Assert.Equal(1, p.ExitCode);
            Assert.StartsWith("9999 EXCEPTION", File.ReadAllText(Path.Combine(dir, "frame2.E$$")));
            Assert.Contains("SolveLib64.dll", File.ReadAllText(Path.Combine(dir, "frame2.LOG_ERR")));
        }
    }
}
