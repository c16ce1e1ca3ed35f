/*
 * Mirrors one two-dimensional mesh element record passed across COM, holding its number, the
 * number of its surface and four node numbers.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMesh2DElement
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    [Guid("0FA5B25C-9C79-4AA7-AECF-6CA1BB57CE99")]
    public struct FeMesh2DElement
    {
        
        public int No;
        
        public int SurfaceNo;
        
        /// <summary>
        /// Marshaled inline as four ints at offset 8 under Pack=4, making a 24-byte record, so the
        /// array is expected to hold four entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public int[] NodeNumbers;
    }
}
