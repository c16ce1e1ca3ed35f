using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// 1D elements
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("696A24B7-65AC-42E7-B1BE-4693C9CC84DA")]
    public struct RF_MESH_1D_ELEMENT
    {
        /// <summary>
        /// Element index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Member number
        /// </summary>
        public int iMemberNo;

        /// <summary>
        /// Node numbers
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public int[] arrNodeNumbers;
    }
}
