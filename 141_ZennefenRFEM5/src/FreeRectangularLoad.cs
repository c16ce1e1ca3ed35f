/*
 * Describes one free rectangular load on surfaces. Field for field it has the same layout as the
 * free line load record and differs only in its interface identity GUID.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FreeRectangularLoad
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("1CCAD806-BB4B-45F0-AFFF-9ED33930AA47")]
    public struct FreeRectangularLoad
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
        
        public double Magnitude1;
        
        public double Magnitude2;
        
        /// <summary>
        /// Two Point3D values, laid out the same way as in the line load record.
        /// </summary>
        public Zennefen.RFEM5.Point3D Position1;
        
        public Zennefen.RFEM5.Point3D Position2;
    }
}
