using DraneNia.ThirdParty.SDK.Models.Commands;
using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Models.Api
{
    /// <summary>
    /// An <see cref="ApiCommand"/> of a third party application as the connector passes it on to
    /// Tortetra Engineer, with the id of the application that sent it.
    /// </summary>
    public sealed class ApiEndPointCommand : ApiBase
    {
        public ApiEndPointCommand(Guid thirdPartyId, ApiCommand api)
        {
            this.ThirdPartyId = thirdPartyId;
            this.Api = api;
        }

        [JsonProperty("third-party-id")]
        public Guid ThirdPartyId { get; private set; }

        [JsonProperty("api")]
        public ApiCommand Api { get; private set; }
    }
}
