using DraneNia.ThirdParty.SDK.Models.Configuration;
using System.Diagnostics;
using System.IO;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Utils
{
    /// <summary>
    /// Session folders go to &lt;temp&gt;/ThirdPartyLink/&lt;session&gt;, where a third party application
    /// that registers itself looks for the newest one. The settings name this process as the
    /// communicator.
    /// </summary>
    internal sealed class EndPointPathMaker : IEndPointPathMaker
    {
        public DirectoryInfo CreateSessionDirectory(string tempFolderFullPath, string sessionName)
        {
            return Directory.CreateDirectory(Path.Combine(tempFolderFullPath, "ThirdPartyLink", sessionName));
        }

        public ApiCommunicatorSettings CreateApiCommunicatorSettings(DirectoryInfo sessionDirectory)
        {
            return new ApiCommunicatorSettings(Path.Combine(sessionDirectory.FullName, "Read"), Path.Combine(sessionDirectory.FullName, "Write"), Path.Combine(sessionDirectory.FullName, "Temp"), Process.GetCurrentProcess().Id);
        }

        public string DeterminePathForConnectorSettings(ApiCommunicatorSettings settings)
        {
            return Path.Combine(settings.TempFolder, "ThirdPartyConnectorSettings.json");
        }

        public string CreateRootWorkingDirectoryForThirdPartyApplication(DirectoryInfo sessionDirectory, string thirdPartyName)
        {
            return Directory.CreateDirectory(Path.Combine(sessionDirectory.FullName, "ThirdParties", thirdPartyName)).FullName;
        }
    }
}
