/*
 * Defines a user coordinate system by an origin and two further points, each given as a node
 * number and as coordinates, with identifying text and validity.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("D18001A2-26DF-492B-9663-06034DEB050B")]
    [StructLayout(LayoutKind.Sequential)]
    public struct UserCoordinateSystem
    {
        public int No;                              // Number
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;                           // ID
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;                          // Tag
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;                        // Validity
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;                         // Name
        public int OriginNo;
        public Point3D Origin;
        public int Point1No;                        // Point1 P1
        public Point3D Point1;
        public int Point2No;                        // Point2 P2
        public Point3D Point2;
        /// <summary>
        /// Here Comment comes last, after the geometry, not after ID as in the other records;
        /// sequential layout makes that position part of the native shape.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
    }
}
