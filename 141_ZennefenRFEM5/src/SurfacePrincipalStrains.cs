using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sequential layout means reordering these fields would misread every value after the change.
    /// </summary>
    [Guid("871944E3-8C7A-4955-8307-5EA441F8EF64")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfacePrincipalStrains
    {
        public int SurfaceNo;                           // Surface number
        public ResultsValueType Type;                   // Results value type
        public int LocationNo;                          // Location number
        public Point3D Coordinates;                     // Coordinates
        /// <summary>
        /// Each side holds two principal strains followed by the angle of the principal direction.
        /// </summary>
        public double Epsilon1Positive;                 // Epsilon 1,pos
        public double Epsilon2Positive;                 // Epsilon 2,pos
        public double AlphaPositive;                    // Alpha pos
        public double Epsilon1Negative;                 // Epsilon 1,neg
        public double Epsilon2Negative;                 // Epsilon 2,neg
        public double AlphaNegative;                    // Alpha neg
    }
}
