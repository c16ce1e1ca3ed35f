/*
 * Holds five BSTR strings keyed by the same lSetID field name as SBM_BAR_SET. With Pack=8 in a
 * 64-bit process the 4-byte lSetID is followed by 4 bytes of padding, so the first string pointer
 * starts at offset 8.
 */
namespace SelteDex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SBM_BAR_SET_BSTR Structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    [GuidAttribute("FCCF9135-A7D1-4516-8C60-AF6B100A2D45")]
    public struct SBM_BAR_SET_BSTR {
        public int lSetID;
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrBarLabel;
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrForRent1;
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrForRent2;
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrForRent3;
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrForRent4;
    }
}
