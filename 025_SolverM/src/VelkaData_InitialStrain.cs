/*
 * Holds one initial strain entry: its input id, its list index, the axial strain eps_x and the
 * curvatures kappa_y and kappa_z, all copied from an initial_strain_base record. The strain values
 * stay NaN until the constructor sets them.
 */
using System;
using static SolverMi.XML;

namespace SolverM {
    public partial class VelkaData {
        [Serializable]
        public class InitialStrain {
            public int id { get; private set; }
            public int ix { get; private set; }
            public int function_id { get; private set; }
            public double eps_x { get; private set; } = double.NaN;
            public double kappa_y { get; private set; } = double.NaN;
            public double kappa_z { get; private set; } = double.NaN;
            public InitialStrain(ref initial_strain_base IS, int index, VelkaData VD) {
                // checked makes an id outside the int range throw OverflowException instead of
                // wrapping.
                this.id = checked((int)IS.id);
                this.ix = index;
                this.eps_x = IS.eps_x;
                this.kappa_y = IS.kappa_y;
                this.kappa_z = IS.kappa_z;
            }
        }
    }
}
