/*
 * Describes one free polygon load on surfaces. Its corners are given as a list string, and three
 * point numbers pair in count with three magnitudes.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FreePolygonLoad
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("2E17EA1A-8177-4C03-8EA5-A90EC3873B1A")]
    public struct FreePolygonLoad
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
        
        [MarshalAs(UnmanagedType.BStr)]
        public string SurfaceList;
        
        public Zennefen.RFEM5.PlaneType ProjectionPlane;
        
        public Zennefen.RFEM5.LoadDirectionType Direction;
        
        public Zennefen.RFEM5.LoadDistributionType Distribution;
        
        /// <summary>
        /// Corner points travel as one BSTR list, so their number is not fixed by the layout.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string CornerPointList;
        
        /// <summary>
        /// A single double here, unlike the Point3D positions used by the other free load records.
        /// </summary>
        public double Position;
        
        /// <summary>
        /// Three point numbers, matching the three magnitudes below in count.
        /// </summary>
        public int Point1No;
        
        public int Point2No;
        
        public int Point3No;
        
        public double Magnitude1;
        
        public double Magnitude2;
        
        public double Magnitude3;
    }
}
