/*
 * Groups a design item's typology and manufacture, both created non-null by default.
 * Newtonsoft.Json handles Manufacture through ConcreteTypeConverter of ConManufacture.
 */
using PrideZa.ConDesignProposer.Common.Impl.Utilities;
using Newtonsoft.Json;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConDesignData
    {
        public ConTypology Typology { get; set; } = new ConTypology();
        [JsonConverter(typeof(ConcreteTypeConverter<ConManufacture>))]
        public ConManufacture Manufacture { get; set; } = new ConManufacture();

        public bool IsSeismicTemplate { get; set; }
    }
}
