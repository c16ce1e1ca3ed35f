using System;
using System.Diagnostics;
using System.Linq;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    internal sealed class ProcessService : IProcessService
    {
        public int GetProcessIdByName(string processName)
        {
            var process = Process.GetProcessesByName(processName).FirstOrDefault(p => !p.HasExited);
            return process?.Id ?? -1;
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
