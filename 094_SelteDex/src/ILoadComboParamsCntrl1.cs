/*
 * Declares a COM collection of ILoadComboParamCntrl1 entries, with count, index access, add by
 * name and value, delete by index and clear. Add takes only a name and a value, so lParamID has to
 * be set on the entry that Add returns.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    [ComImport]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    [Guid("23298D03-41BA-40B3-8C78-B02DD2FE9F56")]
    public interface ILoadComboParamsCntrl1 {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadComboParamCntrl1 GetAt([In()] int lIndex);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadComboParamCntrl1 Add([In()] [MarshalAs(UnmanagedType.BStr)] string bstrVarName, [In()] double dVarValue);
        
        /// <summary>
        /// Returns nothing, so no count or status comes back. A failing HRESULT surfaces as an
        /// exception.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete([In()] int lIndex);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
    }
}
