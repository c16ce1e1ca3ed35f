/*
 * Describes one text item for isoline output. It holds a position, a height, the text itself and a
 * rotation, the names of its style and layer as strings, and an extrusion vector.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("3A8D7818-AB01-4845-B843-45CCDD6DAB40")]
    public struct IsolineText
    {
        public Point3D Position;

        public double Height;

        [MarshalAs(UnmanagedType.BStr)]
        public string Text;

        public double Rotation;

        [MarshalAs(UnmanagedType.BStr)]
        public string StyleName;

        [MarshalAs(UnmanagedType.BStr)]
        public string LayerName;

        public Point3D Extrusion;
    }
}
