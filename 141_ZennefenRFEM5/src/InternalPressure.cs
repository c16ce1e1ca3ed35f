/*
 * Wraps a single two-byte VariantBool flag, so with 2-byte packing the struct stays two bytes
 * wide.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct InternalPressure
    {
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool DisplacementsDueToPressure;
    }
}
