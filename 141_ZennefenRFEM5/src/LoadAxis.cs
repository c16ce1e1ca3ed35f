/*
 * Defines a load axis by a definition kind, a parallel axis choice and two Point3D values.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("16D8CBB6-A23B-4E5C-ADB3-2C693A9E20C3")]
    public struct LoadAxis
    {
        public LoadAxisDefinitionType Definition;

        public LoadAxisType ParallelAxis;

        public Point3D Point1;

        public Point3D Point2;
    }
}
