using System;

namespace SolverM {
    public partial class VelkaData {
        /// <summary>
        /// Nespojitost plochy
        /// </summary>
        [Serializable]
        public class DiscontinuitySurface : Surface {
            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="RS"></param>
            /// <param name="VD"></param>
            /// <param name="VDSG"></param>
            public DiscontinuitySurface(ref SolverMi.XML.surface_discontinuity RS, ref VelkaData VD, Discontinuity VDSG, int index) : base(RS, new Surface_geometry(RS, VDSG.lines, null, null), index) {
            }
        }
    }
}
