/*
 * Holds the same stiffness record as SurfaceStiffness, field for field, except that the
 * multiplication factors use StiffnessMultiplicationFactors2; because layout is sequential, the
 * two structs are not interchangeable where native code expects one shape.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    // Stiffness C
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceStiffness2
    {
        public int No;                              // Stiffness number
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;                           // Identification
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;                      // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;                          // Tag
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;                        // Validity
        public OrthotropyType Type;                 // Type
        public double Rotation;                     // Rotation [deg]
        /// <summary>
        /// If the two factor types differ in size, swapping this field's type would shift the
        /// offset of every later field.
        /// </summary>
        public StiffnessMultiplicationFactors2 MultiplicationFactors;
        public StiffnessGeometricProperties GeometricProperties;
        public double Thickness;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ConsiderSelfWeight;
        public double SelfWeight;
    }
}
