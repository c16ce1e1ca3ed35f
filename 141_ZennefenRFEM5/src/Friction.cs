/*
 * Holds two friction coefficients as one sequential COM record.
 */
namespace Zennefen.RFEM5
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.Friction
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct Friction
    {
        
        /// <summary>
        /// Pack=8 places the two doubles at offsets 0 and 8, so the record is 16 bytes.
        /// </summary>
        public double Coefficient1;
        
        public double Coefficient2;
    }
}
