using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Line displacement
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_LINE_DEFORM
    {
        /// <summary>
        /// Displacement index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Load line list
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strLineList;

        /// <summary>
        /// Start displacement parameters
        /// </summary>
        public IPOINT start;

        /// <summary>
        /// End displacement parameters
        /// </summary>
        public IPOINT end;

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
