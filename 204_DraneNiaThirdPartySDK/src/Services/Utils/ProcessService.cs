using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Under Mono a managed program runs as the "mono" process, so a program that is not found by
    /// its process name is looked for among the mono processes by the assembly on their command
    /// line.
    /// </summary>
    internal sealed class ProcessService : IProcessService
    {
        public int GetProcessIdByName(string processName)
        {
            var process = Process.GetProcessesByName(processName).FirstOrDefault(p => Matches(p, _ => !p.HasExited))
                ?? Process.GetProcesses().FirstOrDefault(p => Matches(p, _ => p.ProcessName.StartsWith("mono", StringComparison.Ordinal) && RunsAssembly(p, processName)));
            return process?.Id ?? -1;
        }

        /// <summary>A process that exits while it is looked at tells nothing more (InvalidOperationException): it is skipped.</summary>
        private static bool Matches(Process process, Func<Process, bool> test)
        {
            try
            {
                return test(process);
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        private static bool RunsAssembly(Process process, string processName)
        {
            try
            {
                string commandLine = File.ReadAllText($"/proc/{process.Id}/cmdline");
                return commandLine.Split('\0').Skip(1).Any(arg => string.Equals(Path.GetFileNameWithoutExtension(arg), processName, StringComparison.OrdinalIgnoreCase) && arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        public Process Start(ProcessStartInfo startInfo)
        {
            return Process.Start(startInfo);
        }

        public bool IsProcessExecuting(Process process)
        {
            try
            {
                return process != null && !process.HasExited;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        public void Kill(Process process)
        {
            if (IsProcessExecuting(process))
            {
                process.Kill();
                process.WaitForExit(5000);
            }
        }
    }
}
