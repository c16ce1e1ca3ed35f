/*
 * Mirrors a native surface intersection record. It holds the usual number, ID, comment, tag and
 * validity header, then the numbers of the two surfaces involved and a line list string.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("73DEC9D0-2FF2-48F0-B65F-3D088475765C")]
    public struct IntersectionOfSurfaces
    {
        public Int32 No;

        [MarshalAs(UnmanagedType.BStr)]
        public string ID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;

        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;

        /// <summary>
        /// The surfaces are referred to by their Int32 numbers, not by interface pointers.
        /// </summary>
        public Int32 Surface1No;

        public Int32 Surface2No;

        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;
    }
}
