/*
 * Same fields as SBM_BAR_SET_BSTR, but each text is an inline 15-byte array instead of a BSTR.
 * lSetID takes 4 bytes and the five arrays 75, so the 79 bytes round up to 80 under Pack=4.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SBM_BAR_SET_CHAR Structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("54D2CB7E-7CC8-452C-8A34-2B4701ABA53B")]
    public struct SBM_BAR_SET_CHAR {
        public int lSetID;
        /// <summary>
        /// Each array must hold exactly 15 bytes when the struct is marshalled.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=15)]
        public byte[] cBarLabel;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=15)]
        public byte[] cForRent1;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=15)]
        public byte[] cForRent2;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=15)]
        public byte[] cForRent3;
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=15)]
        public byte[] cForRent4;
    }
}
