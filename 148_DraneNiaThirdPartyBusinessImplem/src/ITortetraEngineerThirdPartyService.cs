using System;
using System.Diagnostics;
using DraneNia.ThirdParty.Business.Implementation.Models.Api;
using DraneNia.ThirdParty.Business.Implementation.Models.EndPoint;
using DraneNia.ThirdParty.Business.Implementation.Models.Input;
using DraneNia.ThirdParty.SDK.Commands;

namespace DraneNia.ThirdParty.Business.Implementation.Services.EndPoint
{
    /// <summary>
    /// Tortetra Engineer's end point for third party applications: starts the connector, starts
    /// applications, and queues what they send until the host takes it.
    /// </summary>
    public interface ITortetraEngineerThirdPartyService : IDisposable
    {
        Process ThirdPartyConnectorProcess { get; }

        TortetraEngineerThirdPartyServiceExecutionContext Initialize(TortetraEngineerThirdPartyServiceSettings settings);

        bool StartExternalApp(string externalAppConfigurationJsonFile);

        bool StartExternalApp(ExternalAppConfig config);

        [Obsolete("Will be replaced by HasPendingMessages() when the old command infrastructure has been replaced with the new one completely")]
        bool HasPendingRequests();

        [Obsolete("Will be replaced by GetNextMessage() when the old command infrastructure has been replaced with the new one completely")]
        ApiEndPointCommand TryDequeue();

        [Obsolete("Will be replaced by SendResponse(IApiMessage) soon")]
        void Execute(ApiEndPointResponse response);

        bool HasPendingMessages();

        IApiMessage GetNextMessage();

        void SendResponse(IApiMessage message);
    }
}
