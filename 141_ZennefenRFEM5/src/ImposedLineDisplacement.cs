/*
 * Mirrors a native imposed line displacement record: the usual number, ID, comment, tag and
 * validity header, then a line list string and two Point3D values for start and end.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// The fields must stay in this order, because sequential layout maps each one to the native
    /// offset at its position.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("F1ACCC3A-38A0-46E7-9FB6-7002CB52F0A2")]
    public struct ImposedLineDisplacement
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

        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;

        public Point3D Start;

        public Point3D End;
    }
}
