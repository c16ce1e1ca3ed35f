/*
 * Holds one row of surface plastic strain results as a sequential value type: the surface and
 * location it belongs to, the result value type, the point's coordinates, and the x, y and shear
 * plastic strain components on the positive and negative sides.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("21FFD07F-3B99-4D62-ADCC-EFC769408D2D")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfacePlasticStrains
    {
        public int SurfaceNo;                           // Surface number
        public ResultsValueType Type;                   // Results value type
        public int LocationNo;                          // Location number
        public Point3D Coordinates;                     // Coordinates
        public double EpsilonPXPositive;                // Epsilonpx,pos
        public double EpsilonPYPositive;                // Epsilonpy,pos
        public double GammaPXYPositive;                 // Gammapxy,pos
        public double EpsilonPXNegative;                // Epsilonpx,neg
        public double EpsilonPYNegative;                // Epsilonpy,neg
        public double GammaPXYNegative;                 // Gammapxy,neg
    }
}
