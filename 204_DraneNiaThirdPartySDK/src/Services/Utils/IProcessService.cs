using System.Diagnostics;

namespace DraneNia.ThirdParty.SDK.Services.Utils
{
    /// <summary>
    /// Finds, starts and stops the other programs of the exchange (the connector, the host).
    /// </summary>
    public interface IProcessService
    {
        /// <summary>
        /// Id of a running process of that name (without extension), or -1 when none runs.
        /// </summary>
        int GetProcessIdByName(string processName);

        Process Start(ProcessStartInfo startInfo);

        bool IsProcessExecuting(Process process);

        void Kill(Process process);
    }
}
