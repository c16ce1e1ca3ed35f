using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Nodal displacement
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_NODE_DEFORM
    {
        /// <summary>
        /// Load index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Nodal load list
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strNodeList;

        /// <summary>
        /// Nodal displacement
        /// </summary>
        public IPOINT displacement;

        /// <summary>
        /// Rotation parameters
        /// </summary>
        public IPOINT rotation;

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
