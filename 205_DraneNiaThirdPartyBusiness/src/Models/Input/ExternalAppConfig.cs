using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Models.Input
{
    /// <summary>
    /// A third party application Tortetra Engineer can start, as read from its JSON file. Without
    /// an id the application gets one when it is first started.
    /// </summary>
    public sealed class ExternalAppConfig
    {
        [JsonProperty("third-party-id")]
        public Guid? ThirdPartyId { get; set; }

        [JsonProperty("third-party-name")]
        public string ThirdPartyName { get; set; }

        [JsonProperty("exe-full-path")]
        public string ExeFullPath { get; set; }

        [JsonProperty("additional-command-line-params")]
        public string AdditionalCommandLineParams { get; set; }
    }
}
