using DraneNia.ThirdParty.SDK.ADM.Models;
using System.IO;
using System.Threading;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    /// <summary>
    /// Has Tortetra Engineer take a SAF file in (whole model or a part of it) and waits for its
    /// answer; false when none came in time.
    /// </summary>
    public interface ISAFToSENService
    {
        bool HasSentSafFileToTortetraEngineer(FileInfo safFile, ManualResetEvent waitForRunningCommandEvent, ThirdPartySdkAdmConfiguration configuration);

        bool HasSentPartialSafFileToTortetraEngineer(FileInfo safFile, ManualResetEvent waitForRunningCommandEvent, ThirdPartySdkAdmConfiguration configuration);
    }
}
