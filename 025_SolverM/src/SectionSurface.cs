using System;

namespace SolverM {
    public partial class VelkaData {
        /// <summary>
        /// Plošný prvek
        /// </summary>
        [Serializable]
        public class SectionSurface : Surface {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="RS"></param>
            /// <param name="lines"></param>
            public SectionSurface(ref SolverMi.XML.surface_member_section RS, Lines lines, Openings openings, int index) : base(RS, new Surface_geometry(RS, lines, openings, null), index) {
            }
        }
    }
}
