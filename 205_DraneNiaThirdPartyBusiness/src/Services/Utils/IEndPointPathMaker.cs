using DraneNia.ThirdParty.SDK.Models.Configuration;
using System.IO;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Utils
{
    /// <summary>
    /// The folder layout of the host-side end point: one session folder per start under
    /// &lt;temp&gt;/ThirdPartyLink, with its Read, Write and Temp folders and the working folders of
    /// the third party applications.
    /// </summary>
    public interface IEndPointPathMaker
    {
        DirectoryInfo CreateSessionDirectory(string tempFolderFullPath, string sessionName);

        ApiCommunicatorSettings CreateApiCommunicatorSettings(DirectoryInfo sessionDirectory);

        string DeterminePathForConnectorSettings(ApiCommunicatorSettings settings);

        string CreateRootWorkingDirectoryForThirdPartyApplication(DirectoryInfo sessionDirectory, string thirdPartyName);
    }
}
