/*
 * Mirrors one mesh node record, holding its number and its X, Y and Z coordinates.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMeshNode
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("857416F8-6880-47C4-B15A-96A477B181F5")]
    public struct FeMeshNode
    {
        
        public int No;
        
        /// <summary>
        /// Pack=8 aligns this double to offset 8, which leaves four padding bytes after the int No.
        /// </summary>
        public double X;
        
        public double Y;
        
        public double Z;
    }
}
