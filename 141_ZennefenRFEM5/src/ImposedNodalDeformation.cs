/*
 * Mirrors a native imposed nodal deformation record with the same header as the other records,
 * followed by a node list string and two Point3D values, one for displacement and one for
 * rotation.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("6C2F0EF0-15CE-41CF-A4C9-A764834756A9")]
    public struct ImposedNodalDeformation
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
        public string NodeList;

        public Point3D Displacement;

        public Point3D Rotation;
    }
}
