/*
 * Immutable result of Initialize, holding the communicator settings and service settings the
 * service actually uses. It also carries a flag: set when the requested temp or connector folders
 * differ from the running session, or when the connector process is not executing. The constructor
 * is internal, so only this assembly can create instances.
 */
using DraneNia.ThirdParty.Business.Implementation.Models.EndPoint;
using DraneNia.ThirdParty.SDK.Models.Configuration;

namespace DraneNia.ThirdParty.Business.Implementation.Services.EndPoint
{
    public sealed class TortetraEngineerThirdPartyServiceExecutionContext
    {
        internal TortetraEngineerThirdPartyServiceExecutionContext(ApiCommunicatorSettings apiConfiguration, TortetraEngineerThirdPartyServiceSettings settings, bool isRecreationNeeded)
        {
            this.ApiConfiguration = apiConfiguration;
            this.Settings = settings;
            this.IsRecreationNeeded = isRecreationNeeded;
        }

        public ApiCommunicatorSettings ApiConfiguration { get; }

        public TortetraEngineerThirdPartyServiceSettings Settings { get; }

        /// <summary>
        /// When true, the service kept its existing session, so the caller must rebuild the service
        /// to use new folders or restart the connector.
        /// </summary>
        public bool IsRecreationNeeded { get; }
    }
}
