using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_MEMBER_NL_TYPE
    /// </summary>
    public enum RF_MEMBER_NL_TYPE
    {
        /// <summary>
        /// Each type gives fParam1 to fParam6 a different meaning, either limit forces or slippage
        /// distances, per local direction.
        /// </summary>
        NL_FAILURE_TENSION                      = 0,
        NL_FAILURE_COMPRESSION                  = 1,
        /// <summary>
        /// Slippage variants ending in T and C combine slippage with failure under tension or
        /// compression.
        /// </summary>
        NL_FAILURE_SLIPPAGE_T                   = 2,
        NL_FAILURE_SLIPPAGE_C                   = 3,
        NL_SLIPPAGE                             = 4,
        NL_TEARING_TENSION                      = 5,
        NL_YIELDING_TENSION                     = 6,
        NL_TEARING_COMPRESSION                  = 7,
        NL_YIELDING_COMPRESSION                 = 8,
        NL_TEARING                              = 9,
        NL_YIELDING                             = 10,
        /// <summary>
        /// A plastic hinge limits moments, so the rotational parameters fParam4 to fParam6 carry
        /// its values.
        /// </summary>
        NL_PLASTIC_HINGE                        = 11,
    }


    /// <summary>
    /// Member non-linearity
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MEMBER_NL
    {
        /// <summary>
        /// Index of member non-linearity for frame structures
        /// </summary>
        public int iNo;

        /// <summary>
        /// String defining list of members
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strMemberList;

        /// <summary>
        /// Member non-linearity type
        /// </summary>
        public RF_MEMBER_NL_TYPE type;

        /// <summary>
        /// Determines local x-direction parameter value for the selected member non-linearity type
        /// </summary>
        public float fParam1;

        /// <summary>
        /// Determines local y-direction parameter value for the selected member non-linearity type
        /// </summary>
        public float fParam2;

        /// <summary>
        /// Determines local z-direction parameter value for the selected member non-linearity type
        /// </summary>
        public float fParam3;

        /// <summary>
        /// Determines local x-rotational parameter value for the selected member non-linearity type
        /// </summary>
        public float fParam4;

        /// <summary>
        /// Determines local y-rotational parameter value for the selected member non-linearity type
        /// </summary>
        public float fParam5;

        /// <summary>
        /// Determines local z-rotational parameter value for the selected member non-linearity type
        /// </summary>
        public float fParam6;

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
