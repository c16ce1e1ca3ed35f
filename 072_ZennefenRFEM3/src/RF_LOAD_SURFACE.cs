using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_SURFACE_TYPE
    /// </summary>
    public enum RF_LOAD_SURFACE_TYPE
    {
        /// <summary>
        /// Values are exchanged as integers with the native application; keep the numbering
        /// unchanged.
        /// </summary>
        LST_FORCE = 0, //Force
        LST_TEMP_CHANGE  = 1, //Change of temperature
        LST_TEMP_DIFFERENTIAL  = 2, //Temperature differential
        LST_AXIAL_STRAIN  = 3, //Axial strain
        /// <summary>
        /// Precamber here means a folded member, unlike the member precamber in
        /// RF_LOAD_MEMBER_TYPE.
        /// </summary>
        LST_PRECAMBER  = 4, //Consideration of precamber for a folded member
    }


    /// <summary>
    /// Values for enumeration RF_LOAD_SURFACE_DISTRIBUTION
    /// </summary>
    public enum RF_LOAD_SURFACE_DISTRIBUTION
    {
        /// <summary>
        /// Uniform uses only the first node magnitude; the linear variants use node values to
        /// define a varying field.
        /// </summary>
        LSD_UNIFORM = 0, //Uniform
        /// <summary>
        /// Linear over all directions uses three node values, which fix a plane through the three
        /// points; the axis variants use two.
        /// </summary>
        LSD_LINEAR = 1, //Linear all
        /// <summary>
        /// For example, 5 at node 1 and 15 at node 2 gives 10 halfway between the nodes along x.
        /// </summary>
        LSD_LINEAR_X  = 2, //Linear x
        LSD_LINEAR_Y  = 3, //Linear y
        LSD_LINEAR_Z  = 4, //Linear z
    }


    /// <summary>
    /// Surface load
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_SURFACE
    {
        /// <summary>
        /// Load index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Load list
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strSurfaceList;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_SURFACE_TYPE type;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_SURFACE_DISTRIBUTION distribution;

        /// <summary>
        /// Load projection
        /// </summary>
        public RF_LOAD_DIRECTION direction;

        /// <summary>
        /// Node 1 number
        /// </summary>
        public int iNode1No;

        /// <summary>
        /// Node 1 magnitude
        /// </summary>
        public float fNode1Value;

        /// <summary>
        /// Node 2 number
        /// </summary>
        public int iNode2No;

        /// <summary>
        /// Node 2 magnitude
        /// </summary>
        public float fNode2Value;

        /// <summary>
        /// Node 3 number
        /// </summary>
        public int iNode3No;

        /// <summary>
        /// Node 3 magnitude
        /// </summary>
        public float fNode3Value;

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
    }
}
