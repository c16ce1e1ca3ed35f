/*
 * Holds one variable thickness definition: identifying text and validity, then three node numbers
 * and three thickness values.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VariableThickness
    {
        public int No;                      // Thickness number
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;                   // Identification
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;              // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;                  // Tag
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;                // Validity
        public int Node1No;                 // Node 1 number
        public int Node2No;                 // Node 2 number
        public int Node3No;                 // Node 3 number
        /// <summary>
        /// The three thicknesses sit in one block after the three node numbers, not interleaved
        /// with them, and sequential layout fixes this as the native order.
        /// </summary>
        public double Thickness1;           // Thickness 1
        public double Thickness2;           // Thickness 2
        public double Thickness3;           // Thickness 3
    }
}
