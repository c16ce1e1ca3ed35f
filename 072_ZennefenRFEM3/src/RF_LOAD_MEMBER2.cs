using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_MEMBER_DIRECTION
    /// </summary>
    public enum RF_LOAD_MEMBER_DIRECTION
    {
        /// <summary>
        /// Used only by RF_LOAD_MEMBER2; RF_LOAD_MEMBER uses the shared RF_LOAD_DIRECTION instead,
        /// so the two layouts are not interchangeable.
        /// </summary>
        LMD_GLOBAL_X = 0, //Global X
        LMD_GLOBAL_Y = 1, //Global Y
        LMD_GLOBAL_Z = 2, //Global Z
        /// <summary>
        /// Local and principal directions follow the member's own axes, while global and projected
        /// ones follow the model axes.
        /// </summary>
        LMD_LOCAL_X = 3, //Local x
        LMD_LOCAL_Y = 4, //Local y
        LMD_LOCAL_Z = 5, //Local z
        /// <summary>
        /// Projected directions apply the load per projected length of the member rather than per
        /// true length.
        /// </summary>
        LMD_PROJECT_X = 6, //Project x
        LMD_PROJECT_Y = 7, //Project y
        LMD_PROJECT_Z = 8, //Project z
        /// <summary>
        /// Principal u and v continue the numbering after the projected directions; inserting a
        /// value before them would shift both.
        /// </summary>
        LMD_PRINCIPAL_U = 9, //Principal u
        LMD_PRINCIPAL_V = 10, //Principal v
    }


    /// <summary>
    /// Member load
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_MEMBER2
    {
        /// <summary>
        /// Index of member load
        /// </summary>
        public int iNo;

        /// <summary>
        /// Method for defining load reference type.
        /// </summary>
        public RF_LOAD_REFERENCE_TYPE referenceType;

        /// <summary>
        /// String value representing a list of loaded objects. Use '1-3' syntax for range, '1 3' syntax for multiple items
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strObjectsList;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_MEMBER_TYPE type;

        /// <summary>
        /// Load distribution
        /// </summary>
        public RF_LOAD_DISTRIBUTION distribution;

        /// <summary>
        /// Load definition 
        /// </summary>
        public RF_LOAD_MEMBER_DIRECTION direction;

        /// <summary>
        /// Concentrated load parameters
        /// </summary>
        public RF_LOAD_DISTRIBUTION_CONCENTRATED distConcentrated;

        /// <summary>
        /// Uniform load parameters
        /// </summary>
        public RF_LOAD_DISTRIBUTION_UNIFORM distUniform;

        /// <summary>
        /// Trapezoidal load parameters
        /// </summary>
        public RF_LOAD_DISTRIBUTION_TRAPEZ distTrapez;

        /// <summary>
        /// Varying load parameters
        /// </summary>
        public RF_LOAD_DISTRIBUTION_VARYING distVarying;

        /// <summary>
        /// 2D member height
        /// </summary>
        public double rH;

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
