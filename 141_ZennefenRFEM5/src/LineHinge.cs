/*
 * Mirrors a native line hinge record. It names a line and a surface by number and gives a side,
 * then six constants: translational and rotational, one of each per axis X, Y and Z.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("F3BBB292-F1AE-45CB-9F9B-7AB3784A6780")]
    public struct LineHinge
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

        public Int32 SurfaceNo;

        /// <summary>
        /// Side is an enum stored as its integer value, so its numbering has to match the native
        /// side.
        /// </summary>
        public HingeSideType Side;

        public double TranslationalConstantX;

        public double TranslationalConstantY;

        public double TranslationalConstantZ;

        public double RotationalConstantX;

        public double RotationalConstantY;

        public double RotationalConstantZ;
    }
}
