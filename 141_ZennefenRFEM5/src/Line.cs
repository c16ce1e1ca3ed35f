/*
 * Mirrors a native line record. It holds the usual header fields, a generated flag, a line type, a
 * node count and a node list, a length and a rotation, and an array of control points.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("CC0C1D87-9B56-4DA0-9B26-DB525B2FD9A1")]
    public struct Line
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

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsGenerated;

        public LineType Type;

        public Int32 NodeCount;

        [MarshalAs(UnmanagedType.BStr)]
        public string NodeList;

        public double Length;

        public Rotation Rotation;

        /// <summary>
        /// ControlPoints has no MarshalAs attribute, unlike the string fields, so it uses the
        /// default marshalling for array fields.
        /// </summary>
        public Point3D[] ControlPoints;
    }
}
