/*
 * Repeats every field of LineSupport in the same order and then appends three nonlinearity fields
 * for the restraint constants X, Y and Z.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("880D1EF4-1B51-4112-8961-A3F426FA3812")]
    public struct LineSupport2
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

        public ReferenceSystemType ReferenceSystem;

        public double Rotation;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsWall;

        public Wall Wall;

        public double SupportConstantX;

        public double SupportConstantY;

        public double SupportConstantZ;

        public double RestraintConstantX;

        public double RestraintConstantY;

        public double RestraintConstantZ;

        public NonlinearityType SupportNonlinearityX;

        public NonlinearityType SupportNonlinearityY;

        public NonlinearityType SupportNonlinearityZ;

        /// <summary>
        /// Because the fields before this point match LineSupport in type and order, the two
        /// layouts share the same leading part. These three fields only extend the end.
        /// </summary>
        public NonlinearityType RestraintNonlinearityX;

        public NonlinearityType RestraintNonlinearityY;

        public NonlinearityType RestraintNonlinearityZ;
    }
}
