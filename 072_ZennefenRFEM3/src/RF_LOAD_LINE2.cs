using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Line load including list of lines
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_LINE2
    {
        /// <summary>
        /// Load index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Method for defining load reference type.
        /// </summary>
        public RF_LOAD_LINE_REFERENCE_TYPE referenceType;

        /// <summary>
        /// Load line list. Use '1-3' syntax for range, '1 3' syntax for multiple items
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strLineList;

        /// <summary>
        /// Load type force
        /// </summary>
        public RF_LOAD_LINE_TYPE type;

        /// <summary>
        /// Load projection
        /// </summary>
        public RF_LOAD_DIRECTION direction;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_DISTRIBUTION distribution;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_CONCENTRATED distConcentrated;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_UNIFORM distUniform;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_TRAPEZ distTrapez;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_VARYING distVarying;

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
