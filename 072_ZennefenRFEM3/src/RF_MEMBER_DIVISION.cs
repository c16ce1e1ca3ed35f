using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Division specification for member subdivision
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MEMBER_DIVISION
    {
        /// <summary>
        /// Member division index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Sub-member count
        /// </summary>
        public int iCount;

        /// <summary>
        /// Division comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strComment;

        /// <summary>
        /// Objects ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;

        /// <summary>
        /// Normalized divisions distances
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public float[] distanceArr;
    }
}
