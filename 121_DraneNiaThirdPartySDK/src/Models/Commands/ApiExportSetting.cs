/*
 * Wraps a single export flag under the JSON key one-beam-neighborhood-strategy. Both the
 * serialization constructor and CreateDefault set it to false, and Json.NET overwrites it when the
 * key is present.
 */
using Newtonsoft.Json;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public sealed class ApiExportSetting
    {
        public ApiExportSetting(bool oneBeamNeighborhoodStrategy)
        {
            this.IsOneBeamNeighborhoodStrategy = oneBeamNeighborhoodStrategy;
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiExportSetting() : this(false)
        {

        }

        internal static ApiExportSetting CreateDefault()
        {
            return new ApiExportSetting();
        }

        //Synchro strategy Or By one beam neighborhood strategy
        [JsonProperty("one-beam-neighborhood-strategy")]
        public bool IsOneBeamNeighborhoodStrategy { get; internal set; }

    }
}
