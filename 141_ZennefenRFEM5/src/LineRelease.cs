/*
 * Mirrors a native line release record. It holds the header, a line number and a release type
 * number, an axis system with a source object number, a help node plane and a rotation. Then come
 * string lists of released members, surfaces and solids, a location, a generated line number and
 * the definition nodes.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("8182E223-37FD-4D0B-8D6C-50D8B705B955")]
    public struct LineRelease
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

        public Int32 LineNo;

        public Int32 TypeNo;

        public LineReleaseAxisSystem AxisSystem;

        public Int32 AxisSystemFromObjectNo;

        public PlaneType HelpNodePlane;

        public double Rotation;

        [MarshalAs(UnmanagedType.BStr)]
        public string ReleasedMembers;

        [MarshalAs(UnmanagedType.BStr)]
        public string ReleasedSurfaces;

        [MarshalAs(UnmanagedType.BStr)]
        public string ReleasedSolids;

        public ReleaseLocation Location;

        public Int32 GeneratedLineNo;

        [MarshalAs(UnmanagedType.BStr)]
        public string DefinitionNodes;
    }
}
