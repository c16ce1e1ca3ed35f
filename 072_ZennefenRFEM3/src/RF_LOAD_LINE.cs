using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_LINE_TYPE
    /// </summary>
    public enum RF_LOAD_LINE_TYPE
    {
        /// <summary>
        /// The numeric value is what crosses the interop boundary, so new members must take fresh
        /// values rather than shifting these.
        /// </summary>
        LLT_FORCE = 0, //Force
        /// <summary>
        /// Line loads of either kind share the same distribution structures; which one is read
        /// depends on the distribution field, not on this type.
        /// </summary>
        LLT_MOMENT  = 1, //Moment
    }


    /// <summary>
    /// Line load
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_LINE
    {
        /// <summary>
        /// Load index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Load line list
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
