/*
 * Holds result-export options and two id lists for a command, serialized under kebab-case keys.
 * The constructor copies both lists with ToList, so later changes to the caller's lists do not
 * reach this object, and passing null for either list throws ArgumentNullException.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public sealed class ApiResultSetting
    {
        public ApiResultSetting(bool isExportResults,
            bool isReadDangerousCombinations,
            bool isExportInternalForces1D,
            bool isExportInternalForces2DOnEdge,
            IList<string> loadElements,
            IList<string> elements1DIds)
        {
            this.IsExportInternalForces1D = isExportInternalForces1D;
            this.IsExportInternalForces2DOnEdge = isExportInternalForces2DOnEdge;
            this.IsReadDangerousCombinations = isReadDangerousCombinations;
            this.IsExportResults = isExportResults;
            this.LoadElements = loadElements.ToList();
            this.Elements1DIds = elements1DIds.ToList();
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiResultSetting() : this(false, true, true, true, new List<string>(), new List<string>())
        {

        }
        /// <summary>
        /// These defaults are shared with deserialization: results are not exported, dangerous
        /// combinations are read, 1D internal forces and 2D edge forces are exported, and both id
        /// lists are empty.
        /// </summary>
        internal static ApiResultSetting CreateDefault()
        {
            return new ApiResultSetting();
        }


        [JsonProperty("is-result-export")]
        public bool IsExportResults { get; internal set; }

        [JsonProperty("is-export-internal-forces-oneD")]
        public bool IsExportInternalForces1D { get; internal set; }

        [JsonProperty("is-export-internal-forces-2d-on-edge")]
        public bool IsExportInternalForces2DOnEdge { get; internal set; }

        [JsonProperty("elements-load-ids")]
        public IReadOnlyList<string> LoadElements { get; private set; }

        [JsonProperty("elements-oneD-ids")]
        public IReadOnlyList<string> Elements1DIds { get; private set; }

        /// <summary>
        /// Unlike the three export flags, whose setters are internal, this flag can be set only by
        /// the constructor or the serializer.
        /// </summary>
        [JsonProperty("read-dangerous-combinations")]
        public bool IsReadDangerousCombinations { get; private set; }
    }
}
