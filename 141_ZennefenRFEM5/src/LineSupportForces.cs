/*
 * Holds one result entry for a line support: the line and node numbers, a result flag and a value
 * type, a location, and force and moment vectors.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("31BBAD35-443E-4983-90BB-F7C920177F31")]
    public struct LineSupportForces
    {
        public Int32 LineNo;

        public Int32 NodeNo;

        public ResultsFlag Flag;

        public ResultsValueType Type;

        public double Location;

        public Point3D Forces;

        public Point3D Moments;
    }
}
