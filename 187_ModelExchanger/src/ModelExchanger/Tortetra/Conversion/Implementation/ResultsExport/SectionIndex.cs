/*
 * Holds a section length along an edge together with an index that starts null and is set later.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport
{
    using UnitsNet;

    public sealed class SectionIndex
    {
        public SectionIndex(Length section) => this.Section = section;

        public int? Index { get; set; }

        public Length Section { get; }
    }
}
