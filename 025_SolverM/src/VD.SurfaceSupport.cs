/*
 * Builds a surface support from XML input as a list of linear springs, one for each translation
 * direction that is given; its surface list arrives later through SetSurfaces.
 */
using System;
using System.Collections.Generic;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class SurfaceSupport {
            public int id { get; private set; }
            public int ix { get; private set; }
            public Rotation? rotation { get; private set; }
            public List<(int, int)> surfaces { get; private set; } = new List<(int, int)>();
            public List<Spring_base> components { get; private set; } = new List<Spring_base>();

            public SurfaceSupport(ref surface_support_type RS, ref VelkaData VD, int index) {
                ix = index;
                // checked throws OverflowException for ids beyond int.MaxValue.
                id = checked((int)RS.id);
                
                if (RS.translation_x != null) {
                    // The exact type is compared, so only spring_linear itself passes and a
                    // subclass or any nonlinear spring input throws. Components follow the order
                    // x, y, z for the directions present.
                    if (RS.translation_x.GetType() != typeof(spring_linear)) {
                        throw new Exception("Wrong Surfaces Support id: " + id + " type: \"" + RS.GetType().ToString() + "\"!");
                    }
                    components.Add(CreateSpringComponent(RS.translation_x, direction.x, VD, true, false));
                }
                if (RS.translation_y != null) {
                    if (RS.translation_y.GetType() != typeof(spring_linear)) {
                        throw new Exception("Wrong Surfaces Support id: " + id + " type: \"" + RS.GetType().ToString() + "\"!");
                    }
                    components.Add(CreateSpringComponent(RS.translation_y, direction.y, VD, true, false));
                }
                if (RS.translation_z != null) {
                    if (RS.translation_z.GetType() != typeof(spring_linear)) {
                        throw new Exception("Wrong Surfaces Support id: " + id + " type: \"" + RS.GetType().ToString() + "\"!");
                    }
                    components.Add(CreateSpringComponent(RS.translation_z, direction.z, VD, true, false));
                }
            }
            /// <summary>
            /// Replaces the list with the one passed in, stored as given rather than copied.
            /// </summary>
            public void SetSurfaces(List<(int, int)> surfaces) {
                this.surfaces = surfaces;
            }
        }
    }
}
