/*
 * Mirrors one three-dimensional mesh element record passed across COM, holding its number, the
 * number of its solid and eight node numbers.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMesh3DElement
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("D2F25974-18D5-48CB-9DE9-4C431A37AFDA")]
    public struct FeMesh3DElement
    {
        
        public int No;
        
        public int SolidNo;
        
        /// <summary>
        /// Marshaled inline as eight ints at offset 8 under Pack=4, making a 40-byte record, so the
        /// array is expected to hold eight entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
        public int[] NodeNumbers;
    }
}
