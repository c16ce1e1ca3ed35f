using DraneNia.ThirdParty.Business.Implementation.Models.Api;
using DraneNia.ThirdParty.SDK.Services.Communication;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Services.Communication
{
    /// <summary>
    /// Tortetra Engineer's side of the first protocol with the connector: reads the third parties'
    /// commands the connector passes on, writes the end point's responses.
    /// </summary>
    public interface IObsoleteCommunicatorForTortetraEngineerWithConnector : IApiCommunicator<ApiEndPointCommand, ApiEndPointResponse>
    {
        /// <summary>
        /// Raised when the connector reports that it has started.
        /// </summary>
        event EventHandler OnThirdPartyConnectorReady;
    }
}
