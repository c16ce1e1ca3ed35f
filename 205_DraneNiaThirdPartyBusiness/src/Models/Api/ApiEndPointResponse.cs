using DraneNia.ThirdParty.Business.Implementation.Models.Input;
using DraneNia.ThirdParty.SDK.Models.Commands;
using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Models.Api
{
    /// <summary>
    /// What Tortetra Engineer sends the connector for one third party application: here, start it
    /// with the given communication data.
    /// </summary>
    public sealed class ApiEndPointResponse : ApiBase
    {
        public ApiEndPointResponse(Guid thirdPartyId, ThirdPartyCommunicatorInput thirdPartyCommunicatorInput)
        {
            this.ThirdPartyId = thirdPartyId;
            this.ThirdPartyCommunicatorInput = thirdPartyCommunicatorInput;
            this.Type = ApiEndPointResponseType.StartThirdPartyApplication;
        }

        [JsonProperty("third-party-id")]
        public Guid ThirdPartyId { get; private set; }

        [JsonProperty("type")]
        public ApiEndPointResponseType Type { get; private set; }

        [JsonProperty("third-party-communicator-input")]
        public ThirdPartyCommunicatorInput ThirdPartyCommunicatorInput { get; private set; }
    }
}
