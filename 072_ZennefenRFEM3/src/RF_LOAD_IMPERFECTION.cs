using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_IMPERFECTION_DIRECTION
    /// </summary>
    public enum RF_LOAD_IMPERFECTION_DIRECTION
    {
        /// <summary>
        /// Values are fixed by the native application and are marshalled as plain integers;
        /// renumbering or reordering members changes the meaning of stored and exchanged
        /// imperfections.
        /// </summary>
        LID_LOCAL_Y  = 0, //Local y
        LID_LOCAL_Z  = 1, //Local z
        /// <summary>
        /// Principal axes u and v apply to cross-sections whose principal axes differ from local y
        /// and z; for symmetric sections they coincide.
        /// </summary>
        LID_PRINCIPAL_U  = 2, //Principal u
        LID_PRINCIPAL_V  = 3, //Principal v
    }


    /// <summary>
    /// Member imperfection definition
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_IMPERFECTION
    {
        /// <summary>
        /// Member imperfection index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Method for defining load reference type.
        /// </summary>
        public RF_LOAD_REFERENCE_TYPE referenceType;

        /// <summary>
        /// String value representing a list of imperfected objects. Use '1-3' syntax for range, '1 3' syntax for multiple items
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strObjectsList;

        /// <summary>
        /// Geometric imperfection
        /// </summary>
        public RF_LOAD_IMPERFECTION_DIRECTION direction;

        /// <summary>
        /// Relative magnitude of global geometric imperfection (sway). The 0.001 represents a deviation of 1 mm per 1.00 m
        /// </summary>
        public float fSway;

        /// <summary>
        /// Geometric imperfection (precamber). The '-1' value represents a deviation of 1 mm per 1.00 m
        /// </summary>
        public float fPrecamber;

        /// <summary>
        /// Respective magnitude of local geometric imperfection (respect). The '+1' value represents a deviation of 1 mm per 1.00 m
        /// </summary>
        public float fRespect;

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
