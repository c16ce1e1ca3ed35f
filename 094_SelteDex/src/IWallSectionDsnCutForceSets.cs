/*
 * Declares a dual COM interface over a collection of IWallSectionDsnCutForceSet objects held by
 * the unmanaged server. Each member is a bodiless InternalCall stub, so the runtime forwards calls
 * through the vtable or, for late-bound callers, through IDispatch by DispId. Items are read by
 * position with GetAt or by identifier with Get, created with Add, and removed with Delete, Clear
 * or ClearCombos.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IWallSectionDsnCutForceSets Interface
    /// </summary>
    [ComImport()]
    [GuidAttribute("BA5BAB5E-713A-4E7D-8EE9-EE022EA03826")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | (TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)))]
    public interface IWallSectionDsnCutForceSets {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCutForceSet GetAt([In] int lIndex);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCutForceSet Get([In] int lID);
        
        /// <summary>
        /// bLoadCombo is an int, not a bool, so callers pass a 32-bit value; both SForce3D
        /// arguments go by value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCutForceSet Add([In] int bLoadCombo, [In] int lLoadConditionUID, [In] int lLoadConditionIndex, [In] SForce3D sForce3DF, [In] SForce3D sForce3DM);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Delete([In] int lID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Clear();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void ClearCombos();
    }
}
