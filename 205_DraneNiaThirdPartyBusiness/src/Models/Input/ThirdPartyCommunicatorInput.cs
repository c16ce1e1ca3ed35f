using Newtonsoft.Json;
using System;

namespace DraneNia.ThirdParty.Business.Implementation.Models.Input
{
    /// <summary>
    /// What the connector needs to start a third party application and exchange with it: the
    /// executable, and the working folder that gets its Read, Write and Temp folders.
    /// </summary>
    public sealed class ThirdPartyCommunicatorInput
    {
        public ThirdPartyCommunicatorInput(Guid thirdPartyId, string exeFullPath, string thirdPartyName, string workingDirectory)
        {
            this.ThirdPartyId = thirdPartyId;
            this.ExeFullPath = exeFullPath;
            this.ThirdPartyName = thirdPartyName;
            this.WorkingDirectory = workingDirectory;
        }

        [JsonProperty("third-party-id")]
        public Guid ThirdPartyId { get; private set; }

        [JsonProperty("exe-full-path")]
        public string ExeFullPath { get; private set; }

        [JsonProperty("third-party-name")]
        public string ThirdPartyName { get; private set; }

        [JsonProperty("working-directory")]
        public string WorkingDirectory { get; private set; }

        [JsonProperty("additional-command-line-params")]
        public string AdditionalCommandLineParams { get; set; }
    }
}
