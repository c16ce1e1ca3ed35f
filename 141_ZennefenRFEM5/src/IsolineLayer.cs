/*
 * Describes one isoline layer: visibility as a VariantBool, a BSTR name, and three Int32 values
 * for flag, color and thickness.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("741E1EF5-FC0C-4140-A933-8A38E0741A91")]
    public struct IsolineLayer
    {
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool Visible;

        [MarshalAs(UnmanagedType.BStr)]
        public string Name;

        public Int32 Flag;

        public Int32 Color;

        public Int32 Thickness;
    }
}
