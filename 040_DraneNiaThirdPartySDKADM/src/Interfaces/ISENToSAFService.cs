using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using System.IO;
using System.Threading;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    /// <summary>
    /// Has Tortetra Engineer export its model (or the selection) as a SAF file in the temp folder.
    /// </summary>
    public interface ISENToSAFService
    {
        FileInfo GetSAFFromTortetraEngineer(ManualResetEvent waitForRunningCommandEvent, ApiCommunicatorSettings thirdPartySdkConfiguration, ThirdPartySdkAdmConfiguration configuration);

        FileInfo GetSelectionAsSAFFromTortetraEngineer(ManualResetEvent waitForRunningCommandEvent, ApiCommunicatorSettings thirdPartySdkConfiguration, ThirdPartySdkAdmConfiguration configuration);
    }
}
