/*
 * Describes one arc for isoline output by its center, extrusion vector, radius, start and end
 * angles, and the name of its layer.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("44918266-080E-4769-BD5F-8B8815338331")]
    public struct IsolineArc
    {
        public Point3D Center;

        public Point3D Extrusion;

        public double Radius;

        public double StartAngle;

        public double EndAngle;

        [MarshalAs(UnmanagedType.BStr)]
        public string LayerName;
    }
}
