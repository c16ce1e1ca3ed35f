using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_NODE_TYPE
    /// </summary>
    public enum RF_NODE_TYPE
    {
        /// <summary>
        /// Values are passed to the native application as integers; keep the order.
        /// </summary>
        NT_STANDARD = 0, //Standard
        /// <summary>
        /// For nodes on a line or surface, iRefObjectNo names the host object, and the position is
        /// taken relative to it rather than from x, y and z alone.
        /// </summary>
        NT_ONLINE = 1, //On line
        NT_ONSURFACE = 2, //On surface
        /// <summary>
        /// Only this type uses fDelta1 and fDelta2 as relative positions along the reference lines;
        /// the others ignore them.
        /// </summary>
        NT_TRAJECTORY = 3, //Position on intersection line
        /// <summary>
        /// A parametrized node is placed by parameters on its surface, so its coordinates are
        /// derived values.
        /// </summary>
        NT_PARAMETRIZED = 4 //Parametrized position on surface
    }


    /// <summary>
    /// Node
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_NODE
    {
        /// <summary>
        /// Node index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Reference index
        /// </summary>
        public int iRefObjectNo;

        /// <summary>
        /// x-coordinate [m]
        /// </summary>
        public double x;

        /// <summary>
        /// y-coordinate [m]
        /// </summary>
        public double y;

        /// <summary>
        /// z-coordinate [m]
        /// </summary>
        public double z;

        /// <summary>
        /// Type of coordinate system
        /// </summary>
        public RF_CS_TYPE csType;

        /// <summary>
        /// Comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strComment;

        /// <summary>
        /// Objects ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;

        /// <summary>
        /// Node type
        /// </summary>
        public RF_NODE_TYPE type;

        /// <summary>
        /// Relative dimension (Value is related to the first line) (Used for Position on intersection line at reference line number)
        /// </summary>
        public float fDelta1;

        /// <summary>
        /// Relative dimension (Value is related to the first line) (Used for Position on intersection line at reference line number)
        /// </summary>
        public float fDelta2;
    }
}
