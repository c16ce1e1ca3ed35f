/*
 * Holds one surface strain result row: surface and location numbers, the result value type,
 * coordinates, and strain on the positive side, on the negative side and as a plain Epsilon value,
 * in sequential layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("417E7AA9-DAF6-4C23-9D21-A7A6CF4861BD")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceStrains
    {
        public int SurfaceNo;                           // Surface number
        public ResultsValueType Type;                   // Results value type
        public int LocationNo;                          // Location number
        public Point3D Coordinates;                     // Coordinates
        public double EpsilonPositive;                  // Epsilon pos
        public double EpsilonNegative;                  // Epsilon neg
        public double Epsilon;                          // Epsilon
    }
}
