using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Sequential layout ties this field order to the native record, so fields may only be appended
    /// at the end.
    /// </summary>
    [Guid("462207A2-0D3F-40FE-BE41-8C46D5AC939A")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfacePrincipalStresses
    {
        public int SurfaceNo;                           // Surface number
        public ResultsValueType Type;                   // Results value type
        public int LocationNo;                          // Location number
        public Point3D Coordinates;                     // Coordinates
        public double Sigma1Positive;                   // Sigma 1,pos
        public double Sigma2Positive;                   // Sigma 2,pos
        public double AlphaPositive;                    // Alpha pos
        public double Sigma1Negative;                   // Sigma 1,neg
        public double Sigma2Negative;                   // Sigma 2,neg
        public double AlphaNegative;                    // Alpha neg
        /// <summary>
        /// The "m" set follows both surface sets and must stay between the negative set and TauMax.
        /// </summary>
        public double Sigma1m;                          // Sigma 1,m
        public double Sigma2m;                          // Sigma 2,m
        public double AlphaM;                           // Alpha m
        /// <summary>
        /// TauMax is the last field, after all three principal sets.
        /// </summary>
        public double TauMax;
    }
}
