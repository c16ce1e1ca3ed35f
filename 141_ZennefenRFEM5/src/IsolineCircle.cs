/*
 * Describes one circle for isoline output by its center, extrusion vector and radius, tagged with
 * a layer name string.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("173A0003-4A2C-417F-A328-938E086BD954")]
    public struct IsolineCircle
    {
        public Point3D Center;

        public Point3D Extrusion;

        public double Radius;

        [MarshalAs(UnmanagedType.BStr)]
        public string LayerName;
    }
}
