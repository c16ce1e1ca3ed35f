/*
 * Holds the ids of selected 0D, 1D and 2D structural elements as read-only lists copied from the
 * caller's lists. The serialization constructor and CreateDefault start with all three lists
 * empty.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    public sealed class ApiSelection
    {
        public ApiSelection(IList<string> structuralElements0DIds, IList<string> structuralElements1DIds, IList<string> structuralElements2DIds)
        {
            this.Elements0DIds = structuralElements0DIds.ToList();
            this.Elements1DIds = structuralElements1DIds.ToList();
            this.Elements2DIds = structuralElements2DIds.ToList();
        }

        /// <summary>
        /// Constructor for serialization
        /// </summary>
        [JsonConstructor]
        private ApiSelection() : this(new List<string>(), new List<string>(), new List<string>())
        {

        }

        internal static ApiSelection CreateDefault()
        {
            return new ApiSelection();
        }

        [JsonProperty("elements-zeroD-ids")]
        public IReadOnlyList<string> Elements0DIds { get; private set; }


        [JsonProperty("elements-oneD-ids")]
        public IReadOnlyList<string> Elements1DIds { get; private set; }

        [JsonProperty("elements-twoD-ids")]
        public IReadOnlyList<string> Elements2DIds { get; private set; }

        /// <summary>
        /// Builds a new list on each read, in the order 0D, 1D, 2D, and keeps duplicates. For
        /// example, 0D [a], 1D [b, c] and 2D [] give [a, b, c]. JSON ignores this property because
        /// it only combines the three stored lists.
        /// </summary>
        [JsonIgnore]
        public IReadOnlyList<string> All
        {
            get
            {
                return this.Elements0DIds.Concat(this.Elements1DIds).Concat(this.Elements2DIds).ToList();
            }
        }
    }
}
