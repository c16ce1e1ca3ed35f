/*
 * Declares a dual COM interface for reading walls by position or lUID, narrowing them with Filter,
 * and fetching property definitions. Unlike the two cut collections, its TypeLibType lacks
 * FNonExtensible, so its IDispatch side is not declared closed to members added at run time.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IWalls Interface
    /// </summary>
    [ComImport()]
    [GuidAttribute("9FF8D2DD-2B79-499D-9F24-F203D76DF325")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IWalls {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(1)]
        int GetCount();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWall GetAt([In] int lIndex);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IWall Get([In] int lUID);
        
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so the criteria's type is not
        /// fixed by this signature.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(4)]
        int Filter([In] EWallFilter EWallFilter, [In] [MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPropertyDefinitions GetPropertyDefinitions([In] [MarshalAs(UnmanagedType.BStr)] string strCustomProps);
    }
}
