using System.Collections.Generic;

namespace StructuralModelTools
{
    /// <summary>
    /// pro sloupeky cr_haunch_shape.position ukazuje na staticky vyznamnou hranici v casti BEG nebo END
    /// </summary>
    public class HaunchDataXml {
        public HaunchDataXml()
        {
            // MemberId starts at -1 rather than 0, so a record with no member assigned can be told
            // apart from member 0.
            MemberId = -1;
            Alignment = 0;
        }

        public int DataId { get; set; }

        public int MemberId { get; set; }

        public bool RelativeCoordDef { get; set; } // the position is in absolute or relative coordinates, ie 20cm or 0.2

        public int Position { get; set; }

        public double Length { get; set; }

        public int CssId { get; set; }

        public IDictionary<string, double> CssParameters { get; set; }

        public int Alignment { get; set; }
    }
}
