/*
 * Declares a COM dual interface over a list of load combination terms, where each term pairs a
 * factor with a load case UID. The members have no managed bodies, so the runtime forwards every
 * call to the underlying COM object.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    [ComImport]
    [TypeLibType((System.Int16)((System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)))]
    [Guid("B1095733-E1C5-4DC6-AFC2-D127A85DB24E")]
    public interface ILoadCombinationTerms {
        
        /// <summary>
        /// Members map to COM vtable slots in declaration order, so moving or removing one shifts
        /// every slot after it and sends calls to the wrong method.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombinationTerm GetAt([In()] int lIndex);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombinationTerm Add([In()] double dFactor, [In()] int lLoadCaseUID);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombinationTerm InsertAt([In()] int lIndex, [In()] double dFactor, [In()] int lLoadCaseUID);
        
        /// <summary>
        /// Unlike the other methods, the result comes back through plRetval rather than as the
        /// return value.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void DeleteAt([In()] int lIndex, out int plRetval);
        
        /// <summary>
        /// Takes a load case index on top of the factor and UID that Add takes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ILoadCombinationTerm AddWithIndex([In()] double dFactor, [In()] int lLoadCaseUID, [In()] int lLoadCaseIndex);
    }
}
