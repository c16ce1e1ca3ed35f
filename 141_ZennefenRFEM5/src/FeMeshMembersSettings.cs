/*
 * Carries the member division settings for meshing as one sequential COM record.
 */
namespace Zennefen.RFEM5
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMeshMembersSettings
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct FeMeshMembersSettings
    {
        
        /// <summary>
        /// VariantBool makes each flag a two-byte value, -1 for true and 0 for false. With Pack=8
        /// the fields land at offsets 0, 4, 8, 16 and 24, and the struct totals 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool DivideConcreteMembers;
        
        public int MinConcreteMemberDivisions;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool DivideStraightMembers;
        
        public double ElementLength;
        
        public int MinStraightMemberDivisions;
    }
}
