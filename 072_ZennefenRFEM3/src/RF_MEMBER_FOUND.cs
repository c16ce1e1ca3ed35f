using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Member elastic foundation
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MEMBER_FOUND
    {
        /// <summary>
        /// Index of elastic foundation of members for frame structures
        /// </summary>
        public int iNo;

        /// <summary>
        /// String defining list of members
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strMemberList;

        /// <summary>
        /// Coefficient of elastic surface foundation for compression perpendicular to the member axis (in local x-direction) [N/m³]
        /// </summary>
        public float fC1x;

        /// <summary>
        /// Coefficient of elastic surface foundation for compression perpendicular to the member axis (in local y-direction) [N/m³]
        /// </summary>
        public float fC1y;

        /// <summary>
        /// Coefficient of elastic surface foundation for compression perpendicular to the member axis (in local z-direction) [N/m³]
        /// </summary>
        public float fC1z;

        /// <summary>
        /// Coefficient of elastic longitudinal foundation in the direction of the x member axis [N/m³]
        /// </summary>
        public float fC2x;

        /// <summary>
        /// Coefficient of elastic longitudinal foundation in the direction of the y member axis [N/m³]
        /// </summary>
        public float fC2y;

        /// <summary>
        /// Coefficient of elastic longitudinal foundation in the direction of the z member axis [N/m³]
        /// </summary>
        public float fC2z;

        /// <summary>
        /// Coefficient of elastic rotational foundation around the member axis (in local x-direction) [Nm³/rad]
        /// </summary>
        public float fCPhi;

        /// <summary>
        /// Ineffective type.
        /// </summary>
        public RF_INEFFECTIVE_TYPE ineffective;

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
