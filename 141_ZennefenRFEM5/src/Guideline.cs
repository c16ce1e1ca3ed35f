/*
 * Describes one guideline object. It holds a work plane with its origin, a guideline type, two
 * points, an angle, a radius and a description text.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.Guideline
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("95C71890-2FFD-45F6-8256-8CB61B3E0C3E")]
    public struct Guideline
    {
        
        /// <summary>
        /// Unlike the free load records, this record has no Comment field. Description is placed
        /// last.
        /// </summary>
        public int No;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        
        public Zennefen.RFEM5.PlaneType WorkPlane;
        
        public Zennefen.RFEM5.Point3D WorkPlaneOrigin;
        
        /// <summary>
        /// Marshals as an int. A zero-initialized record reads as UnknownGuidelineType.
        /// </summary>
        public Zennefen.RFEM5.GuidelineType Type;
        
        public Zennefen.RFEM5.Point3D Point1;
        
        public Zennefen.RFEM5.Point3D Point2;
        
        public double Angle;
        
        public double Radius;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
    }
}
