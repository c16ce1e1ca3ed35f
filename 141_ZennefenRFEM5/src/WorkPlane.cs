/*
 * Pairs a plane kind with an origin given as a node number and as coordinates.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WorkPlane
    {
        public PlaneType Type;
        public int OriginNode;
        public Point3D OriginCoordinates;
    }
}
