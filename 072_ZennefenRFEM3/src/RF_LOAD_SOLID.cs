using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_SOLID_TYPE
    /// </summary>
    public enum RF_LOAD_SOLID_TYPE
    {
        /// <summary>
        /// The node number and magnitude pairs in RF_LOAD_SOLID carry a temperature for this type
        /// and a strain for the next one.
        /// </summary>
        LDT_TEMP_CHANGE = 0, //Change of temperature
        LDT_STRAIN  = 1, //Strain
    }


    /// <summary>
    /// Values for enumeration RF_LOAD_SOLID_DISTRIBUTION
    /// </summary>
    public enum RF_LOAD_SOLID_DISTRIBUTION
    {
        /// <summary>
        /// With uniform distribution only the first node magnitude is relevant; the linear variants
        /// interpolate between node 1 and node 2 along the named global axis.
        /// </summary>
        LDD_UNIFORM = 0, //Uniform
        /// <summary>
        /// For example, 10 at node 1 and 20 at node 2 gives 15 at a point halfway between them in
        /// X.
        /// </summary>
        LDD_LINEAR_X  = 1, //Linear X-direction
        LDD_LINEAR_Y  = 2, //Linear Y-direction
        LDD_LINEAR_Z  = 3, //Linear Z-direction
    }


    /// <summary>
    /// Solid load
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_SOLID
    {
        /// <summary>
        /// Load index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Load list
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strSolidList;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_SOLID_TYPE type;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_SOLID_DISTRIBUTION distribution;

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
