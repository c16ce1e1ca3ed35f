using System.Diagnostics;
using DraneNia.ThirdParty.SDK.Models.Configuration;

namespace DraneNia.ThirdParty.Business.Implementation.Services.EndPoint
{
    /// <summary>
    /// Starts the connector executable on a session's communicator settings.
    /// </summary>
    public interface IThirdPartyConnectorStarter
    {
        Process Start(ApiCommunicatorSettings config, string thirdPartyDllFullPath, bool shouldHideWindow);

        Process Start(ApiCommunicatorSettings settings, string thirdPartyConnectorExecutableFolder);
    }
}
