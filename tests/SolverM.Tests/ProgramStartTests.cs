using System.Diagnostics;
using System.IO;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// The built SolverM program (025_SolverM) started headless as a calling program starts it,
    /// here without an input file: the manager cannot set up its working folder and ends with 1.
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
    
        [Fact]
        public void Headless_start_on_frame2_loads_the_static_analysis_task_and_stops_without_a_mesh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smrun" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.xml");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"), input);
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { SolverMDll(), "-input_file", input, "-caller", "RFEM" }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
            Assert.True(File.Exists(Path.Combine(dir, "Info", "frame2.VER")));
            string log = File.ReadAllText(Path.Combine(dir, "frame2.sm_log"), System.Text.Encoding.Unicode);
            Assert.Contains("loaded with 1 tasks.", log);
            // No task_mesh_generation and no mesh files: the RAM estimate of the analysis task reads vd.mesh (null).
            Assert.Contains("NullReferenceException", log);
            Assert.Contains("MinorTask.RequiredRam", log);
        }
    }
}
