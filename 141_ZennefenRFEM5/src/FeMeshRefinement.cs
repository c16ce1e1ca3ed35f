/*
 * Describes one mesh refinement object exchanged with native code. Identity and text fields travel
 * as BSTRs, and the kind of refinement is an enum. Count, length and target-length values complete
 * the record.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FeMeshRefinement
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("EAADC1B5-D7BD-494B-83E2-2449EAE06E9C")]
    public struct FeMeshRefinement
    {
        
        public int No;
        
        /// <summary>
        /// Each BStr field marshals as a COM BSTR string, not as an inline character buffer, so it
        /// adds only a pointer to the record.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        
        /// <summary>
        /// Two-byte VARIANT_BOOL on the native side, with -1 for true and 0 for false.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ObjectList;
        
        /// <summary>
        /// Marshals as its int value, so a zero-initialized record reads as UnknownRefinementType.
        /// </summary>
        public Zennefen.RFEM5.FeMeshRefinementType Type;
        
        public int Number;
        
        public int Layers;
        
        public double Length;
        
        public double TargetLengthInner;
        
        public double TargetLengthOuter;
    }
}
