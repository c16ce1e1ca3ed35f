/*
 * Places a support on a member by absolute and relative position, plus the element there, the
 * relative position on that element, eccentricity, coordinate system and angle.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator.Ltb
{
    public class SupportPosition
    {
        public IPoint3D Position { get; set; }
        public double RelPosition { get; set; }

        public IElement1D Element { get; set; }
        public double ElementRelPosition { get; set; }
        public Vector3D Ecc { get; set; }
        public ICoordSystemByVector Lcs { get; set; }
        /// <summary>
        /// Defaults to the string of all six digits 1 to 6.
        /// </summary>
        public string ComponentNumbers { get; set; } = "123456";

        public double Angle { get; set; }
    }
}
