using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// 3D elements
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("AEB248D9-F4C4-4A27-AC8F-523101AF48CC")]
    public struct RF_MESH_3D_ELEMENT
    {
        /// <summary>
        /// Element index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Solid number
        /// </summary>
        public int iSolidNo;

        /// <summary>
        /// Node numbers
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public int[] arrNodeNumbers;
    }
}
