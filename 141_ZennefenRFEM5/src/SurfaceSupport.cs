using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sequential layout fixes this field order against the native record.
    /// </summary>
    [Guid("F5D4D6B8-690E-414D-AA3B-A0CC981A9F4B")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceSupport
    {
        public int No;                                              // Surface support number
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;                                           // Identification
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;                                      // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;                                          // Tag
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;                                        // Validity
        /// <summary>
        /// The surfaces are passed as one text list rather than an array of numbers.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string SurfaceList;                                  // Surface contents
        /// <summary>
        /// VariantBool flag; the marshalling attribute is needed for correct COM boolean size and
        /// value.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool UseSoilin;                                      // Use Soilin
        public double SupportConstantX;                             // Support constant x
        public double SupportConstantY;                             // Support constant y
        public double SupportConstantZ;                             // Support constant z
        public double ShearConstantXZ;                              // Shearing constant xz
        public double ShearConstantYZ;                              // Shearing constant yz
        /// <summary>
        /// Only the z direction carries a nonlinearity setting.
        /// </summary>
        public NonlinearityType SupportNonlinearityZ;               // Support nonlinearity z
    }
}
