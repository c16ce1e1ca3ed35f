/*
 * Embeds a whole Line as its first field, so all of that record's fields come first. After it come
 * a surface number and two start and two end position values.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("D14FFE8B-AE06-4367-96F5-4341B9FC234B")]
    public struct LineOnSurface
    {
        public Line General;

        public Int32 SurfaceNo;

        public double StartPosition1;

        public double StartPosition2;

        public double EndPosition1;

        public double EndPosition2;
    }
}
