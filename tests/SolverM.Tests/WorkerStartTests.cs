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
    /// TcpListener on 127.0.0.1. The native engine is the stand-in SolveLib64.dll (stubs/SolveLib64),
    /// built beside SolverM.dll and found through -prg_dir: it reports the end once and returns 0.
    /// </summary>
    public class WorkerStartTests
    {
        [Fact]
        public void Worker_runs_the_engine_reports_the_end_to_the_manager_and_writes_its_result()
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
                "-work_dir", dir, "-prg_dir", Path.GetDirectoryName(dll), "-no_dlg", "0", "-solved", "0", "-expect_calculation_state", "ON",
                "-lang", "CSY", "-spec", "solver", "-scale_progress", "0:1", "-guid", Guid.NewGuid().ToString(),
                "-ip_adress", "127.0.0.1", "-port", port.ToString() })
                psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEndAsync();
            var accept = listener.AcceptTcpClientAsync();
            Assert.True(accept.Wait(120000), "the worker did not connect to the manager");
            using var c = accept.Result;
            // Framed messages (4-byte length + UTF-8 JSON) until the worker closes the connection.
            var messages = new List<string>();
            c.ReceiveTimeout = 120000;
            var stream = c.GetStream();
            byte[] head = new byte[4];
            while (ReadAll(stream, head))
            {
                byte[] body = new byte[BitConverter.ToInt32(head, 0)];
                Assert.True(ReadAll(stream, body));
                messages.Add(System.Text.Encoding.UTF8.GetString(body));
            }
            Assert.True(p.WaitForExit(120000));
            listener.Stop();
            // The engine's one end report reached the manager as the task's end message.
            Assert.Single(messages);
            Assert.StartsWith("{\"end_of_calculation\":{", messages[0]);
            Assert.Equal(0, p.ExitCode);
            Assert.Equal("0", File.ReadAllText(Path.Combine(dir, "frame2.E$$")).Trim());
        }

        internal static bool ReadAll(Stream s, byte[] b)
        {
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) == 0) return false;
            return true;
        }
    }
}
