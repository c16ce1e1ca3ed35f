using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Node
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("EEBB30DA-DC50-4E20-891E-37886241C0D4")]
    public struct RF_MESH_NODE
    {
        /// <summary>
        /// Node index
        /// </summary>
        public int iNo;

        /// <summary>
        /// x-coordinate [m]
        /// </summary>
        public double x;

        /// <summary>
        /// y-coordinate [m]
        /// </summary>
        public double y;

        /// <summary>
        /// z-coordinate [m]
        /// </summary>
        public double z;
    }
}
