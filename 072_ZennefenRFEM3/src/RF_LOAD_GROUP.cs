using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Setting load group
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_GROUP
    {
        /// <summary>
        /// Index of load group
        /// </summary>
        public int iNo;

        /// <summary>
        /// Comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strDescription;

        /// <summary>
        /// Factor (in percent)
        /// </summary>
        public float fLGFactor;

        /// <summary>
        /// Load
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strDefinition;

        /// <summary>
        /// Type of analysis
        /// </summary>
        public RF_ANALYSIS analysis;

        /// <summary>
        /// Number of case incremental imperfections
        /// </summary>
        public int iIMPCaseNo;

        /// <summary>
        /// Load code for load groups for finding critical load combinations
        /// </summary>
        public RF_LOAD_CODE code;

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
