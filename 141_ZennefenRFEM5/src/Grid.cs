/*
 * Carries work-plane grid and snap settings as one sequential COM record. It mixes VARIANT_BOOL
 * flags, point counts per direction and sign, spacings and a rotation.
 */
namespace Zennefen.RFEM5
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.Grid
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct Grid
    {
        
        /// <summary>
        /// Each VariantBool flag is two bytes natively, with -1 for true and 0 for false.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ShowGrid;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool ShowSnap;
        
        public int SnapDistance;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsPolar;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool DynamicGrid;
        
        /// <summary>
        /// Point counts are kept separately for the positive and negative side of each of the two
        /// grid directions.
        /// </summary>
        public int PointsIn1Positive;
        
        public int PointsIn1Negative;
        
        public int PointsIn2Positive;
        
        public int PointsIn2Negative;
        
        public double PointSpacing1;
        
        public double PointSpacing2;
        
        public double Rotation;
        
        /// <summary>
        /// Line spacings are ints, while the point spacings above are doubles.
        /// </summary>
        public int LineSpacing1;
        
        public int LineSpacing2;
    }
}
