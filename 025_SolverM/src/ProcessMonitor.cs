using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using SolverMc;

namespace SolverM
{
    /// <summary>
    /// Runs one solver process and watches it: its exit value, its run and processor times and
    /// the most memory it used go into the process properties.
    /// </summary>
    public class ProcessMonitor
    {
        /// <summary>The process itself (PARENT) or the process with the processes it started (TREE).</summary>
        public enum eProcessType { PARENT, TREE }

        private readonly bool showMsgBox;
        private readonly ProcessProperties properties;
        private Process process;
        private DateTime start;

        public ProcessMonitor(bool showMsgBox, ProcessProperties properties)
        {
            this.showMsgBox = showMsgBox;
            this.properties = properties ?? new ProcessProperties();
        }

        /// <summary>
        /// Starts the program with the arguments in the working directory. A program that is not
        /// there leaves the process unstarted (status NO_PROCESS, exit code MISSING).
        /// </summary>
        public void CreateProcess(string fileName, string arguments, string workingDirectory)
        {
            properties.process_status = ProcessProperties.eProcessStatus.TO_PROCESS;
            if (!File.Exists(fileName))
            {
                properties.process_status = ProcessProperties.eProcessStatus.NO_PROCESS;
                properties.process_exit_code = ProcessProperties.eProcessExitCode.MISSING;
                string text = fileName + " not found!";
                Log.Error(text);
                if (showMsgBox) MessageBox.Show(text);
                return;
            }
            ProcessStartInfo psi = new ProcessStartInfo(fileName, arguments)
            {
                WorkingDirectory = workingDirectory,
                UseShellExecute = false,
                CreateNoWindow = true,
            };
            start = DateTime.Now;
            process = Process.Start(psi);
            properties.process_status = ProcessProperties.eProcessStatus.START;
            Log.Debug("Process started: {file} {args}", fileName, arguments);
        }

        /// <summary>
        /// Waits for the process to end (with a timeout in milliseconds; 0 waits without limit)
        /// and records how it went. A process that outlives the timeout is killed (TIMEOUT).
        /// </summary>
        public async Task<ProcessProperties> ProcessWaitForExit(eProcessType type, int timeout)
        {
            if (process == null) return properties;
            using (CancellationTokenSource cts = timeout > 0 ? new CancellationTokenSource(timeout) : new CancellationTokenSource())
            {
                Task wait = process.WaitForExitAsync(cts.Token);
                // The peak memory is sampled while the process runs.
                while (!wait.IsCompleted)
                {
                    Sample();
                    await Task.WhenAny(wait, Task.Delay(200)).ConfigureAwait(false);
                }
                try
                {
                    await wait.ConfigureAwait(false);
                }
                catch (OperationCanceledException)
                {
                    try { process.Kill(type == eProcessType.TREE); } catch (InvalidOperationException) { }
                    process.WaitForExit();
                    properties.process_exit_code = ProcessProperties.eProcessExitCode.TIMEOUT;
                }
            }
            properties.process_status = ProcessProperties.eProcessStatus.END;
            properties.process_exit_value = process.ExitCode;
            properties.total_process_time = DateTime.Now - start;
            try { properties.total_processor_time = process.TotalProcessorTime; } catch (InvalidOperationException) { }
            if (properties.process_exit_code != ProcessProperties.eProcessExitCode.TIMEOUT)
            {
                // Exit values 0 and 1 are the solver's normal ends; any other means it broke down.
                properties.process_exit_code = process.ExitCode == 0 || process.ExitCode == 1
                    ? ProcessProperties.eProcessExitCode.OK
                    : ProcessProperties.eProcessExitCode.CRASH;
            }
            process.Dispose();
            process = null;
            return properties;
        }

        private void Sample()
        {
            try
            {
                process.Refresh();
                if (!process.HasExited)
                    properties.max_working_ram = Math.Max(properties.max_working_ram, process.PeakWorkingSet64 > 0 ? process.PeakWorkingSet64 : process.WorkingSet64);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
