using System.Diagnostics;
using System.IO;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// The window start of the built SolverM program under Xvfb (.ci/run installs xvfb and x11-utils):
    /// started on frame2 with -caller FEM, the manager's hub opens the Avalonia progress window
    /// ("Solution Progress") before the run goes on; the X server lists it. The run then goes through
    /// under it and the program ends with 0.
    /// </summary>
    public class WindowStartTests
    {
        [Fact]
        public void Window_start_with_caller_FEM_opens_the_progress_window_under_Xvfb()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smwin" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.xml");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"), input);
            // Xvfb picks a free display itself and writes its number to stdout (-displayfd 1).
            var xpsi = new ProcessStartInfo("Xvfb") { RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string a in new[] { "-displayfd", "1", "-screen", "0", "1280x1024x24", "-nolisten", "tcp" }) xpsi.ArgumentList.Add(a);
            using var x = Process.Start(xpsi);
            x.StandardError.ReadToEndAsync();
            string display = ":" + x.StandardOutput.ReadLine().Trim();
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            psi.Environment["DISPLAY"] = display;
            foreach (string a in new[] { ProgramStartTests.SolverMDll(), "-input_file", input, "-caller", "FEM" }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            p.StandardError.ReadToEndAsync();
            var output = p.StandardOutput.ReadToEndAsync();
            bool shown = false, ended = false;
            var sw = Stopwatch.StartNew();
            try
            {
                while (!shown && !p.HasExited && sw.Elapsed.TotalSeconds < 120)
                {
                    var wpsi = new ProcessStartInfo("xwininfo", "-root -tree") { RedirectStandardOutput = true };
                    wpsi.Environment["DISPLAY"] = display;
                    using var w = Process.Start(wpsi);
                    shown = w.StandardOutput.ReadToEnd().Contains("\"Solution Progress\": (\"dotnet\" \"SolverM\")");
                    w.WaitForExit();
                    if (!shown) Thread.Sleep(50);
                }
                // the run goes on under the window (mesh, matrices, analysis) and ends, closing it
                ended = shown && p.WaitForExit(120000);
            }
            finally
            {
                if (!p.HasExited) p.Kill(true);
                x.Kill();
            }
            Assert.True(shown, "no progress window was listed by the X server");
            Assert.True(ended);
            Assert.Equal(0, p.ExitCode);
            // every message the hub passed on was one the window knows
            Assert.DoesNotContain("ProcessMessage in UI problem", output.Result);
        }
    }
}
