/*
 * Describes a user-defined axis system: a kind, a rotation sequence with three angles held in a
 * Point3D, a reference object, two nodes and two axis selections.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("633CD8C8-1E61-41A8-9E43-78A4AD99BCB5")]
    [StructLayout(LayoutKind.Sequential)]
    public struct UserDefinedAxisSystem
    {
        public UserDefinedAxisSystemType Type;
        public RotationSequence RotationSequence;
        public Point3D RotationAngles;
        public int ObjectNo;
        public int Node1No;
        public int Node2No;
        public AxisType Axis1;
        public AxisType Axis2;
    }
}
