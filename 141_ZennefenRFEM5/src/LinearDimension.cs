/*
 * Mirrors a native linear dimension record with number, ID, tag and validity but no Comment field.
 * It then holds a node list, a reference, a coordinate system number, a plane, an offset that can
 * be marked local, an array of lengths and a symbol.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("90806053-F875-48DF-9C55-50DF916931F8")]
    public struct LinearDimension
    {
        public Int32 No;

        [MarshalAs(UnmanagedType.BStr)]
        public string ID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;

        [MarshalAs(UnmanagedType.BStr)]
        public string NodeList;

        public DimensionReferenceType Reference;

        public Int32 CoordinateSystemNo;

        public DimensionPlaneType Plane;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool LocalOffset;

        public Point3D Offset;

        public double[] Lengths;

        [MarshalAs(UnmanagedType.BStr)]
        public string Symbol;
    }
}
