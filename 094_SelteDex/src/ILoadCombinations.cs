/*
 * Declares a COM dual interface over a collection of load combinations, with count, index access,
 * filtering, adding, deleting one entry and clearing all. No member uses PreserveSig, so a failing
 * HRESULT from the COM object surfaces as a .NET exception rather than a return code.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ComImport]
    [Guid("2E01608A-21A8-429F-A92B-5253E7E5D5B3")]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    public interface ILoadCombinations {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombination GetAt([In()] int lIndex);
        
        /// <summary>
        /// varFilterCriteria is marshalled as a VARIANT, so the criteria can be any type a VARIANT
        /// can hold.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In()] ELoadCombinationFilter ELoadCombinationFilter, [In()] [MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombination Add();
        
        /// <summary>
        /// Returns its int result directly, whereas ILoadCombinationTerms.DeleteAt hands its result
        /// back through an out parameter.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DeleteAt([In()] int lIndex);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadComboInternal MSIWorkaround_ILoadComboInternal_DO_NOT_CALL();
    }
}
