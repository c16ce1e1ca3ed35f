/*
 * Mirrors an unmanaged record that nests two SREIN_PROP values inline, in declared order, with
 * Pack=8 layout.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SBAR_PATTERN Structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    [GuidAttribute("0F4F9A5E-32BB-46F8-9ADD-598808F82F68")]
    public struct SBAR_PATTERN {
        public int lUniqueID;
        public SREIN_PROP rpLongBarReinProp;
        public SREIN_PROP rpTieBarReinProp;
        public int bValid;
        public int lGroupNumber;
        /// <summary>
        /// The label occupies exactly 100 signed bytes inline; the managed array must have that
        /// length when the struct is marshalled.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst=100)]
        public sbyte[] cPatternLabel;
    }
}
