/*
 * Carries one surface stiffness definition across an automation boundary, with identifying text
 * marshalled as BSTR and flags as VARIANT_BOOL. The orthotropy type, rotation in degrees, nested
 * multiplication factors and geometric properties, thickness and self-weight follow in declared
 * order, since sequential layout makes that order part of the native shape.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    // Stiffness C
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceStiffness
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
        public StiffnessMultiplicationFactors MultiplicationFactors;
        public StiffnessGeometricProperties GeometricProperties;
        public double Thickness;
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ConsiderSelfWeight;
        public double SelfWeight;
    }
}
