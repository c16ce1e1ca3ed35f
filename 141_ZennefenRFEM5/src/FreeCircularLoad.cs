/*
 * Describes one free circular load on surfaces. Surfaces are named in one list string, and the
 * plane, direction and distribution are int enums. Two magnitudes, a centre position and a radius
 * complete the record.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FreeCircularLoad
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("89F620FB-BB84-429D-A641-CA9B5BE84983")]
    public struct FreeCircularLoad
    {
        
        public int No;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        
        /// <summary>
        /// A single BSTR rather than an array, so several surfaces are carried inside one string.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string SurfaceList;
        
        public Zennefen.RFEM5.PlaneType ProjectionPlane;
        
        public Zennefen.RFEM5.LoadDirectionType Direction;
        
        public Zennefen.RFEM5.LoadDistributionType Distribution;
        
        /// <summary>
        /// Two magnitudes travel with the Distribution value, while the concentrated load record
        /// carries only one.
        /// </summary>
        public double Magnitude1;
        
        public double Magnitude2;
        
        public Zennefen.RFEM5.Point3D Position;
        
        public double Radius;
    }
}
