/*
 * Carries the surface meshing settings as one sequential COM record, mixing doubles, VARIANT_BOOL
 * flags and a shape enum.
 */
namespace Zennefen.RFEM5
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMeshSurfacesSettings
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct FeMeshSurfacesSettings
    {
        
        public double MaxRectangleDiagonals;
        
        public double MaxInclination;
        
        /// <summary>
        /// Each VariantBool flag is two bytes on the native side, with -1 for true and 0 for false.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool RefinementAlongLines;
        
        public double RefinementRelationship;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool UnutilizedObjectsIntoSurfaces;
        
        /// <summary>
        /// Marshals as an int at offset 36, after the flag at 32 and two padding bytes. The two
        /// flags that follow sit at 40 and 42, and the struct is padded to 48 bytes.
        /// </summary>
        public Zennefen.RFEM5.FiniteElementsShape Shape;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool SameSquares;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool MappedMeshPreferred;
    }
}
