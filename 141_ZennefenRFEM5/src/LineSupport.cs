/*
 * Mirrors a native line support record. It holds the header, a line list, a reference system and a
 * rotation, a wall flag with a Wall value, three support and three restraint constants, and a
 * nonlinearity for each support direction.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("CEC1A4D4-542D-444E-A475-4506EFA1AE41")]
    public struct LineSupport
    {
        public Int32 No;

        [MarshalAs(UnmanagedType.BStr)]
        public string ID;

        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;

        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;

        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;

        public ReferenceSystemType ReferenceSystem;

        public double Rotation;

        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsWall;

        public Wall Wall;

        public double SupportConstantX;

        public double SupportConstantY;

        public double SupportConstantZ;

        public double RestraintConstantX;

        public double RestraintConstantY;

        public double RestraintConstantZ;

        /// <summary>
        /// Only the three support directions have nonlinearity fields here; the restraint constants
        /// have none.
        /// </summary>
        public NonlinearityType SupportNonlinearityX;

        public NonlinearityType SupportNonlinearityY;

        public NonlinearityType SupportNonlinearityZ;
    }
}
