/*
 * Describes one line segment for isoline output by its start and end points and a layer name
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("93C9A0FB-FEEB-40E1-BDFC-FD9F56E1058D")]
    public struct IsolineLine
    {
        public Point3D Start;

        public Point3D End;

        [MarshalAs(UnmanagedType.BStr)]
        public string LayerName;
    }
}
