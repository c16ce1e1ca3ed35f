using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// 2D elements
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("D555745F-AF7D-498B-B961-11EB94D90F51")]
    public struct RF_MESH_2D_ELEMENT
    {
        /// <summary>
        /// Element index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Surface number
        /// </summary>
        public int iSurfaceNo;

        /// <summary>
        /// Node numbers
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public int[] arrNodeNumbers;
    }
}
