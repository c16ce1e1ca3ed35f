using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Shear manipulation parameters
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct RF_MANIPULATION_SHEAR
    {
        /// <summary>
        /// Factor
        /// </summary>
        public float fFactor;

        /// <summary>
        /// Starting point
        /// </summary>
        public IPOINT point1;

        /// <summary>
        /// Ending point
        /// </summary>
        public IPOINT point2;

        /// <summary>
        /// Normal plane Axis
        /// </summary>
        public IPOINT point3;
    }
}
