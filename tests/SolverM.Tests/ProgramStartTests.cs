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
        static string SolverMDll()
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
    }
}
