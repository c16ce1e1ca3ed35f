/*
 * Describes one labelled isoline point with four Int32 indexes, a position and a layer name.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("CE238834-A0DB-4B4D-AE01-6A8855416360")]
    public struct IsolinePoint
    {
        public Int32 Label;

        /// <summary>
        /// ByValArray embeds the four Int32 values inline in the struct rather than as a pointer to
        /// a separate array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Int32[] Indexes;

        public Point3D Position;

        [MarshalAs(UnmanagedType.BStr)]
        public string LayerName;
    }
}
