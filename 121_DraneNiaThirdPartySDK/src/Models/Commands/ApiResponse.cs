/*
 * Pairs a response's ApiResponseInfo with the ApiCommand it answers. The JSON holds only the info
 * and command-source objects. The convenience properties below read through Info and are ignored
 * by the serializer, so nothing is written twice.
 */
using Newtonsoft.Json;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public sealed class ApiResponse : ApiBase
    {
        [JsonIgnore]
        public const string FileStart = "api_response_";

        internal ApiResponse(ApiResponseInfo info, ApiCommand source)
        {
            this.Info = info;
            this.Source = source;
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiResponse() : this(ApiResponseInfo.CreateDefault(), ApiCommand.CreateDefault())
        {

        }

        internal static ApiResponse CreateDefault()
        {
            return new ApiResponse();
        }

        [JsonProperty("info")]
        public ApiResponseInfo Info { get; private set; }


        /// <summary>
        /// Command
        /// </summary>
        [JsonProperty("command-source")]
        public ApiCommand Source { get; private set; }

        /// <summary>
        /// Project back-up folder,
        /// NOT included in the serialization
        /// </summary>
        [JsonIgnore]
        public string ProjectBackUpFolder { get { return this.Info.ProjectBackUpFolder; } }

        /// <summary>
        /// Reads Info on every access, so it reflects any change made to Info.Status after
        /// construction.
        /// </summary>
        [JsonIgnore]
        public ApiResponseStatus Status { get { return this.Info.Status; } }

        [JsonIgnore]
        public string Message { get { return this.Info.Message; } }
    }
}
