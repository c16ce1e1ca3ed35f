/*
 * Declares the COM dual interface for a collection of grid systems. Add creates one from a label,
 * and GetCount with GetAt walks it by index. Get and Delete address an entry by its lUID, and
 * Filter takes a filter kind plus criteria.
 */
namespace SelteDex {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("9900D8A0-63FD-44A2-921B-0E758FF6CD92"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGridSystems {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGridSystem Add([In, MarshalAs(UnmanagedType.BStr)] string bstGridSystemLabel);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        int GetCount();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGridSystem GetAt([In] int lIndex);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGridSystem Get([In] int lUID);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        int Filter([In] EGridSystemFilter EGridSystemFilter, [In, MarshalAs(UnmanagedType.Struct)] object varFilterCriteria);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        int Delete([In] int lUID);
    }
}
