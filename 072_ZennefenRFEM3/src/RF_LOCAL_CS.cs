using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Local member axes system
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOCAL_CS
    {
        /// <summary>
        /// Origin
        /// </summary>
        public IPOINT ptOrigin;

        /// <summary>
        /// Axis x
        /// </summary>
        public IPOINT vtAxisX;

        /// <summary>
        /// Axis y
        /// </summary>
        public IPOINT vtAxisY;

        /// <summary>
        /// Axis z
        /// </summary>
        public IPOINT vtAxisZ;

        /// <summary>
        /// Indicates whether local z-axis is vertical (TRUE = vertical, FALSE = horizontal)
        /// </summary>
        public short bIsVertical;

        /// <summary>
        /// Indicates whether local z-axis is directed up (TRUE = up, FALSE = down)
        /// </summary>
        public short bIsAxisZUp;

        /// <summary>
        /// Rotation angle in [rad]
        /// </summary>
        public double rRotation;

        /// <summary>
        /// Absolute tolerance
        /// </summary>
        public double rEpsilon;
    }
}
