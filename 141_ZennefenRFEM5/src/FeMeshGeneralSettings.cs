/*
 * Carries the general mesh settings as one sequential COM record.
 */
namespace Zennefen.RFEM5
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMeshGeneralSettings
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct FeMeshGeneralSettings
    {
        
        public double ElementLength;
        
        public double MaxDistanceNodeToLine;
        
        /// <summary>
        /// With Pack=8 the two doubles sit at offsets 0 and 8 and this int at 16, and the struct is
        /// padded to 24 bytes.
        /// </summary>
        public int MaxNodes;
    }
}
