/*
 * Beam data for one member, holding a cross-section id and a list of span records.
 */
using System.Collections.Generic;

namespace StructuralModelTools
{
    // popisuje polohu jednoho rozhrani spolupusobeni
    public class ArbitraryBeamDataXml
    {
        public ArbitraryBeamDataXml()
        {
            MemberId = 0;
            // SpanList starts null, so it must be assigned before it is enumerated.
            SpanList = null;
        }

        public int DataId { get; set; }

        public int MemberId { get; set; }

        public bool RelativeCoordDef { get; set; }

        public int CssId { get; set; }

        public IList<SpanBeamDataXml> SpanList { get; set; }
    }
}
