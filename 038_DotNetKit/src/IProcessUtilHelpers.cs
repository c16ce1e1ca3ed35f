/*
 * Wraps process tasks: the current process id, whether a Ts process with a given id runs, a free
 * port, and starting a file.
 */
using DotNetKit.Env;
using System.Diagnostics;

namespace DotNetKit
{
    public interface IProcessUtilHelpers
    {
        int GetCurrentProcessId();
        bool IsTsProcessRunning(string pid);
        string GetNextFreePort();
        Process Start(string fileName);
    }
}
