using System.Diagnostics;
using System.IO;
using GALVENO.K2Solver;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// The K2 solver wrapper (GALVENO.K2Solver, part 181) as its callers use it: start the solver
    /// on the model's input file, wait, read what it wrote. The solver is the stand-in
    /// stubs/K2Solver/k2fem64.exe, copied next to Parts.dll.
    /// </summary>
    public class K2SolverRunnerTests
    {
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "k2run." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void EnsureExecutable()
        {
            string exe = Path.Combine(Path.GetDirectoryName(typeof(SolverRunner).Assembly.Location), "k2fem64.exe");
            Assert.True(File.Exists(exe), exe);
            if (!OperatingSystem.IsWindows())
                File.SetUnixFileMode(exe, File.GetUnixFileMode(exe) | UnixFileMode.UserExecute);
        }

        [Fact]
        public void Solver_runs_on_the_input_file_of_the_task_and_gets_the_pipe()
        {
            EnsureExecutable();
            string dir = NewFolder();
            try
            {
                string nas = Path.Combine(dir, "SolverFile.nas");
                File.WriteAllText(nas, "GRID 1 0 0 0\n");
                var task = new FemSolverServiceTask { CalcCaseId = 1, SolverInputFile = nas };
                Assert.Equal(SolverTaskStatus.StatusFlags.NotStarted, task.SolverTaskStatus.CurrentStatus);

                using (Process p = SolverRunner.SolverProcess(task.SolverInputFile, false, "fem-1"))
                {
                    task.SolverTaskStatus.CurrentStatus = SolverTaskStatus.StatusFlags.InProgress;
                    Assert.True(p.WaitForExit(30000));
                    Assert.Equal(0, p.ExitCode);
                }
                task.SolverTaskStatus.CurrentStatus = SolverTaskStatus.StatusFlags.Finished;

                string log = File.ReadAllText(nas + ".log");
                Assert.Contains("input=SolverFile.nas", log);
                Assert.Contains(@"-pipe \\.\pipe\fem-1", log);
                Assert.True(File.Exists(Path.Combine(dir, "SolverFile.err")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Model_names_the_input_file_and_a_missing_one_fails_the_run()
        {
            EnsureExecutable();
            string dir = NewFolder();
            try
            {
                string inputNoExt = Path.Combine(dir, "Case2");
                File.WriteAllText(inputNoExt + ".nas", "GRID 1 0 0 0\n");
                using (Process p = SolverRunner.SolverProcess(inputNoExt + ".nas", false))
                {
                    Assert.True(p.WaitForExit(30000));
                    Assert.Equal(0, p.ExitCode);
                }
                Assert.DoesNotContain("-pipe", File.ReadAllText(inputNoExt + ".nas.log"));

                using (Process p = SolverRunner.SolverProcess(Path.Combine(dir, "Missing.nas"), false))
                {
                    Assert.True(p.WaitForExit(30000));
                    Assert.Equal(2, p.ExitCode);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
