/*
 * Mirrors a native imperfection record. It holds a number, ID, comment and tag, a validity flag, a
 * reference kind and an object list, then a direction and a reference, and finally the inclination
 * and precamber values with a precamber activity criterion.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sequential layout with Pack = 8 fixes each field's native offset, so changing the field
    /// order or the packing breaks marshalling.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("67DAB4C2-6164-42B5-8B7B-51768C7A5950")]
    public struct Imperfection
    {
        public Int32 No;

        [MarshalAs(UnmanagedType.BStr)]
        public string ID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;

        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;

        /// <summary>
        /// VariantBool marshals as a two-byte value, with -1 for true and 0 for false.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;

        public MemberLoadReferenceType ReferenceTo;

        [MarshalAs(UnmanagedType.BStr)]
        public string ObjectList;

        public LoadDirectionType Direction;

        public ReferenceType Reference;

        public double Inclination;

        public double Precamber;

        public PrecamberActivityCriterionType PrecamberActivity;

        public double PrecamberCriterion;
    }
}
