/*
 * Wraps a general Surface record and adds trajectory data: the guide line number, start and end
 * profile strings marshalled as BSTR, and a rotation.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("7D51542E-209E-4E89-9AD3-4190E5472D90")]
    [StructLayout(LayoutKind.Sequential)]
    public struct TrajectorySurface
    {
        // General
        public Surface General;
        // Trajectory
        public int GuideLineNo;
        [MarshalAs(UnmanagedType.BStr)]
        public string StartProfile;
        [MarshalAs(UnmanagedType.BStr)]
        public string EndProfile;
        public double Rotation;
    }
}
