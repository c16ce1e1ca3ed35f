/*
 * Three point structs laid out sequentially for native interop, with field order as memory order.
 * IPOINT holds three floats packed to 4 bytes, 12 bytes in all. IPOINT_2D and IPOINT_3D hold
 * doubles packed to 8, taking 16 and 24 bytes.
 */
using System;
using System.Runtime.InteropServices;
namespace Zennefen.RFEM3
{
    [Guid("D134C46A-21E8-43A2-8EDF-E8A761BD1335")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct IPOINT
    {
        public float x;
        public float y;
        public float z;
    };

    [Guid("D8462568-70A3-4F9D-B1AA-B28DC1226C01")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct IPOINT_2D
    {
        public double x;
        public double y;
    };

    [Guid("AACE323B-65C2-4E94-AF96-B918792A8B67")]
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct IPOINT_3D
    {
        public double x;
        public double y;
        public double z;
    };
}
