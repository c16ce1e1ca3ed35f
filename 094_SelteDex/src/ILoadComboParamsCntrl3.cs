/*
 * Has the same collection shape as ILoadComboParamsCntrl1 but holds ILoadComboParamCntrl3 entries
 * with int values. GetCount and GetAt together enumerate the entries. Add returns the new entry,
 * on which lParamID can then be set.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    [ComImport]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    [Guid("654155EC-6465-4DBB-AAFC-8A7DF3ECF8CC")]
    public interface ILoadComboParamsCntrl3 {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadComboParamCntrl3 GetAt([In()] int lIndex);
        
        /// <summary>
        /// bVarValue is an int, matching the entry's property type, so a .NET bool must be
        /// converted explicitly before it is passed in.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadComboParamCntrl3 Add([In()] [MarshalAs(UnmanagedType.BStr)] string bstrVarName, [In()] int bVarValue);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In()] int lIndex);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }
}
