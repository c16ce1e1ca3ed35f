/*
 * Carries the solid meshing settings as one sequential COM record.
 */
namespace Zennefen.RFEM5
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMeshSolidsSettings
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct FeMeshSolidsSettings
    {
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool RefinementCloseNodes;
        
        /// <summary>
        /// Under Pack=4 the two-byte flag at offset 0 is padded, so this int sits at offset 4 and
        /// the struct is 8 bytes.
        /// </summary>
        public int MaxElements;
    }
}
