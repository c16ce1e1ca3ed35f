/*
 * Declares a dual COM interface over a collection of IWallSectionDsnCut objects, using the same
 * read, add and remove pattern as the force-set collection but keyed by lUID. The FNonExtensible
 * flag tells late-bound callers that the IDispatch side exposes only the members listed here.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IWallSectionDsnCuts Interface
    /// </summary>
    [ComImport()]
    [GuidAttribute("E0CA0A91-0FC5-4301-922A-D4CCB103EA76")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | (TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)))]
    public interface IWallSectionDsnCuts {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCut GetAt([In] int lIndex);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCut Get([In] int lUID);
        
        /// <summary>
        /// Add's 21 arguments are positional across the COM boundary, so their order must match the
        /// unmanaged signature exactly; every e-prefixed parameter, such as eOrientation or
        /// eDesignStatus, is declared as a plain int rather than an enum type.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWallSectionDsnCut Add([In] double dArea, [In] double dCentroidX, [In] double dCentroidY, [In] double dZ, [In] double dInertiaX, [In] double dInertiaY, [In] int eOrientation, [In] double dWallAngle, [In] int lMaterialUID, [In] double dMaxFlexureUF, [In] double dMaxShearUF, [In] double dMaxOOPShearUF, [In] int iCriticalFlexureCombo, [In] int iCriticalShearCombo, [In] int iCriticalOOPShearCombo, [In] int eDesignStatus, [In] int lSectionCutWDGID, [In] int lFinalSegmentCount, [In] int lRelativeMemberUID, [In] int eRelativeCorner, [In] double dOffset);
        
        /// <summary>
        /// DeleteAt removes by position and Delete by lUID, matching the split between GetAt and
        /// Get.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeleteAt([In] int lIndex);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void Delete([In] int lUID);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void Clear();
    }
}
