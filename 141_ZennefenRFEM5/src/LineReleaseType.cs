/*
 * Mirrors a native line release type record: header fields, three translational constants and one
 * rotational constant, then one nonlinearity for each of those constants.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("FD1D5A14-6DAE-44A0-B0CF-16788F3C9F90")]
    public struct LineReleaseType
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

        public double TranslationalConstantX;

        public double TranslationalConstantY;

        public double TranslationalConstantZ;

        public double RotationalConstantX;

        /// <summary>
        /// The four nonlinearity fields follow the constants in the same X, Y, Z and rotational X
        /// order. Both groups must keep their positions for the native layout.
        /// </summary>
        public NonlinearityType TranslationalNonlinearityX;

        public NonlinearityType TranslationalNonlinearityY;

        public NonlinearityType TranslationalNonlinearityZ;

        public NonlinearityType RotationalNonlinearityX;
    }
}
