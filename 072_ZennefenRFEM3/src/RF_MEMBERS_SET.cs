using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_MEMBERS_SET_TYPE
    /// </summary>
    public enum RF_MEMBERS_SET_TYPE
    {
        /// <summary>
        /// A continuous member must be an unbroken chain of members, while a group may contain
        /// members that are not connected.
        /// </summary>
        SET_CONTINUOUS  = 0, //Continuous member
        SET_GROUP  = 1, //Group of members
    }


    /// <summary>
    /// Setting members for continual definition
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_MEMBERS_SET
    {
        /// <summary>
        /// Member index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strDescription;

        /// <summary>
        /// Member type
        /// </summary>
        public RF_MEMBERS_SET_TYPE type;

        /// <summary>
        /// Members list
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strMembersList;

        /// <summary>
        /// Member length
        /// </summary>
        public float fLength;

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
