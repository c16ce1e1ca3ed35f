/*
 * Extends a general Line record with a guide line number and a rotation, laid out sequentially for
 * marshalling.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("B1292E6F-4416-4F03-B98E-5BBD437DE58C")]
    [StructLayout(LayoutKind.Sequential)]
    // Trajectory line
    public struct TrajectoryLine
    {
        // General
        public Line General;
        // Trajectory
        public int GuideLineNo;
        public double Rotation;
    }
}
