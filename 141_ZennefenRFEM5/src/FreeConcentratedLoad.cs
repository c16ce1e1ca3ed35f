namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FreeConcentratedLoad
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("24EA4FF1-166E-4186-92F5-12F574CDE59A")]
    public struct FreeConcentratedLoad
    {
        
        /// <summary>
        /// Describes one free concentrated load on surfaces with a single magnitude at one
        /// position. The rest of the header matches the other free load records.
        /// </summary>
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
        
        /// <summary>
        /// This record uses a LoadType here, where the circular, line, rectangular and polygon
        /// loads carry a LoadDistributionType with two or three magnitudes.
        /// </summary>
        public Zennefen.RFEM5.LoadType Type;
        
        public double Magnitude;
        
        public Zennefen.RFEM5.Point3D Position;
    }
}
