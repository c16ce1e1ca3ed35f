using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SolverMc;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// The built SolverM program (025_SolverM) started headless as a calling program starts it.
    /// </summary>
    public class ProgramStartTests
    {
        internal static string SolverMDll()
        {
            string dir = AppContext.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Parts.slnx")))
                dir = Path.GetDirectoryName(dir);
            string tfm = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory + "x"));
            string config = Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(AppContext.BaseDirectory + "x")));
            return Path.Combine(dir, "025_SolverM", "bin", config, tfm, "SolverM.dll");
        }

        [Fact]
        public void Headless_start_without_input_file_ends_with_1()
        {
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            psi.ArgumentList.Add(SolverMDll());
            psi.ArgumentList.Add("-caller");
            psi.ArgumentList.Add("RFEM");
            using var p = Process.Start(psi);
            string err = p.StandardError.ReadToEndAsync().Result;
            p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(1, p.ExitCode);
            Assert.Contains("Unable to define working directory!", err);
        }
    
        /// <summary>
        /// The calling program stood in on 127.0.0.1: it starts the run with its address
        /// (-ipaddress/-port, so the manager waits for it), connects to the manager's server and
        /// takes the framed messages (4-byte length + UTF-8 JSON) until the manager quits. The run
        /// meshes (stand-in GenX.dll), starts its worker (Solver64.exe -caller MANAGER) on the
        /// stand-in engine SolveLib64.dll and writes the result file that 078 reads.
        /// </summary>
        [Fact]
        public void Headless_run_on_frame2_with_its_caller_ends_with_0_and_writes_results()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smrun" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.xml");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"), input);
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { SolverMDll(), "-input_file", input, "-caller", "RFEM", "-ipaddress", "127.0.0.1", "-port", port.ToString() })
                psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEndAsync();
            TcpClient caller = null;
            for (int i = 0; caller == null; i++)
            {
                var c = new TcpClient();
                try { c.Connect(IPAddress.Loopback, port); caller = c; }
                catch (SocketException) when (i < 300) { c.Dispose(); Thread.Sleep(100); }
            }
            using var _ = caller;
            var messages = new List<string>();
            var stream = caller.GetStream();
            caller.ReceiveTimeout = 120000;
            byte[] head = new byte[4];
            while (WorkerStartTests.ReadAll(stream, head))
            {
                byte[] body = new byte[BitConverter.ToInt32(head, 0)];
                Assert.True(WorkerStartTests.ReadAll(stream, body));
                messages.Add(System.Text.Encoding.UTF8.GetString(body));
                if (messages[^1].StartsWith("{\"quiting\"")) break;
            }
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
            Assert.Equal("{\"quiting\":{\"result\":\"OK\"}}", messages[^1]);
            // The engine's result file of analysis 1, read by 078: the two beam elements of the mesh.
            Assert.True(SolverResultFile.TryRead(Path.Combine(dir, "RO_1", "frame2.RO000001"), out var r));
            Assert.Equal(1, r.analysisId);
            Assert.Equal(3, r.nodes.Count);
            Assert.True(Results.TryLoadResults1DINTERNAL_FORCE_1D(new List<string> { Path.Combine(dir, "RO_1", "frame2.RO000001") }, new List<int> { 1, 2 }, out var forces));
            Assert.Equal(2, forces.Count);
        }

        /// <summary>
        /// A JSON input is converted as the XML one is: one without tasks is rejected with the
        /// same message, not taken as an empty model.
        /// </summary>
        [Fact]
        public void Json_input_without_tasks_is_rejected_as_the_xml_one_is()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smjson" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.json");
            File.WriteAllText(input, "{\"structure\":{\"global_settings\":{\"project_name\":\"frame2\"}},\"tasks\":[],\"settings\":{\"number_of_cores\":1,\"version\":1}}");
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { SolverMDll(), "-input_file", input, "-caller", "RFEM" }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000));
            Assert.Contains("Missing any task at tasks.", output);
        }

        /// <summary>
        /// frame2 whose analysis takes a structure modification with a member subsoil factor on
        /// beam 2, which has no subsoil: the modification passes over the member and the run ends.
        /// </summary>
        [Fact]
        public void Headless_run_with_a_subsoil_modification_of_a_member_without_subsoil_ends_with_0()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smmod" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.xml");
            string xml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"))
                .Replace("<analyses xsi:type=\"analysis_static\" id=\"1\" settings=\"1\">", "<analyses xsi:type=\"analysis_static\" id=\"1\" settings=\"1\" structure_modification=\"1\">")
                .Replace("<settings ", "<structure_modifications id=\"1\"><member_subsoils xsi:type=\"member_subsoil_modification_factor\" refs=\"2\" translation_x_factor=\"0.5\" /></structure_modifications><settings ");
            File.WriteAllText(input, xml);
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { SolverMDll(), "-input_file", input, "-caller", "RFEM" }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEndAsync();
            bool ended = p.WaitForExit(120000);
            if (!ended) p.Kill(true);
            Assert.True(ended);
            Assert.Equal(0, p.ExitCode);
            Assert.True(SolverResultFile.TryRead(Path.Combine(dir, "RO_1", "frame2.RO000001"), out _));
        }
    }
}
