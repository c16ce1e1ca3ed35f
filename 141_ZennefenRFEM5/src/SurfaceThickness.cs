/*
 * Describes a surface's thickness as a kind plus a constant value, sequentially laid out.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    // Surface thickness
    [Guid("D1F1688C-A160-4284-BB86-8D3A90C93860")]
    [StructLayout(LayoutKind.Sequential)]
    public struct SurfaceThickness
    {
        public SurfaceThicknessType Type;
        public double Constant;
    }
}
