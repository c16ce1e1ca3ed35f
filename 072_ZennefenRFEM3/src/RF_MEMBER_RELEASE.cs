using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Internal force releases on member ends
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MEMBER_RELEASE
    {
        /// <summary>
        /// Release index
        /// </summary>
        public int iNo;

        /// <summary>
        /// flag indicating whether normal force release (N) is active. Optionally, a spring force assigned to the connection of elements
        /// </summary>
        public float fN;

        /// <summary>
        /// flag indicating whetherVy release (Vy) is active. Optionally, a spring force assigned to the connection of elements
        /// </summary>
        public float fVy;

        /// <summary>
        /// flag indicating whether Vz release (Vz) is active. Optionally, a spring force assigned to the connection of elements
        /// </summary>
        public float fVz;

        /// <summary>
        /// flag indicating whether Mt release (Mt) is active. Optionally, optionally, rotational spring stiffness.
        /// </summary>
        public float fMT;

        /// <summary>
        /// flag indicating whether My release (My) is active. Optionally, optionally, rotational spring stiffness.
        /// </summary>
        public float fMy;

        /// <summary>
        /// flag indicating whether Mz release (Mz) is active. Optionally, optionally, rotational spring stiffness.
        /// </summary>
        public float fMz;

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
