using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Nodal load
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_NODE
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
        /// Load force
        /// </summary>
        public IPOINT force;

        /// <summary>
        /// Load moment
        /// </summary>
        public IPOINT moment;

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
