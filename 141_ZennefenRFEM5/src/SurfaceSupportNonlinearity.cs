/*
 * Pairs a surface support nonlinearity kind with its contact stress and friction coefficient
 * values.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceSupportNonlinearity
    {
        public SurfaceSupportNonlinearityType Type;
        public double ContactStress;
        public double FrictionCoefficient;
    }
}
