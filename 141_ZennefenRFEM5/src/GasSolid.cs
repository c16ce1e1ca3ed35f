/*
 * Extends a general solid record with a pressure and a temperature for gas solids.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.GasSolid
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("D9511C96-5061-439B-9160-9B88CFF1DEE2")]
    public struct GasSolid
    {
        
        /// <summary>
        /// The Solid record comes first, so Pressure and Temperature follow its full layout.
        /// </summary>
        public Zennefen.RFEM5.Solid General;
        
        public double Pressure;
        
        public double Temperature;
    }
}
