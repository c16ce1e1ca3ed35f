/*
 * Mirrors a native line load record. It holds the header, a reference kind and a line list, the
 * load type, distribution and direction, and three magnitudes. Then come two distances, a
 * two-dimensional load array, and flags for relative distances and for the total length.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("20B00D2B-3821-4A27-A33D-FF682CFCE81D")]
    public struct LineLoad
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

        public LineLoadReferenceType ReferenceTo;

        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;

        public LoadType Type;

        public LoadDistributionType Distribution;

        public LoadDirectionType Direction;

        public double Magnitude1;

        public double Magnitude2;

        public double Magnitude3;

        public double DistanceA;

        public double DistanceB;

        /// <summary>
        /// LoadArray is a rectangular two-dimensional array with no MarshalAs attribute, so it uses
        /// the default marshalling for array fields rather than the BSTR handling the strings get.
        /// </summary>
        public double[,] LoadArray;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool RelativeDistances;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool OverTotalLength;
    }
}
