using System;
using System.Collections.Generic;

namespace SolverM
{
    public partial class FileISB
    {
        /// <summary>How the depth of the deformation zone under the Pasternak subsoil is found.</summary>
        public enum e_type
        {
            /// <summary>From the soil layers (the depth where the added stress dies out).</summary>
            Calculate = 0,
            /// <summary>Given per probe (<see cref="deformation_depth"/>).</summary>
            InputDepth = 1,
        }

        public e_type pasternak_deformation_type { get; set; } = e_type.Calculate;

        /// <summary>Depth of the deformation zone per probe id (used with <see cref="e_type.InputDepth"/>).</summary>
        public Dictionary<int, double> deformation_depth { get; } = new Dictionary<int, double>();

        /// <summary>
        /// Boussinesq influence factor of a vertical point load on the vertical stress at the
        /// horizontal offsets dx, dy and the depth z: σz / P = 3 z³ / (2 π R⁵), R = √(dx²+dy²+z²).
        /// 0 at the surface (z = 0) away from the load.
        /// </summary>
        public static double SigmaCoefI_Boussinesq(double dx, double dy, double z)
        {
            double r2 = dx * dx + dy * dy + z * z;
            if (r2 <= 0)
                return 0;
            double R = Math.Sqrt(r2);
            return 3.0 * z * z * z / (2.0 * Math.PI * Math.Pow(R, 5));
        }
    }
}
