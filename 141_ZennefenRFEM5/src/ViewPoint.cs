/*
 * Stores a 3D view as three angles, Alpha, Beta and Gamma, plus a perspective factor, laid out
 * sequentially.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    // 3D view angle
    [StructLayout(LayoutKind.Sequential)]
    public struct ViewPoint
    {
        public double Alpha;                // Alpha
        public double Beta;                 // Beta
        public double Gamma;                // Gamma
        public double PerspectiveFactor;    // PerspectiveFactor
    }
}
